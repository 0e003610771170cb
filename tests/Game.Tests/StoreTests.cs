using System;
using System.Linq;
using UnityEngine;
using Xunit;

// The store jobs (jobs-meta J1-J9): the store is opened from the home panel (homeScreenScript.Store) or from
// Quick Repair, its buttons' handlers are called as NGUI's OnClick would, and the coin balance is seeded and read
// through the game's own EncryptionHandler64 "Coins" key.
public class StoreTests : TestScene
{
	GameObject store;	// HomeScreenUI/Camera/StorePanel(Clone)
	StoreAssetsPurchase Buy => store.GetComponent<StoreAssetsPurchase>();
	StoreRightMenu Tabs => store.GetComponent<StoreRightMenu>();

	public StoreTests()
	{
		QuickRepairScript.QuickStore = false; StoreDetails.Revived = 0; LevelSelect_Script.levelNum = 1;
		var p = Prefab("StorePanel", typeof(StoreDetails), typeof(StoreDataControl), typeof(StoreAssetsPurchase), typeof(StoreRightMenu));
		Make(p, "Center/RemainingCoins", typeof(UILabel));
		foreach (var part in new[] { "Flag", "Helmet", "CharacterFace", "JetPlane", "Goggles", "JetThunder", "JetStars" })
			Make(p, "Center/Prototype/" + part, typeof(UITexture));
		Make(p, "Center/Prototype", typeof(StorePrototype));
		Make(p, "Menu");
		var tabs = p.GetComponent<StoreRightMenu>();
		GameObject Tab(string name) => Make(p, "Tabs/" + name + "Tab", typeof(UIButton), typeof(BoxCollider));
		(tabs.RefAirCraft, tabs.RefCharacter, tabs.RefLevel, tabs.RefPilot, tabs.RefPowerUps, tabs.RefCoins) =
			(Tab("AirCraft"), Tab("Character"), Tab("Level"), Tab("Pilot"), Tab("PowerUps"), Tab("Coins"));
		Make(Prefab("popup"), "Label", typeof(UILabel));
		Prefab("HomePanel", typeof(homeScreenScript));
	}

	public override void Dispose() { Assert.Empty(Host.Exceptions); base.Dispose(); }

	// ---- helpers ----
	// A device that has run the home screen once (StoreInitiate seeds the defaults), then holds this balance.
	static void Seed(long coins)
	{
		Make("Init", typeof(StoreInitiate));
		SetCoins(coins);
	}
	static void SetCoins(long coins) => PlayerPrefs.SetString("Coins", EncryptionHandler64.Encrypt(coins.ToString()));
	static long Coins => EncryptionHandler64.Decrypt(PlayerPrefs.GetString("Coins"));
	static string Text(string path) => GameObject.Find(path).GetComponentInChildren<UILabel>().text;
	static string Sprite(string path) => GameObject.Find(path).GetComponentInChildren<UISprite>().spriteName;
	static string Shown(string path) => GameObject.Find(path).GetComponent<UITexture>().mainTexture?.name;
	static T Script<T>(string path) where T : Component => GameObject.Find(path).GetComponent<T>();
	static void Click(Component c, string handler) => c.GetType().GetMethod(handler).Invoke(c, null);
	string Popup => store.transform.GetComponentsInChildren<UILabel>().Last(l => l.transform.parent.name == "popup(Clone)").text;

	// Blank pictures registered under the Resources paths a check looks at (named after the path).
	static void Textures(params string[] paths) { foreach (var p in paths) Host.RegisterResource(p, new Texture2D { name = p }); }

	void Open()
	{
		if (GameObject.Find("HomeScreenUI/Camera/HomePanel") == null) Make("HomeScreenUI/Camera/HomePanel", typeof(homeScreenScript));
		GameObject.Find("HomeScreenUI/Camera/HomePanel").GetComponent<homeScreenScript>().Store();
		Host.Step();
		store = GameObject.Find("Camera/StorePanel(Clone)");
	}

	void Close() { store.GetComponent<StoreDetails>().x_button(); Host.Step(); }

