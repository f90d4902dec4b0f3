using System.Runtime.CompilerServices;
using Evolution;
using Evolution.Managers;
using UnityEngine;
using UnityEngine.Purchasing;

// Token: 0x02000047 RID: 71
public interface IInAppManager
{
	// Token: 0x06000360 RID: 864
	void BuyProductID(ProductStruct inProductStruct);

	// Token: 0x06000361 RID: 865
	string GetProductLocalizedPriceString(string productName);

	// Token: 0x06000362 RID: 866
	ProductStruct getProduct(string inName);

	/// <summary>
	/// True while the store is not set up: the shop has nothing to sell.
	/// </summary>
	bool IsStateless();

	InAppProduct[] GetInAppProducts();

	/// <summary>
	/// The catalogue's product by its name, with the store's price; null when there is none.
	/// </summary>
	InAppProduct GetItemById(string inName);

	/// <summary>
	/// Buys the catalogue's product by its number; the callback hears whether it was paid, the
	/// product and a message.
	/// </summary>
	void BuyProduct(int inProductType, System.Action<bool, string, string> inOnDone);
}
