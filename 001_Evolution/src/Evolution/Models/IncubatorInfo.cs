using Evolution.Enums;

namespace Evolution.Models
{
	/// <summary>
	/// Справка о яйце для инкубатора: его биом.
	/// </summary>
	public class IncubatorInfo
	{
		public BiomeEnum Biome;
	}
}
