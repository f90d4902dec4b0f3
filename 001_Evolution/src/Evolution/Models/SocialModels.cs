/*
 * Social data types: a tag naming a data source, a loaded flag paired with such a tag, and
 * serializable FBInfoStruct login and name fields.
 */
#region

using System;

#endregion


namespace Evolution.Models
{
	public enum SocialTag
	{
		none,
		state,
		tempState,
		fb_server,
		gps_server,
	}

	public struct InfoLoaded
	{
		public bool      IsLoaded;
		public SocialTag tag;
	}

	[Serializable]
	public struct FBInfoStruct
	{
		public bool   isLoggedIn;
		public string userId;
		public string firstName;
		public string lastName;
	}
}