	// The balance shown, in memory and stored agree.
	void AssertCoins(long coins)
	{
		Assert.Equal(coins, Coins);
		Assert.Equal(coins, StoreDataControl.Coins);
		Assert.Equal(coins.ToString(), Text("Center/RemainingCoins"));
	}

	static GameObject Button(GameObject parent, string path)
	{
		var b = Make(parent, path, typeof(UIImageButton));
		Make(b, "Sprite", typeof(UISprite));
		return b;
	}

	// A price slot: the price picture with its Label, and the "bought" BuyStatus label.
	static GameObject PriceSlot(GameObject parent, string path)
	{
		Make(parent, path + "/Label", typeof(UILabel));
		Make(parent, path + "/BuyStatus", typeof(UILabel));
		return Make(parent, path, typeof(UITexture));
	}

	static bool Bought(string slot) => GameObject.Find(slot + "/BuyStatus").GetComponent<UILabel>().enabled;

	static void Decal(GameObject root, Type status)
	{
		for (int i = 1; i <= 3; i++) { Button(root, "Button" + i); PriceSlot(root, "Price" + i); }
		Button(root, "BuyButton");
		Make(root, "BuyAllButton/Label", typeof(UILabel));
		root.AddComponent(status);
	}

	static void AddOnsTab()
	{
		var d = Prefab("AirCraftAddOnsDisplay");
		Make(d, "AirCraftDisplay", typeof(StoreAirCraftDisplay));
		Decal(Make(d, "AirCraftDisplay/Flag"), typeof(StoreFlagStatus));
		Decal(Prefab("Star"), typeof(StoreStarStatus));
		Decal(Prefab("Stripe"), typeof(StoreStripesStatus));
		Decal(Prefab("Lightning"), typeof(StoreLightningStatus));
		var jc = Make(d, "JetColorsDisplay", typeof(StoreJetColorDisplay));
		var jet = jc.GetComponent<StoreJetColorDisplay>();
		for (int i = 0; i <= 7; i++) typeof(StoreJetColorDisplay).GetField("Jet_" + i).SetValue(jet, Button(jc, "Color" + i));
		jet.JetPlane = Make(jc, "JetPlane", typeof(UITexture));
		jet.Price = PriceSlot(jc, "Price");
		Button(jc, "BuyButton");
		Make(jc, "BuyAllButton/Label", typeof(UILabel));
		var m = Prefab("AirCraft", typeof(StoreAirCraftMenu));
		var menu = m.GetComponent<StoreAirCraftMenu>();
		GameObject Tab(string name) => Make(m, name + "Button", typeof(UIButton), typeof(BoxCollider));
		(menu.RefFlagButton, menu.RefJetColorButton, menu.RefLightningButton, menu.RefStarsButton, menu.RefStripesButton) =
			(Tab("Flag"), Tab("JetColor"), Tab("Lightning"), Tab("Stars"), Tab("Stripes"));
	}

	static void PilotTab()
	{
		var d = Prefab("PilotDisplay", typeof(StorePilotSubMenu));
		Button(d, "BuyButton");
		Make(d, "BuyAllButton/Label", typeof(UILabel));
		Make(d, "UpperText", typeof(UITexture));
		for (int i = 1; i <= 3; i++) { Make(d, i + "/Sprite", typeof(UISprite)); PriceSlot(d, "Price" + i); }
		var sub = d.GetComponent<StorePilotSubMenu>();
		(sub.SubMenuObjectOneButton, sub.SubMenuObjectTwoButton, sub.SubMenuObjectThreeButton) = (Make(d, "1"), Make(d, "2"), Make(d, "3"));
		var m = Prefab("Pilot", typeof(StorePilotMenu));
		foreach (var n in new[] { "Helmet", "Goggles", "Hats" }) Make(m, n, typeof(UIButton), typeof(BoxCollider));
	}

