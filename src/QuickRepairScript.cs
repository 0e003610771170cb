/*
 * Runs the quick-repair panel by reading the saved "QR" charge count from PlayerPrefs. The count
 * decides whether the Use or the Buy button is drawn as active. Use spends one charge, while Buy
 * freezes time, hides the gameplay hierarchy and loads the store UI on top. Awake caches MParent,
 * and Start caches the player components and the extra parents for levels 2 and 4. Use sets the
 * static flags that OnDisable reads later. Update watches StoreDetails.Revived so that a revive
 * granted by the store calls pm.EnableCol once a charge exists.
 */
using UnityEngine;

public class QuickRepairScript : MonoBehaviour {

	GameObject MCamera;
	/// <summary>
	/// These are static so Buy can reach them. IceParent and VolcanoParent are only assigned in
	/// Start on levels 2 and 4, so on other levels they keep whatever value they last held.
	/// </summary>
	public static GameObject MParent, IceParent, VolcanoParent;
	public GameObject GameOverPanel;
	public GameObject life1;

	/// <summary>
	/// Start resets QuickReviveUsed and Use sets it; OnDisable reads it together with enableLife.
	/// Buy sets QuickStore, but this class never reads it.
	/// </summary>
	public static bool QuickReviveUsed, QuickStore, enableLife;
	
	Player_Motion pm; Player_Anim pl;

	void Awake() {
		Chartboost.CBBinding.init
		("YOUR_CHARTBOOST_APP_ID", "YOUR_CHARTBOOST_APP_SIGNATURE");

		// This is the panel's grandparent, which Buy deactivates. The panel must have at least two
		// ancestors, or this line throws.
		MParent = gameObject.transform.parent.parent.gameObject;
	}

	void OnEnable(){

		// The buttons are restyled on every enable because the charge count may change while the
		// panel is hidden. A missing key reads as 0, which counts as "no charges": Use is drawn
		// off and Buy on. A positive count draws the reverse. Only sprite names change here, and
		// hover and pressed always use the off art.
		if (PlayerPrefs.GetInt ("QR") <= 0) {
			transform.FindChild("QuickRepair").gameObject.transform.FindChild("UseBtn").gameObject.GetComponent<UIImageButton>().normalSprite = "use_button_off";
			transform.FindChild("QuickRepair").gameObject.transform.FindChild("UseBtn").gameObject.GetComponent<UIImageButton>().disabledSprite = "use_button_off";
			transform.FindChild("QuickRepair").gameObject.transform.FindChild("UseBtn").gameObject.GetComponent<UIImageButton>().hoverSprite = "use_button_off";
			transform.FindChild("QuickRepair").gameObject.transform.FindChild("UseBtn").gameObject.GetComponent<UIImageButton>().pressedSprite = "use_button_off";
				
			transform.FindChild("QuickRepair").gameObject.transform.FindChild("BuyBtn").gameObject.GetComponent<UIImageButton>().normalSprite = "buy_button_on";				
			transform.FindChild("QuickRepair").gameObject.transform.FindChild("BuyBtn").gameObject.GetComponent<UIImageButton>().disabledSprite = "buy_button_off";
			transform.FindChild("QuickRepair").gameObject.transform.FindChild("BuyBtn").gameObject.GetComponent<UIImageButton>().hoverSprite = "buy_button_off";
			transform.FindChild("QuickRepair").gameObject.transform.FindChild("BuyBtn").gameObject.GetComponent<UIImageButton>().pressedSprite = "buy_button_off";
				
		} else if (PlayerPrefs.GetInt ("QR") > 0) {
			transform.FindChild("QuickRepair").gameObject.transform.FindChild("BuyBtn").gameObject.GetComponent<UIImageButton>().normalSprite = "buy_button_off";				
			transform.FindChild("QuickRepair").gameObject.transform.FindChild("BuyBtn").gameObject.GetComponent<UIImageButton>().disabledSprite = "buy_button_off";
			transform.FindChild("QuickRepair").gameObject.transform.FindChild("BuyBtn").gameObject.GetComponent<UIImageButton>().hoverSprite = "buy_button_off";
			transform.FindChild("QuickRepair").gameObject.transform.FindChild("BuyBtn").gameObject.GetComponent<UIImageButton>().pressedSprite = "buy_button_off";
			
			transform.FindChild("QuickRepair").gameObject.transform.FindChild("UseBtn").gameObject.GetComponent<UIImageButton>().normalSprite = "use_button_on";
			transform.FindChild("QuickRepair").gameObject.transform.FindChild("UseBtn").gameObject.GetComponent<UIImageButton>().disabledSprite = "use_button_on";
			transform.FindChild("QuickRepair").gameObject.transform.FindChild("UseBtn").gameObject.GetComponent<UIImageButton>().hoverSprite = "use_button_off";
			transform.FindChild("QuickRepair").gameObject.transform.FindChild("UseBtn").gameObject.GetComponent<UIImageButton>().pressedSprite = "use_button_off";
		}
	}

