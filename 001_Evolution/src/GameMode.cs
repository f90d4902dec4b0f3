using System;

// Token: 0x02000040 RID: 64
[Serializable]
public enum GameMode
{
	// Token: 0x040001B2 RID: 434
	normal,
	// Token: 0x040001B3 RID: 435
	zoo,
	SHUTTLE_CONSTRUCT
}
