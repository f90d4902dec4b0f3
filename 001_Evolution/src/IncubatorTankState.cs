// Token: 0x0200004A RID: 74
public enum IncubatorTankState
{
	// Token: 0x040001E5 RID: 485
	ready,
	// Token: 0x040001E6 RID: 486
	working,
	// Token: 0x040001E7 RID: 487
	finished
}
