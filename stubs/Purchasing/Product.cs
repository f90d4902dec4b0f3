// Stand-in for Unity IAP (UnityEngine.Purchasing): the product the store hands back.
namespace UnityEngine.Purchasing
{
    public class Product
    {
    }
}