	// ---- J1 ----
	[Fact]
	public void StoreOpensFromHomeSwitchesTabsAndClosesBackHome()
	{
		Open();	// first run: the defaults are seeded
		Assert.Equal(0, Coins);
		Assert.Equal(new[] { 1, 1, 1, 1, 0 }, new[] { "Player1", "Level1", "LastLevel", "CurrentPlayer", "Goggle3" }.Select(PlayerPrefs.GetInt));
		Assert.Equal("0", Text("Center/RemainingCoins"));
		SetCoins(420);
		PlayerPrefs.SetInt("Player2", 1);
		Close();
		Assert.Null(GameObject.Find("StorePanel(Clone)"));
		Assert.NotNull(GameObject.Find("HomeScreenUI/Camera/HomePanel"));

		Open();	// seeded once: the balance and the owned character are kept
		Assert.Equal("420", Text("Center/RemainingCoins"));
		Assert.Equal(1, StoreDataControl.StoreDataPlayer[1]);
		Assert.NotNull(GameObject.Find("Center/CoinsDisplay"));	// the coin tab is shown first
		Assert.NotNull(GameObject.Find("Menu/Coins"));
		Assert.False(Tabs.RefCoins.GetComponent<BoxCollider>().enabled);
		Assert.Null(GameObject.Find("Center/Prototype"));
		foreach (var (tab, panel, menu) in new[] { ("FunctionPowerUps", "PowerUpDisplay", "PowerUps"), ("FunctionCharacter", "CharacterDisplay", "Characters"),
			("FunctionLevel", "LevelDisplay", "Level"), ("FunctionAirCraft", "AirCraftAddOnsDisplay", "AirCraft"), ("FunctionPilot", "PilotDisplay", "Pilot"), ("FunctionCoins", "CoinsDisplay", "Coins") })
		{
			Click(Tabs, tab);
			Host.Step();
			Assert.Equal(new[] { panel }, new[] { "PowerUpDisplay", "CharacterDisplay", "LevelDisplay", "AirCraftAddOnsDisplay", "PilotDisplay", "CoinsDisplay" }.Where(n => GameObject.Find("Center/" + n) != null));
			Assert.NotNull(GameObject.Find("Menu/" + menu));
			Assert.Equal(panel == "AirCraftAddOnsDisplay" || panel == "PilotDisplay", GameObject.Find("Center/Prototype") != null);
		}
		Close();
		Assert.Equal(1, PlayerPrefs.GetInt("CurrentPlayer"));
		Assert.NotNull(GameObject.Find("HomeScreenUI/Camera/HomePanel"));
	}

	// J1/J10: opened from Quick Repair during a run, closing brings the paused run back.
	[Fact]
	public void StoreOpenedFromQuickRepairReturnsToThePausedRun()
	{
		Seed(0);
		Make("MountainGamePlayUI/Camera/QuickRepairPanel/QuickRepair/UseBtn", typeof(UIImageButton));
		Make("MountainGamePlayUI/Camera/QuickRepairPanel/QuickRepair/BuyBtn", typeof(UIImageButton));
		var qr = Make("MountainGamePlayUI/Camera/QuickRepairPanel", typeof(QuickRepairScript)).GetComponent<QuickRepairScript>();
		Make(Prefab("HomeScreenUI"), "Camera/HomePanel");
		Host.Step();
		qr.Buy();
		Host.Step();
		store = GameObject.Find("Camera/StorePanel(Clone)");
		Assert.Null(GameObject.Find("MountainGamePlayUI"));
		Assert.Null(GameObject.Find("HomeScreenUI/Camera/HomePanel"));
		Assert.NotNull(store);
		Close();
		Assert.Null(GameObject.Find("HomeScreenUI"));
		Assert.NotNull(GameObject.Find("MountainGamePlayUI/Camera/QuickRepairPanel"));
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal(1, StoreDetails.Revived);
	}

