using UnityEngine;

/// <summary>
/// Shop screen controller. Builds the coin display, tracks which store panels are open through
/// static flags, and handles the close button.
/// </summary>
public class StoreDetails : MonoBehaviour {

	public enum CharacterNames { oldMan = 1, youngMan = 2, youngGirl = 3 }
	public enum CoinNames { coins50 = 1, coins100 = 2, coins300 = 3, coins500 = 4, coins1000 = 5 }

	#region VARIABLES
	/// <summary>
	/// The m camera.
	/// </summary>
	private GameObject MCamera;
	/// <summary>
	/// The mparent.
	/// </summary>
	private GameObject Mparent;

	/// <summary>
	/// The qrs.
	/// </summary>
	private QuickRepairScript qrs;

	/// <summary>
	/// The display jet color.
	/// </summary>
	public static int DisplayJetColor =0;

	/// <summary>
	/// The display flag power ups.
	/// </summary>
	public static int DisplayFlagPowerUps = 1;

	/// <summary>
	/// The display flag character.
	/// </summary>
	public static int DislayFlagCharacter = (int)CharacterNames.oldMan;

	/// <summary>
	/// The display flag level.
	/// </summary>
	public static int DisplayFlagLevel = 1;

	/// <summary>
	/// The display flag pilot.
	/// </summary>
	public static int DisplayFlagPilot = 1;

	/// <summary>
	/// The display flag pilot sub menu.
	/// </summary>
	public static int DisplayFlagPilotSubMenu = 1;

	/// <summary>
	/// The display flag add ons.
	/// </summary>
	public static int DisplayFlagAddOns = 1;

	/// <summary>
	/// The display flag add ons sub menu.
	/// </summary>
	public static int DisplayFlagAddOnsSubMenu = 1;

	/// <summary>
	/// The display flag coins.
	/// </summary>
	public static int DisplayFlagCoins = (int)CoinNames.coins50;

	/// <summary>
	/// The store power up panel.
	/// </summary>
	public static GameObject StorePowerUpPanel;

	/// <summary>
	/// The store power up menu.
	/// </summary>
	public static GameObject StorePowerUpMenu;

	/// <summary>
	/// The store level panel.
	/// </summary>
	public static GameObject StoreLevelPanel;

	/// <summary>
	/// The store level menu.
	/// </summary>
	public static GameObject StoreLevelMenu;

	/// <summary>
	/// The store character panel.
	/// </summary>
	public static GameObject StoreCharacterPanel;

	/// <summary>
	/// The store character menu.
	/// </summary>
	public static GameObject StoreCharacterMenu;

	/// <summary>
	/// The store pilot panel.
	/// </summary>
	public static GameObject StorePilotPanel;

	/// <summary>
	/// The store pilot menu.
	/// </summary>
	public static GameObject StorePilotMenu;

	/// <summary>
	/// The store add ons panel.
	/// </summary>
	public static GameObject StoreAddOnsPanel;

	/// <summary>
	/// The store add ons menu.
	/// </summary>
	public static GameObject StoreAddOnsMenu;

	/// <summary>
	/// The store coin panel.
	/// </summary>
	public static GameObject StoreCoinPanel;

	/// <summary>
	/// The store coin menu.
	/// </summary>
	public static GameObject StoreCoinMenu;

	/// <summary>
	/// The store prototype panel.
	/// </summary>
	public static GameObject StorePrototypePanel;

	/// <summary>
	/// The flag power ups.
	/// </summary>
	public static int FlagPowerUps=0;

	/// <summary>
	/// The flag levels.
	/// </summary>
	public static int FlagLevels=0;

	/// <summary>
	/// The flag character.
	/// </summary>
	public static int FlagCharacter=0;

	/// <summary>
	/// The flag pilot.
	/// </summary>
	public static int FlagPilot=0;

	/// <summary>
	/// The flag add ons.
	/// </summary>
	public static int FlagAddOns=0;

	/// <summary>
	/// The flag prototype.
	/// </summary>
	public static int FlagPrototype=0;

