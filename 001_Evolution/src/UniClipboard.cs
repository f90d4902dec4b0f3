/*
 * Static clipboard front that picks AndroidBoard or StandardBoard by platform on first use and
 * routes every get and set through it.
 */
using UnityEngine;

public class UniClipboard
{
	private static IBoard _board;

	private static IBoard board
	{
		get
		{
			// The board is created once and reused after that.
			if (UniClipboard._board != null)
			{
				return UniClipboard._board;
			}
			if (Application.platform == RuntimePlatform.Android)
			{
				UniClipboard._board = new AndroidBoard();
			}
			else
			{
				UniClipboard._board = new StandardBoard();
			}
			return UniClipboard._board;
		}
	}

	public static void SetText(string str)
	{
		UniClipboard.board.SetText(str);
	}

	public static string GetText()
	{
		return UniClipboard.board.GetText();
	}
}
