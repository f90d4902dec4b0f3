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
}
