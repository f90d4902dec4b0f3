/*
 * Serializable policy flags; all three are false in a new instance.
 */
using System;

namespace Evolution.Models
{
	[Serializable]
	public class PolicyModel
	{
		public bool accept;
		public bool needRequest;
		public bool accepting;
	}
}
