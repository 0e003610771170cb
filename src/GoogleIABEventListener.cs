/*
 * Subscribes to the static billing events of GoogleIABManager while enabled and turns them into
 * coin grants and store popups. A successful purchase only requests consumption of its product;
 * coins are added later, when consumption succeeds, and that handler also saves the encrypted
 * total in PlayerPrefs and refreshes the store label. An inventory query consumes owned coin
 * products again, so they pass through the same grant path. Failure handlers remove the waiting
 * popup and show a failure popup. The popups need an object at "Camera/StorePanel(Clone)" in the
 * scene.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class GoogleIABEventListener : MonoBehaviour
{
	/// <summary>
	/// Product id of the latest successful purchase, set in purchaseSucceededEvent and read by
	/// consumePurchaseFailedEvent to retry consumption; while it is still null, the retry switch
	/// falls to its empty default.
	/// </summary>
	string consumeID;
	static Dictionary<string, int> productCounts;
	static Dictionary<string, int> purchaseCounts;

	/// <summary>
	/// Subscribes every handler; OnDisable removes the same set, so a disabled or destroyed
	/// listener receives no more billing callbacks.
	/// </summary>
	void OnEnable ()
	{
		GoogleIABManager.billingSupportedEvent += billingSupportedEvent;
		GoogleIABManager.billingNotSupportedEvent += billingNotSupportedEvent;
		GoogleIABManager.queryInventorySucceededEvent += queryInventorySucceededEvent;
		GoogleIABManager.queryInventoryFailedEvent += queryInventoryFailedEvent;
		GoogleIABManager.purchaseCompleteAwaitingVerificationEvent += purchaseCompleteAwaitingVerificationEvent;
		GoogleIABManager.purchaseSucceededEvent += purchaseSucceededEvent;
		GoogleIABManager.purchaseFailedEvent += purchaseFailedEvent;
		GoogleIABManager.consumePurchaseSucceededEvent += consumePurchaseSucceededEvent;
		GoogleIABManager.consumePurchaseFailedEvent += consumePurchaseFailedEvent;
	}
	
	
	void OnDisable ()
	{
		GoogleIABManager.billingSupportedEvent -= billingSupportedEvent;
		GoogleIABManager.billingNotSupportedEvent -= billingNotSupportedEvent;
		GoogleIABManager.queryInventorySucceededEvent -= queryInventorySucceededEvent;
		GoogleIABManager.queryInventoryFailedEvent -= queryInventoryFailedEvent;
		GoogleIABManager.purchaseCompleteAwaitingVerificationEvent -= purchaseCompleteAwaitingVerificationEvent;
		GoogleIABManager.purchaseSucceededEvent -= purchaseSucceededEvent;
		GoogleIABManager.purchaseFailedEvent -= purchaseFailedEvent;
		GoogleIABManager.consumePurchaseSucceededEvent -= consumePurchaseSucceededEvent;
		GoogleIABManager.consumePurchaseFailedEvent -= consumePurchaseFailedEvent;
	}
	
	
	
	void billingSupportedEvent ()
	{
		Debug.Log ("billingSupportedEvent");
	}
	
	
	/// <summary>
	/// Billing not being supported is handled like a failed purchase: the waiting popup is cleared
	/// before the failure popup is shown.
	/// </summary>
	void billingNotSupportedEvent (string error)
	{
		hideWaiting ();
		Debug.Log ("purchase failed with error: " + error);
		popupFail ();
		Debug.Log ("billingNotSupportedEvent: " + error);
	}

		
	
	/// <summary>
	/// Each owned purchase whose string form contains a coin product id triggers a consume request,
	/// and its coins are then granted in consumePurchaseSucceededEvent.
	/// </summary>
	void queryInventorySucceededEvent (List<GooglePurchase> purchases, List<GoogleSkuInfo> skus)
	{
		Debug.Log (string.Format ("queryInventorySucceededEvent. total purchases: {0}, total skus: {1}", purchases.Count, skus.Count));
		Prime31.Utils.logObject (purchases);
		Prime31.Utils.logObject (skus);
		if (purchases.Count > 0) {
			foreach (var purchase in purchases) {
				string	name = purchase.ToString ();
				if (name.Contains("coins.50"))
						GoogleIAB.consumeProduct ("coins.50");
				if (name.Contains("coins.500"))
						GoogleIAB.consumeProduct ("coins.500");
				if (name.Contains("coins.300"))
							GoogleIAB.consumeProduct ("coins.300");
				if (name.Contains("coins.100"))
							GoogleIAB.consumeProduct ("coins.100");
				if (name.Contains("coins.2000"))
							GoogleIAB.consumeProduct ("coins.2000");

				}
		}
	}
	
	
	void queryInventoryFailedEvent (string error)
	{
		Debug.Log ("queryInventoryFailedEvent: " + error);
		FlurryAgent.Instance.logEvent("InnAppPurchase Failed Android");
	}
	
	
	void purchaseCompleteAwaitingVerificationEvent (string purchaseData, string signature)
	{
		Debug.Log ("purchaseCompleteAwaitingVerificationEvent. purchaseData: " + purchaseData + ", signature: " + signature);
	}

	/// <summary>
	/// No coins are granted here; they are granted only after the consume request succeeds, and
	/// consumeID keeps the id so a failed consume can be retried.
	/// </summary>
	void purchaseSucceededEvent (GooglePurchase purchase)
	{
			consumeID = purchase.productId;
			GoogleIAB.consumeProduct (purchase.productId);
			
		Debug.Log ("purchaseSucceededEvent: " + purchase);
	}
	
	
	void purchaseFailedEvent (string error)
	{
		hideWaiting ();
		Debug.Log ("purchase failed with error: " + error);
		popupFail ();
		Debug.Log ("purchaseFailedEvent: " + error);
		FlurryAgent.Instance.logEvent("InnAppPurchase Failed Android");
	}

	/// <summary>
	/// For a known product id, adds that many coins, stores the new total encrypted under the
	/// PlayerPrefs key "Coins", updates the store label and shows a success popup. For example, a
	/// balance of 120 plus "coins.300" saves and shows 420. Unknown ids only log. hideWaiting runs
	/// first in every case.
	/// </summary>
	void consumePurchaseSucceededEvent (GooglePurchase purchase)
	{
			hideWaiting ();
			switch (purchase.productId) {
			
			case "coins.50":
			FlurryAgent.Instance.logEvent("50coins InnAppPurchase Successful Android");
			StoreDataControl.Coins += 50;
			PlayerPrefs.SetString("Coins", EncryptionHandler64.Encrypt(StoreDataControl.Coins.ToString()));
			StoreDetails.RemainingCoin.GetComponentInChildren<UILabel>().text = StoreDataControl.Coins.ToString();
				Debug.Log ("50 coins ");
				popupSuccess ();
				break;
		case "coins.100":
			FlurryAgent.Instance.logEvent("100coins InnAppPurchase Successful Android");
			StoreDataControl.Coins += 100;
			PlayerPrefs.SetString("Coins", EncryptionHandler64.Encrypt(StoreDataControl.Coins.ToString()));
			StoreDetails.RemainingCoin.GetComponentInChildren<UILabel>().text = StoreDataControl.Coins.ToString();
			Debug.Log ("100 coins ");
			popupSuccess ();
				break;
		case "coins.300":
			FlurryAgent.Instance.logEvent("300coins InnAppPurchase Successful Android");
			StoreDataControl.Coins += 300;
			PlayerPrefs.SetString("Coins", EncryptionHandler64.Encrypt(StoreDataControl.Coins.ToString()));
			StoreDetails.RemainingCoin.GetComponentInChildren<UILabel>().text = StoreDataControl.Coins.ToString();
			Debug.Log ("300 coins ");
			popupSuccess ();
				break;
		case "coins.500":
			FlurryAgent.Instance.logEvent("500coins InnAppPurchase Successful Android");
			StoreDataControl.Coins += 500;
			PlayerPrefs.SetString("Coins", EncryptionHandler64.Encrypt(StoreDataControl.Coins.ToString()));
			StoreDetails.RemainingCoin.GetComponentInChildren<UILabel>().text = StoreDataControl.Coins.ToString();
			Debug.Log ("500 coins");
			popupSuccess ();
				break;
		case "coins.2000":
			FlurryAgent.Instance.logEvent("2000coins InnAppPurchase Successful Android");
			StoreDataControl.Coins += 2000;
			PlayerPrefs.SetString("Coins", EncryptionHandler64.Encrypt(StoreDataControl.Coins.ToString()));
			StoreDetails.RemainingCoin.GetComponentInChildren<UILabel>().text = StoreDataControl.Coins.ToString();
			Debug.Log ("coins 2000 ");
			popupSuccess ();
				break;

			
			default:
			Debug.Log ("Unnecessarily BuySecond function Called ");
				break;
			}

	}

	
	/// <summary>
	/// Re-issues the consume request for the last purchased id. Each failure triggers another
	/// request, with no retry limit.
	/// </summary>
	void consumePurchaseFailedEvent (string error)
	{


			switch (consumeID) {
			
			case "coins.50":
			GoogleIAB.consumeProduct ("coins.50");
				break;
		case "coins.100":
			GoogleIAB.consumeProduct ("coins.100");
				break;
		case "coins.300":
			GoogleIAB.consumeProduct ("coins.300");
				break;
		case "coins.500":
			GoogleIAB.consumeProduct ("coins.500");
				break;
		case "coins.2000":
			GoogleIAB.consumeProduct ("coins.2000");
				break;

			
			default:
				break;
			}


	}


	/// <summary>
	/// Loads the "popup" prefab from Resources, parents it to the store panel, sets its label and
	/// destroys it after 2 seconds.
	/// </summary>
	void popupSuccess ()
	{
		GameObject message = Instantiate(Resources.Load("popup")) as GameObject;
		message.transform.parent = GameObject.Find("Camera/StorePanel(Clone)").transform;
		message.transform.localScale = new Vector3 (0.6f, 0.6f, 0.6f);
		message.transform.FindChild ("Label").gameObject.GetComponent<UILabel> ().text = "PURCHASE SUCCESSFUL";
		Destroy (message, 2);
	}

	void popupFail ()
	{
		GameObject message = Instantiate(Resources.Load("popup")) as GameObject;
		message.transform.parent = GameObject.Find("Camera/StorePanel(Clone)").transform;
		message.transform.localScale = new Vector3 (0.6f, 0.6f, 0.6f);
		message.transform.FindChild ("Label").gameObject.GetComponent<UILabel> ().text = "PURCHASE FAILED";
		Destroy (message, 2);
	}

	/// <summary>
	/// Destroys an object named "popup(Clone)", the same name the result popups get. Callers
	/// therefore run it before creating a result popup, so it removes the waiting one.
	/// </summary>
	void hideWaiting(){
		Destroy (GameObject.Find("popup(Clone)"));
	}
}
