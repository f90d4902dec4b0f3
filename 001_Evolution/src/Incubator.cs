using System;

[Serializable]
public class Incubator
{
	[Serializable]
	public struct IncubatorTank
	{
		public bool unlocked;

		public IncubatorTankState state;
	}

	public Incubator.IncubatorTank[] tanks;

    public void ResetSavedData()
    {
        if (tanks != null) System.Array.Clear(tanks, 0, tanks.Length);
    }
}
