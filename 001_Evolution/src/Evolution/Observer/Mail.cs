/*
 * Message record: mail type, optional recipient and data payload.
 */
using UnityEngine;

namespace Evolution.Observer
{

	public struct Mail
	{

		public MailEnum name;
		public object target;
		public object data;

		public static Mail GetNull()
		{
			return new Mail();
		}

	}

}
