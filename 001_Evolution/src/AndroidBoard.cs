using UnityEngine;

internal class AndroidBoard : IBoard
{
	/// <summary>
	/// cb is never assigned in this class, so these calls rely on it being set elsewhere.
	/// </summary>
	private AndroidJavaClass cb;

	public void SetText(string str)
	{
		this.cb.CallStatic("setText", new object[]
		{
			str
		});
	}

	public string GetText()
	{
		return this.cb.CallStatic<string>("getText", new object[0]);
	}
}
