// Stand-in for the MRGS SDK's purchase systems: the store a build sells through.
namespace MRGS
{
    public enum PurchaseSystem { Windows, SteamOrWinstore, Samsung, SamsungChina, Android, Apple, Facebook, MyMailRu, WP8 }
}
