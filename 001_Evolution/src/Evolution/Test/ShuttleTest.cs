/*
 * Holds one static method, t, whose body is empty.
 */
using Evolution.Models;

namespace Evolution.Test
{
	public class ShuttleTest
	{
		public static void t()
		{
		}

	}
}
