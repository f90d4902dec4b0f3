// Token: 0x020000E4 RID: 228
internal interface IBoard
{
	// Token: 0x06000639 RID: 1593
	void SetText(string str);

	// Token: 0x0600063A RID: 1594
	string GetText();
}
