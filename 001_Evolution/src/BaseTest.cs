// Token: 0x02000070 RID: 112
public interface BaseTest
{
	// Token: 0x06000415 RID: 1045
	string test();
}
