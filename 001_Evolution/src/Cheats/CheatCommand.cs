using System;

namespace Cheats
{
	/// <summary>
	/// Attribute for marking cheat commands; description holds the text shown for the command.
	/// </summary>
	public class CheatCommand : Attribute
	{
		public string description;

		/// <summary>
		/// The command's name and how it is typed (its words).
		/// </summary>
		public CheatCommand(string inName, string[] inWords)
		{
			description = inName + ": " + string.Join(" ", inWords);
		}
	}
}
