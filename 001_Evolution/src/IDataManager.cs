// Token: 0x0200005F RID: 95
public interface IDataManager
{
	// Token: 0x060003C6 RID: 966
	global::Evolution.Models.PersistentData getData();
}
