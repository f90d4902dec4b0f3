using System;

namespace Cheats
{
	/// <summary>
	/// Attribute for marking cheat commands; description holds the text shown for the command.
	/// </summary>
	public class CheatCommand : Attribute
	{
		public string description;
	}
}
