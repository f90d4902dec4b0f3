using System;

// Token: 0x02000049 RID: 73
[Serializable]
public class Incubator
{
	// Token: 0x02000223 RID: 547
	[Serializable]
	public struct IncubatorTank
	{
		// Token: 0x04000B63 RID: 2915
		public bool unlocked;

		// Token: 0x04000B64 RID: 2916
		public IncubatorTankState state;
	}

	// Token: 0x040001E3 RID: 483
	public Incubator.IncubatorTank[] tanks;

    public void ResetSavedData()
    {
        if (tanks != null) System.Array.Clear(tanks, 0, tanks.Length);
    }
}