	void OnDisable() {

		// The life icon is only touched after Use has run, and Use sets enableLife to true.
		// Nothing in this class clears enableLife, so later disables keep the icon shown until
		// Start resets QuickReviveUsed.
		if (QuickReviveUsed) {
	
			if (enableLife) {
				life1.transform.FindChild("life1on").GetComponent<UISprite>().enabled = true;
			} else {
				life1.transform.FindChild("life1on").GetComponent<UISprite>().enabled = false;
			}
		}
	}
	
	void Start () {
		// Update, Close and Use all dereference pm and pl, so one Player_Motion and one
		// Player_Anim must exist in the scene.
		MCamera = GameObject.Find("Camera");
		
		pm = FindObjectOfType (typeof(Player_Motion)) as Player_Motion;
		pl = FindObjectOfType (typeof(Player_Anim)) as Player_Anim;

		// The static flag would otherwise carry over from the previous run, because statics
		// survive scene loads.
		QuickReviveUsed = false;

		// GameObject.Find only returns active objects, so "parent" and "parent1" must be active
		// when Start runs, or Buy will hit a null.
		if (LevelSelect_Script.levelNum == 2) {
			IceParent = GameObject.Find("parent");
			}

		if(LevelSelect_Script.levelNum == 4){
			VolcanoParent = GameObject.Find("parent1");
			}

		// This is the same styling as OnEnable. A positive count also sets ReviveGrace right at
		// start.
		if (PlayerPrefs.GetInt ("QR") <= 0) {
			transform.FindChild("QuickRepair").gameObject.transform.FindChild("UseBtn").gameObject.GetComponent<UIImageButton>().normalSprite = "use_button_off";
		transform.FindChild("QuickRepair").gameObject.transform.FindChild("UseBtn").gameObject.GetComponent<UIImageButton>().disabledSprite = "use_button_off";
		transform.FindChild("QuickRepair").gameObject.transform.FindChild("UseBtn").gameObject.GetComponent<UIImageButton>().hoverSprite = "use_button_off";
		transform.FindChild("QuickRepair").gameObject.transform.FindChild("UseBtn").gameObject.GetComponent<UIImageButton>().pressedSprite = "use_button_off";
			
			transform.FindChild("QuickRepair").gameObject.transform.FindChild("BuyBtn").gameObject.GetComponent<UIImageButton>().normalSprite = "buy_button_on";				
			transform.FindChild("QuickRepair").gameObject.transform.FindChild("BuyBtn").gameObject.GetComponent<UIImageButton>().disabledSprite = "buy_button_off";
			transform.FindChild("QuickRepair").gameObject.transform.FindChild("BuyBtn").gameObject.GetComponent<UIImageButton>().hoverSprite = "buy_button_off";
			transform.FindChild("QuickRepair").gameObject.transform.FindChild("BuyBtn").gameObject.GetComponent<UIImageButton>().pressedSprite = "buy_button_off";
			
		} else if (PlayerPrefs.GetInt ("QR") > 0) {
			transform.FindChild("QuickRepair").gameObject.transform.FindChild("BuyBtn").gameObject.GetComponent<UIImageButton>().normalSprite = "buy_button_off";				
			transform.FindChild("QuickRepair").gameObject.transform.FindChild("BuyBtn").gameObject.GetComponent<UIImageButton>().disabledSprite = "buy_button_off";
			transform.FindChild("QuickRepair").gameObject.transform.FindChild("BuyBtn").gameObject.GetComponent<UIImageButton>().hoverSprite = "buy_button_off";
			transform.FindChild("QuickRepair").gameObject.transform.FindChild("BuyBtn").gameObject.GetComponent<UIImageButton>().pressedSprite = "buy_button_off";
			
			transform.FindChild("QuickRepair").gameObject.transform.FindChild("UseBtn").gameObject.GetComponent<UIImageButton>().normalSprite = "use_button_on";
			transform.FindChild("QuickRepair").gameObject.transform.FindChild("UseBtn").gameObject.GetComponent<UIImageButton>().disabledSprite = "use_button_on";
			transform.FindChild("QuickRepair").gameObject.transform.FindChild("UseBtn").gameObject.GetComponent<UIImageButton>().hoverSprite = "use_button_off";
			transform.FindChild("QuickRepair").gameObject.transform.FindChild("UseBtn").gameObject.GetComponent<UIImageButton>().pressedSprite = "use_button_off";

			Player_Motion.ReviveGrace = true;
		}
	}

