using System;

// Token: 0x0200003F RID: 63
[Serializable]
public enum BranchType
{
	// Token: 0x040001AE RID: 430
	science,
	// Token: 0x040001AF RID: 431
	culture,
	// Token: 0x040001B0 RID: 432
	war,
	Classic,
	nothing,
	power,
	heat,
	cold,
	chemical,
	ascend,
	size,
	Random,
	Blue
}