	// ---- J3 ----
	[Fact]
	public void PowerUpsCostByTierAndStackUp()
	{
		Seed(2625);
		var d = Prefab("PowerUpDisplay");
		foreach (var n in new[] { "1Icon", "2Icon", "3Icon", "UpperText" }) Make(d, n, typeof(UITexture));
		foreach (var n in new[] { "1TBPrice", "2TBPrice", "3TBPrice" }) Make(d, n, typeof(UILabel));
		var m = Prefab("PowerUps", typeof(StorePowerUpMenu));
		foreach (var n in new[] { "TurboBoost1", "TurboBoost2", "Shield1", "Shield2", "QuickRepair" }) Make(m, n, typeof(UIButton), typeof(BoxCollider));
		Open();
		Tabs.FunctionPowerUps();
		Host.Step();
		var menu = Script<StorePowerUpMenu>("Menu/PowerUps");
		long coins = 2625;
		foreach (var (pick, key, k) in new[] { ("TurboBoost1", "TB3", 1), ("TurboBoost2", "TB5", 2), ("Shield1", "SH3", 1), ("Shield2", "SH5", 2), ("QuickRepair", "QR", 1) })
		{
			Click(menu, pick);
			int count = 0;
			foreach (var (tier, price, n, slot) in new[] { ("BuyFirst", 50, 1, 1), ("BuySecond", 125, 3, 2), ("BuyThird", 200, 5, 3) })
			{
				Assert.Equal((price * k).ToString(), Text("PowerUpDisplay/" + slot + "TBPrice"));
				Click(Buy, tier);
				coins -= price * k; count += n;
				Assert.Equal(count, PlayerPrefs.GetInt(key));
				AssertCoins(coins);
				Assert.Equal("PURCHASE SUCCESSFUL", Popup);
			}
		}
		menu.TurboBoost1();
		Buy.BuyFirst();
		Assert.Equal("INSUFFICIENT COINS", Popup);
		Assert.Equal(9, PlayerPrefs.GetInt("TB3"));
		AssertCoins(0);
	}

	// ---- J4 ----
	[Fact]
	public void CharacterCosts150ThenTogglesEquipped()
	{
		Seed(200);
		var d = Prefab("CharacterDisplay");
		Make(d, "CharacterFace", typeof(UITexture));
		Make(d, "UpperText", typeof(UITexture));
		Make(d, "Price");
		Button(d, "BuyButton");
		var m = Prefab("Characters", typeof(StoreCharacterMenu));
		foreach (var n in new[] { "OldMan", "YoungMan", "YoungGirl" }) Make(m, n, typeof(UIButton), typeof(BoxCollider));
		Textures("Character/YoungMan");
		Open();
		Tabs.FunctionCharacter();
		Host.Step();
		Assert.Null(GameObject.Find("CharacterDisplay/BuyButton"));	// the old man is free
		var menu = Script<StoreCharacterMenu>("Menu/Characters");
		menu.YoungMan();
		Assert.Equal("Character/YoungMan", Shown("CharacterDisplay/CharacterFace"));
		Assert.Equal("buy_button_on", Sprite("CharacterDisplay/BuyButton"));
		Buy.PurchaseCharacter();	// bought and equipped
		AssertCoins(50);
		Assert.Equal(1, PlayerPrefs.GetInt("Player2"));
		Assert.Equal("PURCHASE SUCCESSFUL", Popup);
		Assert.Null(GameObject.Find("CharacterDisplay/Price"));
		(int, string) Equipped() => (StoreCurrentStatus.CurrentCharacterId, Sprite("CharacterDisplay/BuyButton"));
		Assert.Equal((2, "uebn"), Equipped());
		Buy.PurchaseCharacter();	// unequip: back to the old man
		Assert.Equal((1, "ebn"), Equipped());
		Buy.PurchaseCharacter();	// equip again, free
		Assert.Equal((2, "uebn"), Equipped());
		menu.YoungGirl();
		Buy.PurchaseCharacter();
		Assert.Equal("INSUFFICIENT COINS", Popup);
		Assert.Equal(0, PlayerPrefs.GetInt("Player3"));
		AssertCoins(50);
		Close();
		Assert.Equal(2, PlayerPrefs.GetInt("CurrentPlayer"));
	}
}
