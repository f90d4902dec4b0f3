using System.Runtime.CompilerServices;
using Evolution;
using Evolution.Managers;
using UnityEngine;
using UnityEngine.Purchasing;

public interface IInAppManager
{
	void BuyProductID(ProductStruct inProductStruct);

	string GetProductLocalizedPriceString(string productName);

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
