/*
 * Shows short-lived purchase result popups over the store panel and removes an open popup.
 */
using UnityEngine;
using Prime31;


public class StoreKitEventListener : MonoBehaviour
{
	
	/// <summary>
	/// Instantiates the "popup" prefab under Camera/StorePanel(Clone) at 0.6 scale, sets its label
	/// and destroys it after 2 seconds; the panel must be active for Find to return it.
	/// </summary>
	void popupSuccess ()
	{
		GameObject popup = Instantiate (Resources.Load("popup")) as GameObject;
		popup.transform.parent = GameObject.Find("Camera/StorePanel(Clone)").transform;
		popup.transform.localScale=new Vector3(0.6f,0.6f,0.6f);
		popup.transform.FindChild("Label").gameObject.GetComponent<UILabel>().text="PURCHASE SUCCESSFUL";
		Destroy (popup, 2.0f);
	}
		
	void popupFail ()
	{
		GameObject popup = Instantiate (Resources.Load("popup")) as GameObject;
		popup.transform.parent = GameObject.Find("Camera/StorePanel(Clone)").transform;
		popup.transform.localScale=new Vector3(0.6f,0.6f,0.6f);
		popup.transform.FindChild("Label").gameObject.GetComponent<UILabel>().text="PURCHASE FAILED";
		Destroy (popup, 2.0f);
	}
		
	/// <summary>
	/// Instantiated copies carry a "(Clone)" suffix, so this destroys the first active popup found,
	/// which may also be a result popup.
	/// </summary>
	void hideWaiting()
	{
		Destroy (GameObject.Find("popup(Clone)"));
	}
	
	
	
}
