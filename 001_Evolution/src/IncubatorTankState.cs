public enum IncubatorTankState
{
	ready,
	working,
	finished
}
