/*
 * Biome kinds. IncubatorModel turns a value into an id by its position and into a sprite name by
 * its name, so reordering or renaming changes both.
 */
using UnityEngine;
#pragma warning disable 649

namespace Evolution.Enums
{
	public enum BiomeEnum
	{
		SWAMP,
		DESERT,
		GRASS,
		CURRENT,
		MEADOW,
		tundra,
		None,
		Mortal,
		Dangerous,
		Volcanic,
		Winter,
		Swamp,
		Underwater,
		Thunderstorm,
		Desert,
		Metropolis,
		Cave,
		Cosmos,
		Toxic
	}
}
