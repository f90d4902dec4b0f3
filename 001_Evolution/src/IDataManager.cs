public interface IDataManager
{
	global::Evolution.Models.PersistentData getData();
}