	/// <summary>
	/// The flag coins.
	/// </summary>
	public static int FlagCoins=0;

	/// <summary>
	/// The remaining coin.
	/// </summary>
	public static GameObject RemainingCoin;

	/// <summary>
	/// The revived.
	/// </summary>
	public static int Revived;
	#endregion


	void Awake()
	{



		// Looked up once in Awake. The close button reads only the static fields of
		// QuickRepairScript, not this instance.
		qrs = FindObjectOfType (typeof(QuickRepairScript)) as QuickRepairScript;

	}

	// Use this for initialization
	void Start () {

		// The Flag fields are static and outlive this object, so they are cleared before each
		// opening of the shop.
		Reset ();




		// Both objects are found by hierarchy path, so renaming either one in the scene leaves
		// these null and breaks x_button.
		MCamera= GameObject.Find ("HomeScreenUI/Camera");
		Mparent= GameObject.Find ("HomeScreenUI");

	
		// Spawned from Resources each time the shop opens, then parented under "Center" and
		// renamed so later lookups by name find it.
		StoreCoinPanel = Instantiate (Resources.Load ("CoinsDisplay"))as GameObject;
		StoreCoinPanel.transform.parent=GameObject.Find ("Center").transform;
		StoreCoinPanel.transform.name="CoinsDisplay";
		StoreCoinPanel.transform.localScale=Vector3.one;

		StoreCoinMenu = Instantiate (Resources.Load ("Coins"))as GameObject;
		StoreCoinMenu.transform.parent=GameObject.Find ("Menu").transform;
		StoreCoinMenu.transform.name="Coins";
		StoreCoinMenu.transform.localScale=Vector3.one;
		StoreCoinMenu.transform.localPosition=Vector3.zero;
		// Marks the coin menu as already open; Reset cleared it just before.
		FlagCoins = 1;
	
		// The balance is shown from the static Coins loaded by StoreDataControl, so that script
		// must already have run its Awake.
		RemainingCoin=GameObject.Find("Center/RemainingCoins");
		RemainingCoin.GetComponentInChildren<UILabel>().text=StoreDataControl.Coins.ToString();



	}
	
	// Update is called once per frame
	void Update () {
	
	}
		

	/// <summary>
	/// Reset this instance.
	/// </summary>
	void Reset()
	{
		FlagPowerUps = 0;
		FlagCharacter = 0;
		FlagPilot = 0;
		FlagAddOns = 0;
		FlagPrototype = 0;
		FlagCoins = 0;
		FlagLevels = 0;

	}



	/// <summary>
	/// Button X pressed.
	/// </summary>
	public void x_button()
	{
		// QuickStore tells apart a shop opened from the home menu from one opened during play.
		if (QuickRepairScript.QuickStore == false) 
		{
			// Home path: the store is removed and a new HomePanel is placed under the home camera.
			Destroy (gameObject);
			GameObject homePanel;
			homePanel = Instantiate (Resources.Load ("HomePanel"), Vector3.zero, Quaternion.identity) as GameObject;
			homePanel.transform.name = "HomePanel";
			homePanel.transform.parent = MCamera.transform;
			homePanel.transform.localScale = new Vector3 (1, 1, 1);
		}
		else if (QuickRepairScript.QuickStore == true) 
		{
			// The shop's grandparent object is destroyed, which takes the store UI down with it.
			Destroy (transform.parent.gameObject.transform.parent.gameObject);

			Player_Motion.classicStartGame=false;
			Destroy (Mparent);
			QuickRepairScript.MParent.SetActive(true);
			// Level 2 and level 4 each have an extra scene root that has to be shown again.
			if(LevelSelect_Script.levelNum==2)
				QuickRepairScript.IceParent.SetActive(true);

			if(LevelSelect_Script.levelNum==4)
				QuickRepairScript.VolcanoParent.SetActive(true);
			// Play comes back paused; Revived = 1 records that the return came from this shop.
			Time.timeScale=0;
			Revived=1;
		}

	}
}
