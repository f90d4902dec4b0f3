using System;

[Serializable]
public enum BranchType
{
	science,
	culture,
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
