/// <summary>
/// Замки качества и скорости яиц: замок открыт, когда current дошёл до required. Замков нет.
/// </summary>
public static class EggController
{
    public class Lock
    {
        public int current;
        public int required;
    }

    public static Lock[] eggQualityLocks = new Lock[0];
    public static Lock[] spawnHonorLocks = new Lock[0];
}
