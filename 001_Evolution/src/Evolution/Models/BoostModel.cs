using System;

namespace Evolution.Models
{
	/// <summary>
	/// Ускорение инкубатора: половина времени, что оставалось яйцу при последнем ускорении (секунды).
	/// </summary>
	[Serializable]
	public class BoostModel
	{
		public float dnaBoostTimerSpan;
	}
}
