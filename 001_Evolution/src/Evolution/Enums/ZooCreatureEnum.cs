/*
 * Zoo creature kinds, numbered from 0 in the listed order.
 */
#pragma warning disable 649

namespace Evolution.Enums
{
	public enum ZooCreatureEnum
	{
		cat,
		owlcat,
		razavr,
		unicorn,
		fairydragon,
		tukan,
		firedog,
		snail,
		manta
	}
}
