/*
 * Implements the clipboard on Android by forwarding text to and from static calls on the plugin's
 * Java clipboard class.
 */
using UnityEngine;

internal class AndroidBoard : IBoard
{
	/// <summary>
	/// The clipboard plugin's Java class.
	/// </summary>
	private AndroidJavaClass cb = new AndroidJavaClass("jp.ne.donuts.uniclipboard.Clipboard");

	public void SetText(string str)
	{
		this.cb.CallStatic("setText", new object[]
		{
			str
		});
	}

	public string GetText()
	{
		// Passes no arguments and returns the Java string result.
		return this.cb.CallStatic<string>("getText", new object[0]);
	}
}
