/*
 * Declares a controller contract whose single Update method returns a bool.
 */
using Evolution;

namespace Controllers
{
	public interface IBaseUpdateController
	{
		bool Update();
	}
}