	void Update(){

		// The non-short-circuit & reads PlayerPrefs every frame. Revived is cleared before
		// EnableCol is called, so the call happens once per revive.
		if ((StoreDetails.Revived == 1) & (PlayerPrefs.GetInt("QR") > 0)) {
			StoreDetails.Revived = 0;
			pm.EnableCol();
		}
	
	}

	public void Close() {

		// Deactivating first triggers OnDisable before the player calls run. No charge is spent.
		gameObject.SetActive (false);
		pm.DisableCol ();
		pm.Fire ();
	}

	public void Buy() {
		// The store opens only when no charges remain. A timeScale of 0 stops time-scaled updates,
		// so gameplay stays frozen behind the store.
		if (PlayerPrefs.GetInt ("QR") <= 0) {
			Player_Motion.classicStartGame = false;
			MParent.SetActive(false);
			QuickStore = true;
			Time.timeScale = 0;
			if(LevelSelect_Script.levelNum == 2){
				IceParent.SetActive(false);
				}

			if(LevelSelect_Script.levelNum == 4){
				VolcanoParent.SetActive(false);
				}

		// HomeScreenUI is loaded, its HomePanel child is removed (Destroy takes effect at frame
		// end), and a new StorePanel is parented under its Camera. The parent setter keeps world
		// scale, so localScale is reset to 1 afterwards.
		GameObject uiStoreScreen = Instantiate(Resources.Load("HomeScreenUI"),Vector3.zero,Quaternion.identity)as GameObject;
		uiStoreScreen.transform.name = "HomeScreenUI";
		Destroy(GameObject.Find("HomeScreenUI/Camera/HomePanel"));
		GameObject storePanel = Instantiate(Resources.Load("StorePanel"),Vector3.zero,Quaternion.identity)as GameObject;
		storePanel.transform.parent = GameObject.Find("HomeScreenUI/Camera").transform;
		storePanel.transform.localScale = new Vector3(1,1,1);
		Debug.Log("Store");
		}
		
	}

	public void Use() {
		// The charge is decremented last, after the flags, the grace, the panel hide and the
		// colour reset. Example: QR 3 becomes 2, so the next OnEnable still draws Use as on.
		if (PlayerPrefs.GetInt ("QR") > 0) {

		QuickReviveUsed = true;
		enableLife = true;

		Player_Motion.ReviveGrace = true;
		gameObject.SetActive(false);

		Debug.Log (life1.transform.FindChild("life1on"));
		life1.transform.FindChild("life1on").GetComponent<UISprite>().enabled = true;
		
		// The player's material is restored to its starting RGB with alpha forced to 1.
		pl.mat.SetColor("_Color", new Color(pl.startColor.r, pl.startColor.g, pl.startColor.b, 1));

			PlayerPrefs.SetInt("QR", PlayerPrefs.GetInt("QR") - 1);
		}
	}
}
