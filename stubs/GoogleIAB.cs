// Stands in for Prime31's Google Play in-app billing plug-in (GoogleIAB, GoogleIABManager, GooglePurchase,
// GoogleSkuInfo, Prime31.Utils). It answers unpaid: a purchase fails with an "unpaid" error and the inventory
// holds no purchases (only a test-paid one not yet consumed). Consuming an item not owned fails. Only a test's
// own call, GoogleIAB.payNextPurchaseForTest(), makes the next purchase succeed.
// Every event is raised on a later frame, never inside the call that caused it.
using System;
using System.Collections.Generic;
using System.Text.Json;
using UnityEngine;

namespace Prime31
{
	public static class Utils
	{
		public static void logObject(object obj) { Debug.Log(JsonSerializer.Serialize(obj)); }
	}
}

public class GooglePurchase
{
	public string productId { get; set; }
	public string orderId { get; set; }
	public string purchaseToken { get; set; }
	public override string ToString() { return "<GooglePurchase> productId: " + productId + ", orderId: " + orderId + ", purchaseToken: " + purchaseToken; }
}

public class GoogleSkuInfo { }

public static class GoogleIABManager
{
	public static event Action billingSupportedEvent;
	public static event Action<string> billingNotSupportedEvent;
	public static event Action<List<GooglePurchase>, List<GoogleSkuInfo>> queryInventorySucceededEvent;
	public static event Action<string> queryInventoryFailedEvent;
	public static event Action<string, string> purchaseCompleteAwaitingVerificationEvent;
	public static event Action<GooglePurchase> purchaseSucceededEvent;
	public static event Action<string> purchaseFailedEvent;
	public static event Action<GooglePurchase> consumePurchaseSucceededEvent;
	public static event Action<string> consumePurchaseFailedEvent;

	internal static void BillingSupported() { if (billingSupportedEvent != null) billingSupportedEvent(); }
	internal static void QueryInventorySucceeded(List<GooglePurchase> p) { if (queryInventorySucceededEvent != null) queryInventorySucceededEvent(p, new List<GoogleSkuInfo>()); }
	internal static void PurchaseSucceeded(GooglePurchase p) { if (purchaseSucceededEvent != null) purchaseSucceededEvent(p); }
	internal static void PurchaseFailed(string e) { if (purchaseFailedEvent != null) purchaseFailedEvent(e); }
	internal static void ConsumeSucceeded(GooglePurchase p) { if (consumePurchaseSucceededEvent != null) consumePurchaseSucceededEvent(p); }
	internal static void ConsumeFailed(string e) { if (consumePurchaseFailedEvent != null) consumePurchaseFailedEvent(e); }
}

public static class GoogleIAB
{
	public static void init(string publicKey)
	{
		Debug.Log("GoogleIAB.init");
		PluginRunner.Get().Later(GoogleIABManager.BillingSupported);
	}

	public static void queryInventory(string[] skus)
	{
		Debug.Log("GoogleIAB.queryInventory " + string.Join(",", skus));
		PluginRunner r = PluginRunner.Get();
		List<GooglePurchase> owned = new List<GooglePurchase>(r.owned);
		r.Later(() => GoogleIABManager.QueryInventorySucceeded(owned));
	}

	public static void purchaseProduct(string sku)
	{
		Debug.Log("GoogleIAB.purchaseProduct " + sku);
		PluginRunner r = PluginRunner.Get();
		if (!r.payNext)
		{
			r.Later(() => GoogleIABManager.PurchaseFailed("Unpaid: no payment was made for " + sku));
			return;
		}
		r.payNext = false;
		GooglePurchase p = new GooglePurchase { productId = sku, orderId = "TEST." + Guid.NewGuid().ToString("N"), purchaseToken = Guid.NewGuid().ToString("N") };
		r.owned.Add(p);
		r.Later(() => GoogleIABManager.PurchaseSucceeded(p));
	}

	public static void consumeProduct(string sku)
	{
		Debug.Log("GoogleIAB.consumeProduct " + sku);
		PluginRunner r = PluginRunner.Get();
		GooglePurchase p = r.owned.Find(x => x.productId == sku);
		if (p == null)
		{
			r.Later(() => GoogleIABManager.ConsumeFailed("Item not owned: " + sku));
			return;
		}
		r.owned.Remove(p);
		r.Later(() => GoogleIABManager.ConsumeSucceeded(p));
	}

	// Test-only: exactly the next purchaseProduct succeeds (as if paid). No setting or start calls this.
	public static void payNextPurchaseForTest() { PluginRunner.Get().payNext = true; }
}
