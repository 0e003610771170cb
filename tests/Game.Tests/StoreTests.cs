/*
 * Exercises the store screen end to end. Each test builds the store prefab and the tab prefabs it
 * opens, seeds PlayerPrefs, opens the store through the home panel's Store handler, then calls
 * tab, pick and buy handlers directly. It checks the coin balance, the ownership and count keys in
 * PlayerPrefs, and the StoreCurrentStatus statics. AssertCoins checks the balance in three places
 * at once: the encoded Coins key, StoreDataControl.Coins and the on-screen label. Closing the
 * store writes the equipped ids to the Current* keys, which several tests read after Close.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

// The store: it is opened from the home panel (homeScreenScript.Store) or from
// Quick Repair, its buttons' handlers are called as NGUI's OnClick would, and the coin balance is seeded and read
// through the game's own EncryptionHandler64 "Coins" key.
public class StoreTests : TestScene
{
	GameObject store;	// HomeScreenUI/Camera/StorePanel(Clone)
	StoreAssetsPurchase Buy => store.GetComponent<StoreAssetsPurchase>();
	StoreRightMenu Tabs => store.GetComponent<StoreRightMenu>();

	public StoreTests()
	{
		// These statics outlive a test, so each one is reset here. QuickStore false means the
		// store was opened from home.
		QuickRepairScript.QuickStore = false; StoreDetails.Revived = 0; LevelSelect_Script.levelNum = 1;
		// The store prefab carries its four scripts. The child labels, textures and tab buttons
		// below sit at the paths those scripts look up.
		var p = Prefab("StorePanel", typeof(StoreDetails), typeof(StoreDataControl), typeof(StoreAssetsPurchase), typeof(StoreRightMenu));
		Make(p, "Center/RemainingCoins", typeof(UILabel));
		foreach (var part in new[] { "Flag", "Helmet", "CharacterFace", "JetPlane", "Goggles", "JetThunder", "JetStars" })
			Make(p, "Center/Prototype/" + part, typeof(UITexture));
		Make(p, "Center/Prototype", typeof(StorePrototype));
		Make(p, "Menu");
		var tabs = p.GetComponent<StoreRightMenu>();
		// Each tab is a button with a collider. The open tab's collider is disabled, as the first
		// test checks for the coins tab.
		GameObject Tab(string name) => Make(p, "Tabs/" + name + "Tab", typeof(UIButton), typeof(BoxCollider));
		(tabs.RefAirCraft, tabs.RefCharacter, tabs.RefLevel, tabs.RefPilot, tabs.RefPowerUps, tabs.RefCoins) =
			(Tab("AirCraft"), Tab("Character"), Tab("Level"), Tab("Pilot"), Tab("PowerUps"), Tab("Coins"));
		// The popup prefab that purchase messages use, read back through Popup.
		Make(Prefab("popup"), "Label", typeof(UILabel));
		Prefab("HomePanel", typeof(homeScreenScript));
	}

	/// <summary>
	/// Checked before base teardown, so an exception thrown by any store script fails the test that
	/// caused it.
	/// </summary>
	public override void Dispose() { Assert.Empty(Host.Exceptions); base.Dispose(); }

	// ---- helpers ----
	// A device that has run the home screen once (StoreInitiate seeds the defaults), then holds this balance.
	static void Seed(long coins)
	{
		// StoreInitiate seeds the first-run defaults. SetCoins runs after it, so the given balance
		// replaces the seeded one.
		Make("Init", typeof(StoreInitiate));
		SetCoins(coins);
	}
	static void SetCoins(long coins) => PlayerPrefs.SetString("Coins", EncryptionHandler64.Encrypt(coins.ToString()));
	static long Coins => EncryptionHandler64.Decrypt(PlayerPrefs.GetString("Coins"));
	static string Text(string path) => GameObject.Find(path).GetComponentInChildren<UILabel>().text;
	static string Sprite(string path) => GameObject.Find(path).GetComponentInChildren<UISprite>().spriteName;
	/// <summary>
	/// A texture that was never set reads as null instead of throwing.
	/// </summary>
	static string Shown(string path) => GameObject.Find(path).GetComponent<UITexture>().mainTexture?.name;
	static T Script<T>(string path) where T : Component => GameObject.Find(path).GetComponent<T>();
	/// <summary>
	/// Calls a public handler with no parameters by name through reflection, as a button's OnClick
	/// would, so tests can loop over a table of names.
	/// </summary>
	static void Click(Component c, string handler) => c.GetType().GetMethod(handler).Invoke(c, null);
	/// <summary>
	/// Takes the last label under a popup clone, so the newest message wins when popups stack.
	/// </summary>
	string Popup => store.transform.GetComponentsInChildren<UILabel>().Last(l => l.transform.parent.name == "popup(Clone)").text;

	// Blank pictures registered under the Resources paths a check looks at (named after the path).
	static void Textures(params string[] paths) { foreach (var p in paths) Host.RegisterResource(p, new Texture2D { name = p }); }

	void Open()
	{
		// The home panel is created only once, so a second Open reuses the one Close brought back.
		if (GameObject.Find("HomeScreenUI/Camera/HomePanel") == null) Make("HomeScreenUI/Camera/HomePanel", typeof(homeScreenScript));
		GameObject.Find("HomeScreenUI/Camera/HomePanel").GetComponent<homeScreenScript>().Store();
		// One frame for the store clone's Start before it is found.
		Host.Step();
		store = GameObject.Find("Camera/StorePanel(Clone)");
	}

	/// <summary>
	/// One frame for the store to be destroyed and the screen it came from to return.
	/// </summary>
	void Close() { store.GetComponent<StoreDetails>().x_button(); Host.Step(); }

	// The balance shown, in memory and stored agree.
	void AssertCoins(long coins)
	{
		// No digit in the stored string shows the balance is not kept as plain text.
		Assert.DoesNotMatch("[0-9]", PlayerPrefs.GetString("Coins"));	// stored encoded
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

	/// <summary>
	/// A slot's BuyStatus label is enabled once the item in that slot is owned.
	/// </summary>
	static bool Bought(string slot) => GameObject.Find(slot + "/BuyStatus").GetComponent<UILabel>().enabled;

	static void Decal(GameObject root, Type status)
	{
		// Three item buttons with their price slots, then the single-buy and buy-all buttons.
		for (int i = 1; i <= 3; i++) { Button(root, "Button" + i); PriceSlot(root, "Price" + i); }
		Button(root, "BuyButton");
		Make(root, "BuyAllButton/Label", typeof(UILabel));
		// The status script is added last, after every child it looks up exists.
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
		// Jet_0 to Jet_7 are fields set by name through reflection, one for each of the eight
		// colour buttons.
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
		// The three items are buttons named 1, 2 and 3, each with its own price slot.
		for (int i = 1; i <= 3; i++) { Button(d, i.ToString()); PriceSlot(d, "Price" + i); }
		var sub = d.GetComponent<StorePilotSubMenu>();
		(sub.SubMenuObjectOneButton, sub.SubMenuObjectTwoButton, sub.SubMenuObjectThreeButton) = (Make(d, "1"), Make(d, "2"), Make(d, "3"));
		var m = Prefab("Pilot", typeof(StorePilotMenu));
		foreach (var n in new[] { "Helmet", "Goggles", "Hats" }) Make(m, n, typeof(UIButton), typeof(BoxCollider));
	}

	// The coin tab: the pack display and the five pack buttons.
	internal static void CoinsTab()
	{
		var display = Prefab("CoinsDisplay");
		Make(display, "CoinImageDisplay", typeof(UITexture)); Make(display, "DollerIcon"); Make(display, "UpperText", typeof(UITexture)); Make(display, "Price", typeof(UILabel));
		var menu = Prefab("Coins", typeof(StoreCoinsMenu)).GetComponent<StoreCoinsMenu>();
		// Five pack buttons with colliders, wired into the menu's fields so it can enable or
		// disable each one.
		GameObject Pack(string name) => Make(menu.gameObject, name, typeof(UIButton), typeof(BoxCollider));
		(menu.RefCoins50, menu.RefCoins100, menu.RefCoins300, menu.RefCoins500, menu.RefCoins1000) = (Pack("50"), Pack("100"), Pack("300"), Pack("500"), Pack("1000"));
	}

	// ---- opening, tabs and closing ----
	[Fact]
	public void StoreOpensFromHomeSwitchesTabsAndClosesBackHome()
	{
		Open();	// first run: the defaults are seeded
		Assert.Equal(0, Coins);
		// Defaults: character 1 and level 1 owned, LastLevel 1, character 1 current and no third
		// goggles.
		Assert.Equal(new[] { 1, 1, 1, 1, 0 }, new[] { "Player1", "Level1", "LastLevel", "CurrentPlayer", "Goggle3" }.Select(PlayerPrefs.GetInt));
		Assert.Equal("0", Text("Center/RemainingCoins"));
		// Changed while the store is open. Closing must not undo these, as the checks after the
		// reopen show.
		SetCoins(420);
		PlayerPrefs.SetInt("Player2", 1);
		Close();
		Assert.Null(GameObject.Find("StorePanel(Clone)"));
		Assert.NotNull(GameObject.Find("HomeScreenUI/Camera/HomePanel"));

		Open();	// seeded once: the balance and the owned character are kept
		Assert.Equal("420", Text("Center/RemainingCoins"));
		// StoreDataPlayer is read from PlayerPrefs on open, and index 1 holds Player2.
		Assert.Equal(1, StoreDataControl.StoreDataPlayer[1]);
		Assert.NotNull(GameObject.Find("Center/CoinsDisplay"));	// the coin tab is shown first
		Assert.NotNull(GameObject.Find("Menu/Coins"));
		// The open tab's collider is off, so the tab cannot be pressed again.
		Assert.False(Tabs.RefCoins.GetComponent<BoxCollider>().enabled);
		Assert.Null(GameObject.Find("Center/Prototype"));
		// Each tab shows exactly one Center display and its menu. Only the aircraft and pilot tabs
		// also show the Prototype preview.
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
		// CurrentPlayer stays 1, because owning Player2 does not equip it.
		Assert.Equal(1, PlayerPrefs.GetInt("CurrentPlayer"));
		Assert.NotNull(GameObject.Find("HomeScreenUI/Camera/HomePanel"));
	}

	// Opened from Quick Repair during a run, closing brings the paused run back.
	[Fact]
	public void StoreOpenedFromQuickRepairReturnsToThePausedRun()
	{
		// Seed(0) sets the first-run defaults that Quick Repair and the store read.
		Seed(0);
		Make("MountainGamePlayUI/Camera/QuickRepairPanel/QuickRepair/UseBtn", typeof(UIImageButton));
		Make("MountainGamePlayUI/Camera/QuickRepairPanel/QuickRepair/BuyBtn", typeof(UIImageButton));
		var qr = Make("MountainGamePlayUI/Camera/QuickRepairPanel", typeof(QuickRepairScript)).GetComponent<QuickRepairScript>();
		// A HomeScreenUI prefab for the store to open under.
		Make(Prefab("HomeScreenUI"), "Camera/HomePanel");
		Host.Step();
		// Buy during a run removes the run UI and the home panel and opens the store.
		qr.Buy();
		Host.Step();
		store = GameObject.Find("Camera/StorePanel(Clone)");
		Assert.Null(GameObject.Find("MountainGamePlayUI"));
		Assert.Null(GameObject.Find("HomeScreenUI/Camera/HomePanel"));
		Assert.NotNull(store);
		Close();
		// Closing from Quick Repair returns to the run, not to home.
		Assert.Null(GameObject.Find("HomeScreenUI"));
		Assert.NotNull(GameObject.Find("MountainGamePlayUI/Camera/QuickRepairPanel"));
		// The run comes back paused, with timeScale at 0.
		Assert.Equal(0f, Time.timeScale);
		// Revived counts this return to the run.
		Assert.Equal(1, StoreDetails.Revived);
	}

	// ---- power-ups ----
	static void PowerUpsTab()
	{
		var d = Prefab("PowerUpDisplay");
		foreach (var n in new[] { "1Icon", "2Icon", "3Icon", "UpperText" }) Make(d, n, typeof(UITexture));
		foreach (var n in new[] { "1TBPrice", "2TBPrice", "3TBPrice" }) Make(d, n, typeof(UILabel));
		var m = Prefab("PowerUps", typeof(StorePowerUpMenu));
		foreach (var n in new[] { "TurboBoost1", "TurboBoost2", "Shield1", "Shield2", "QuickRepair" }) Make(m, n, typeof(UIButton), typeof(BoxCollider));
	}

	[Fact]
	public void PowerUpsCostByTierAndStackUp()
	{
		// 2625 is exactly the cost of all fifteen buys: (50 + 125 + 200) × (1 + 2 + 1 + 2 + 1) =
		// 375 × 7.
		Seed(2625);
		PowerUpsTab();
		Open();
		Tabs.FunctionPowerUps();
		Host.Step();
		var menu = Script<StorePowerUpMenu>("Menu/PowerUps");
		long coins = 2625;
		// k doubles every price for the 5 s items. For example, the second turbo's top tier costs
		// 200 × 2 = 400.
		foreach (var (pick, key, k) in new[] { ("TurboBoost1", "TB3", 1), ("TurboBoost2", "TB5", 2), ("Shield1", "SH3", 1), ("Shield2", "SH5", 2), ("QuickRepair", "QR", 1) })
		{
			Click(menu, pick);
			int count = 0;
			// The three tiers give 1, 3 and 5 of the item, so each key ends at 9.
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
		// At 0 coins a 50-coin buy is refused, and TB3 stays at 9.
		Assert.Equal("INSUFFICIENT COINS", Popup);
		Assert.Equal(9, PlayerPrefs.GetInt("TB3"));
		AssertCoins(0);
	}

	// ---- characters ----
	[Fact]
	public void CharacterCosts150ThenTogglesEquipped()
	{
		// 200 covers one character at 150 and leaves 50, which is not enough for a second.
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
		// The sprite is buy_button_on while the picked character is not owned.
		Assert.Equal("buy_button_on", Sprite("CharacterDisplay/BuyButton"));
		Buy.PurchaseCharacter();	// bought and equipped
		AssertCoins(50);
		Assert.Equal(1, PlayerPrefs.GetInt("Player2"));
		Assert.Equal("PURCHASE SUCCESSFUL", Popup);
		Assert.Null(GameObject.Find("CharacterDisplay/Price"));
		(int, string) Equipped() => (StoreCurrentStatus.CurrentCharacterId, Sprite("CharacterDisplay/BuyButton"));
		// The sprite is uebn while the picked character is equipped and ebn when it is not. Id 2
		// is the young man.
		Assert.Equal((2, "uebn"), Equipped());
		Buy.PurchaseCharacter();	// unequip: back to the old man
		Assert.Equal((1, "ebn"), Equipped());
		Buy.PurchaseCharacter();	// equip again, free
		Assert.Equal((2, "uebn"), Equipped());
		menu.YoungGirl();
		Buy.PurchaseCharacter();
		Assert.Equal("INSUFFICIENT COINS", Popup);
		// Player3 stays unowned and the balance stays at 50.
		Assert.Equal(0, PlayerPrefs.GetInt("Player3"));
		AssertCoins(50);
		Close();
		// Close writes the equipped character, 2, to CurrentPlayer.
		Assert.Equal(2, PlayerPrefs.GetInt("CurrentPlayer"));
	}

	// ---- levels ----
	static void LevelTab()
	{
		var d = Prefab("LevelDisplay");
		Make(d, "LevelOneDisplay/OneLevel", typeof(UITexture));
		for (int i = 2; i <= 7; i++) Make(d, "LevelAllDisplay/Lock" + i);
		Make(d, "LevelAllDisplay/Price", typeof(UILabel));
		Make(d, "LevelCompleteDisplay");
		var m = Prefab("Level", typeof(StoreLevelsMenu));
		Make(m, "AllLevel", typeof(UIButton), typeof(BoxCollider));
		Make(m, "OneLevel", typeof(UIButton), typeof(BoxCollider));
	}

	[Fact]
	public void NextLevelCosts300AndTheRestCostByLastLevel()
	{
		// 1700 = 300 for the next level + 1400 for all the rest after it.
		Seed(1700);
		LevelTab();
		Textures("LevelIcons/2", "LevelIcons/3");
		Open();
		Tabs.FunctionLevel();
		Host.Step();
		// With LastLevel 1, the next level for sale is 2, shown by its icon.
		Assert.Equal("LevelIcons/2", Shown("LevelOneDisplay/OneLevel"));
		Buy.PurchaseLevels();
		AssertCoins(1400);
		Assert.Equal((1, 2), (PlayerPrefs.GetInt("Level2"), PlayerPrefs.GetInt("LastLevel")));
		Assert.Equal("LevelIcons/3", Shown("LevelOneDisplay/OneLevel"));
		Assert.Equal("PURCHASE SUCCESSFUL", Popup);
		Script<StoreLevelsMenu>("Menu/Level").AllLevelsFunction();
		// With LastLevel now 2, the bundle costs 1400, which is the whole remaining balance.
		Assert.Equal("1400", Text("LevelAllDisplay/Price"));
		// Lock2 is gone because level 2 is owned, and locks 3 to 7 remain.
		Assert.Equal(new[] { false, true, true, true, true, true }, Enumerable.Range(2, 6).Select(i => GameObject.Find("LevelAllDisplay/Lock" + i) != null));
		Buy.PurchaseLevels();
		AssertCoins(0);
		// Every level key and AllLevels are set, and LastLevel jumps to 7.
		Assert.Equal(new[] { 1, 1, 1, 1, 1, 1, 1, 1, 7 }, new[] { "Level2", "Level3", "Level4", "Level5", "Level6", "Level7", "AllLevels", "Level1", "LastLevel" }.Select(PlayerPrefs.GetInt));
		Assert.NotNull(GameObject.Find("LevelDisplay/LevelCompleteDisplay"));
		Assert.Null(GameObject.Find("LevelDisplay/LevelAllDisplay"));
	}

	// The bundle of the remaining levels: 1600/1400/1100/850/550/300 for LastLevel 1..6; one coin short buys nothing.
	[Fact]
	public void AllRemainingLevelsPriceFollowsLastLevel()
	{
		Seed(0);
		LevelTab();
		int[] prices = { 1600, 1400, 1100, 850, 550, 300 };
		for (int last = 1; last <= 6; last++)
		{
			// For example, last = 3 gives a price of 1100. 1099 buys nothing, while 1100 sets
			// LastLevel to 7 and leaves 0 coins.
			int price = prices[last - 1];
			PlayerPrefs.SetInt("LastLevel", last);
			foreach (long coins in new long[] { price - 1, price })
			{
				SetCoins(coins);
				Open();
				Tabs.FunctionLevel();
				Host.Step();
				Script<StoreLevelsMenu>("Menu/Level").AllLevelsFunction();
				Assert.Equal(price.ToString(), Text("LevelAllDisplay/Price"));
				Buy.PurchaseLevels();
				Assert.Equal(coins == price ? 7 : last, PlayerPrefs.GetInt("LastLevel"));
				AssertCoins(coins == price ? 0 : coins);
				// Closed each time, so the next Open builds a fresh panel from the new balance and
				// LastLevel.
				Close();
			}
		}
	}

	// ---- aircraft decals: flag, stars, stripes, lightning ----
	[Fact]
	public void DecalsCost50EachAndBuyAllByOwnedCount()
	{
		// 350 is spent exactly: 50 for the second flag, 75 for the other flags, 125 for all stars,
		// 50 for a stripe and 50 for a lightning.
		Seed(350);
		AddOnsTab();
		Open();
		Tabs.FunctionAirCraft();
		Host.Step();
		var menu = Script<StoreAirCraftMenu>("Menu/AirCraft");
		var pick = Script<StoreAirCraftDisplay>("AirCraftAddOnsDisplay/AirCraftDisplay");
		const string flag = "AirCraftDisplay/Flag/";
		Assert.Equal("usa_flag_of", Sprite(flag + "Button1"));	// StoreFlagStatus: nothing equipped, the first flag is picked
		// Buy-all costs 125 with none owned and 75 with one owned, below the 150 and 100 of single
		// buys.
		Assert.Equal("125", Text(flag + "BuyAllButton"));
		pick.SubMenuTwo();
		Assert.Equal("buy_button_on", Sprite(flag + "BuyButton"));
		Buy.BuyFirstAddOn();
		AssertCoins(300);
		// FlagNumber counts the flags owned, and CurrentFlagId is the flag now worn.
		Assert.Equal((1, 2, 1), (PlayerPrefs.GetInt("Flag2"), StoreCurrentStatus.CurrentFlagId, PlayerPrefs.GetInt("FlagNumber")));
		Assert.Equal("uebn", Sprite(flag + "BuyButton"));
		Assert.Equal(new[] { false, true, false }, new[] { 1, 2, 3 }.Select(i => Bought(flag + "Price" + i)));
		Assert.Equal("75", Text(flag + "BuyAllButton"));
		Buy.PurchaseAllAddOns();
		AssertCoins(225);
		Assert.Equal(new[] { 1, 1, 1, 1 }, new[] { "Flag1", "Flag2", "Flag3", "AllFlags" }.Select(PlayerPrefs.GetInt));
		Assert.Null(GameObject.Find(flag + "BuyAllButton"));
		// With all three owned, buy-all is removed and the single buy button moves to x = -220.
		Assert.Equal(-220f, GameObject.Find(flag + "BuyButton").transform.localPosition.x);
		pick.SubMenuOne();
		Buy.BuyFirstAddOn();	// owned: equip, free
		Assert.Equal(1, StoreCurrentStatus.CurrentFlagId);
		Buy.BuyFirstAddOn();	// equipped: unequip
		Assert.Equal(0, StoreCurrentStatus.CurrentFlagId);
		AssertCoins(225);

		menu.StarsButtonFunction();
		Host.Step();
		// Switching to stars removes the flag decal's objects.
		Assert.Null(GameObject.Find(flag + "Button1"));
		Assert.Equal("star1_off", Sprite("AirCraftDisplay/Star/Button1"));
		Assert.Equal("125", Text("AirCraftDisplay/Star/BuyAllButton"));
		Buy.PurchaseAllAddOns();
		AssertCoins(100);
		Assert.Equal(new[] { 1, 1, 1, 1 }, new[] { "Star1", "Star2", "Star3", "AllStars" }.Select(PlayerPrefs.GetInt));

		menu.StripesButtonFunction();
		Host.Step();
		pick.SubMenuOne();
		Buy.BuyFirstAddOn();
		AssertCoins(50);
		// The stripe tab's first item is stored under Lightning1 and CurrentLightningId, the same
		// keys the lightning tab uses.
		Assert.Equal((1, 1), (PlayerPrefs.GetInt("Lightning1"), StoreCurrentStatus.CurrentLightningId));

		menu.LightningButtonFunction();
		Host.Step();
		Assert.Equal("lightning1_off", Sprite("AirCraftDisplay/Lightning/Button1"));
		pick.SubMenuThree();
		Buy.BuyFirstAddOn();	// lightning 3 is Lightning6 and takes the stripe's slot
		AssertCoins(0);
		Assert.Equal((1, 6, 1), (PlayerPrefs.GetInt("Lightning6"), StoreCurrentStatus.CurrentLightningId, PlayerPrefs.GetInt("ThunderNumber")));
		pick.SubMenuTwo();
		Buy.BuyFirstAddOn();
		Assert.Equal("INSUFFICIENT COINS", Popup);
		Assert.Equal(0, PlayerPrefs.GetInt("Lightning5"));
		Close();
		// Close writes the worn ids: no flag, since it was taken off, no star, since buy-all does
		// not equip one, and lightning 6.
		Assert.Equal((0, 0, 6), (PlayerPrefs.GetInt("CurrentFlag"), PlayerPrefs.GetInt("CurrentStar"), PlayerPrefs.GetInt("CurrentLightning")));
	}

	// ---- jet colours ----
	[Fact]
	public void JetColoursCost50AndBuyAllFallsWithTheOwnedCount()
	{
		Seed(350);
		AddOnsTab();
		Open();
		Tabs.FunctionAirCraft();
		Host.Step();
		Script<StoreAirCraftMenu>("Menu/AirCraft").JetColorButtonFunction();
		Host.Step();
		var jet = Script<StoreJetColorDisplay>("AirCraftAddOnsDisplay/JetColorsDisplay");
		Assert.Null(GameObject.Find("JetColorsDisplay/BuyButton"));	// the default jet is free
		// Buy-all prices with 0 to 4 colours owned, then the price after the fifth single buy,
		// which is 100 with five owned. Each single buy costs 50.
		string[] buyAll = { "275", "250", "225", "175", "125", "100" };
		for (int c = 1; c <= 5; c++)
		{
			Click(jet, "ColorSelection" + c);
			Assert.Equal(buyAll[c - 1], Text("JetColorsDisplay/BuyAllButton"));
			Buy.PurchaseOneColor();
			// For example, c = 3 gives 350 - 150 = 200.
			AssertCoins(350 - 50 * c);
			// A single buy equips the colour and counts it in JetColorNumber.
			Assert.Equal((1, c, c), (PlayerPrefs.GetInt("JetColor" + c), StoreCurrentStatus.CurrentJetColorId, PlayerPrefs.GetInt("JetColorNumber")));
			Assert.True(Bought("JetColorsDisplay/Price"));
			Assert.Equal(buyAll[c], Text("JetColorsDisplay/BuyAllButton"));
		}
		// The last two colours and AllJetColors cost 100, leaving 0.
		Buy.PurchaseAllAddOns();
		AssertCoins(0);
		Assert.Equal(new[] { 1, 1, 1 }, new[] { "JetColor6", "JetColor7", "AllJetColors" }.Select(PlayerPrefs.GetInt));
		Assert.Null(GameObject.Find("JetColorsDisplay/BuyAllButton"));
		jet.ColorSelection7();
		Assert.Equal("ebn", Sprite("JetColorsDisplay/BuyButton"));
		Buy.PurchaseOneColor();	// owned: equip
		Assert.Equal((7, "uebn"), (StoreCurrentStatus.CurrentJetColorId, Sprite("JetColorsDisplay/BuyButton")));
		Buy.PurchaseOneColor();	// unequip: back to the default jet
		Assert.Equal(0, StoreCurrentStatus.CurrentJetColorId);
		AssertCoins(0);
	}

	// ---- pilot gear: helmets, goggles, hats ----
	[Fact]
	public void PilotGearCosts50AndBuyAll125Or75()
	{
		// 300 = 50 + 75 + 50 + 125.
		Seed(300);
		PilotTab();
		Open();
		Tabs.FunctionPilot();
		Host.Step();
		var menu = Script<StorePilotMenu>("Menu/Pilot");
		var pick = Script<StorePilotSubMenu>("Center/PilotDisplay");
		// The helmets tab opens first, with buy-all at 125 while none are owned.
		Assert.Equal("125", Text("PilotDisplay/BuyAllButton"));
		pick.SubMenuTwo();
		Buy.BuyOnePilot();
		AssertCoins(250);
		Assert.Equal((1, 2), (PlayerPrefs.GetInt("Helmet2"), StoreCurrentStatus.CurrentHelmetId));
		Assert.True(Bought("PilotDisplay/Price2"));
		Assert.Equal("75", Text("PilotDisplay/BuyAllButton"));
		Buy.BuyAllPilot();
		AssertCoins(175);
		Assert.Equal(new[] { 1, 1, 1 }, new[] { "Helmet1", "Helmet3", "AllHelmets" }.Select(PlayerPrefs.GetInt));
		Assert.Null(GameObject.Find("PilotDisplay/BuyAllButton"));

		menu.FunctonGoggle();
		pick.SubMenuOne();
		Buy.BuyOnePilot();
		AssertCoins(125);
		Assert.Equal((1, 1), (PlayerPrefs.GetInt("Goggle1"), StoreCurrentStatus.CurrentGoggleId));

		menu.FunctionHat();
		Assert.Equal("125", Text("PilotDisplay/BuyAllButton"));
		Buy.BuyAllPilot();
		AssertCoins(0);
		// Hats are stored as Helmet4 to Helmet6, with AllHats.
		Assert.Equal(new[] { 1, 1, 1, 1 }, new[] { "Helmet4", "Helmet5", "Helmet6", "AllHats" }.Select(PlayerPrefs.GetInt));
		pick.SubMenuThree();
		Buy.BuyOnePilot();	// owned: equip; a hat replaces the helmet
		// The third hat is id 6.
		Assert.Equal(6, StoreCurrentStatus.CurrentHelmetId);
		Buy.BuyOnePilot();	// unequip
		Assert.Equal(0, StoreCurrentStatus.CurrentHelmetId);
		pick.SubMenuTwo();
		Buy.BuyOnePilot();
		Close();
		// Goggle 1 stays worn, and the second hat (id 5), worn last, is what Close stores in
		// CurrentHelmet.
		Assert.Equal((5, 1), (PlayerPrefs.GetInt("CurrentHelmet"), PlayerPrefs.GetInt("CurrentGoggle")));
	}

	// Owning 2 of 3 retires buy-all (All*=1, button hidden, BUY moved to x=-220); the third item is still sold singly.
	[Fact]
	public void SecondSingleBuyRetiresBuyAllButTheLastStaysForSale()
	{
		// 150 covers three 50-coin helmets, so buying the third one singly empties the balance.
		Seed(150);
		PilotTab();
		Open();
		Tabs.FunctionPilot();
		Host.Step();
		var pick = Script<StorePilotSubMenu>("Center/PilotDisplay");
		pick.SubMenuOne();
		Buy.BuyOnePilot();
		Assert.NotNull(GameObject.Find("PilotDisplay/BuyAllButton"));
		pick.SubMenuThree();
		Buy.BuyOnePilot();
		// Owning two already sets AllHelmets, while HelmetNumber counts 2.
		Assert.Equal((1, 2), (PlayerPrefs.GetInt("AllHelmets"), PlayerPrefs.GetInt("HelmetNumber")));
		Assert.Null(GameObject.Find("PilotDisplay/BuyAllButton"));
		Assert.Equal(-220f, GameObject.Find("PilotDisplay/BuyButton").transform.localPosition.x);
		pick.SubMenuTwo();
		Assert.Equal("buy_button_on", Sprite("PilotDisplay/BuyButton"));
		Buy.BuyOnePilot();
		AssertCoins(0);
		// The third helmet, bought singly, brings HelmetNumber to 3.
		Assert.Equal((1, 3), (PlayerPrefs.GetInt("Helmet2"), PlayerPrefs.GetInt("HelmetNumber")));
	}

	// ---- the equipped look ----
	[Fact]
	public void PreviewShowsTheEquippedAndThePickedItems()
	{
		Seed(0);
		// Seed(0) sets the defaults, then these keys set what is worn, which the preview shows on
		// open.
		foreach (var (key, id) in new[] { ("CurrentPlayer", 2), ("CurrentJet", 3), ("CurrentFlag", 2), ("CurrentStar", 1), ("CurrentLightning", 5), ("CurrentGoggle", 2) })
			PlayerPrefs.SetInt(key, id);
		AddOnsTab();
		PilotTab();
		// Only these paths have textures. Any other load shows null, so a wrong path fails its
		// check.
		Textures("Character/YoungMan", "Jets/3B", "Flags/2", "Flags/3", "Stars/JetStar1", "Lightning/JetLightning2", "PilotAssets/Goggle2", "PilotAssets/helmet1_on");
		Open();
		Tabs.FunctionAirCraft();
		Host.Step();
		// The ids map to these asset names: character 2 is the young man, jet 3 is 3B, star 1 is
		// JetStar1 and lightning 5 is JetLightning2.
		Assert.Equal(new[] { "Character/YoungMan", "Jets/3B", "Flags/2", "Stars/JetStar1", "Lightning/JetLightning2" },
			new[] { "CharacterFace", "JetPlane", "Flag", "JetStars", "JetThunder" }.Select(p => Shown("Center/Prototype/" + p)));
		Script<StoreAirCraftDisplay>("AirCraftDisplay").SubMenuThree();	// picked, not bought
		Assert.Equal("Flags/3", Shown("Center/Prototype/Flag"));
		Tabs.FunctionPilot();
		Host.Step();
		// Switching tabs brings the preview back to the worn flag, 2.
		Assert.Equal("Flags/2", Shown("Center/Prototype/Flag"));
		Assert.Equal("PilotAssets/Goggle2", Shown("Center/Prototype/Goggles"));
		Assert.Equal(StorePosition.GogglePosition[2], GameObject.Find("Center/Prototype/Goggles").transform.localPosition);	// placed for the young man
		Assert.Equal("PilotAssets/helmet1_on", Shown("Center/Prototype/Helmet"));	// the first helmet is previewed
		// HelmetPosition is indexed by the character (2) and then by the helmet (1).
		Assert.Equal(StorePosition.HelmetPosition[2, 1], GameObject.Find("Center/Prototype/Helmet").transform.localPosition);
	}

	// The picks are statics that outlive the panel: each tab a reopened store shows must buy the item it shows as chosen.
	[Fact]
	public void ReopenedStoreBuysTheItemEachTabShowsAsChosen()
	{
		// 500 pays 50 for a turbo and 50 for each of two flags, leaving 350. The coin pack is not
		// paid in coins.
		Seed(500);
		CoinsTab();
		PowerUpsTab();
		AddOnsTab();
		Open();
		Host.Step();
		Script<StoreCoinsMenu>("Menu/Coins").Coin500();
		Close();
		Open();
		Host.Step();	// the 50 pack shows as chosen
		Buy.BuyCoins();
		// The product bought is the 50 pack, even though the 500 pack was picked before the store
		// closed.
		Assert.Equal("GoogleIAB.purchaseProduct coins.50", Host.Logs.Last(l => l.StartsWith("GoogleIAB.purchaseProduct")));

		Tabs.FunctionPowerUps();
		Host.Step();
		Script<StorePowerUpMenu>("Menu/PowerUps").TurboBoost2();
		Close();
		Open();
		Tabs.FunctionPowerUps();
		Host.Step();	// Turbo 3 s shows as chosen
		Buy.BuyFirst();
		// TB3 gains 1 and TB5 nothing, so the buy follows the choice shown rather than the earlier
		// pick.
		Assert.Equal((1, 0), (PlayerPrefs.GetInt("TB3"), PlayerPrefs.GetInt("TB5")));
		AssertCoins(450);

		Tabs.FunctionAirCraft();
		Host.Step();
		Script<StoreAirCraftDisplay>("AirCraftDisplay").SubMenuTwo();
		Buy.BuyFirstAddOn();	// flag 2 bought and worn
		Buy.BuyFirstAddOn();	// taken off
		Script<StoreAirCraftMenu>("Menu/AirCraft").StripesButtonFunction();
		Host.Step();
		Script<StoreAirCraftDisplay>("AirCraftDisplay").SubMenuThree();
		Close();
		Open();
		Tabs.FunctionAirCraft();
		Host.Step();	// no flag worn: flag 1 shows as chosen
		Buy.BuyFirstAddOn();
		// The buy after reopening buys flag 1. Flag 3, picked on the stripes tab before closing,
		// stays unowned.
		Assert.Equal(new[] { 1, 1, 0 }, new[] { "Flag1", "Flag2", "Flag3" }.Select(PlayerPrefs.GetInt));
		AssertCoins(350);
	}

	// ---- power-up counts, opened from the home panel ----
	[Fact]
	public void PowerUpPanelShowsTheFiveCounts()
	{
		string[] keys = { "TB3", "TB5", "SH3", "SH5", "QR" };
		// The counts are 1 to 5 in the order TB3, TB5, SH3, SH5, QR, so each label shows which key
		// it reads.
		for (int i = 0; i < 5; i++) PlayerPrefs.SetInt(keys[i], i + 1);
		// The PowerSelect on API is what the power-up panel looks up.
		Make("API", typeof(PowerSelect));
		var prefab = Prefab("PowerUpPanel", typeof(PowerUpPanelScript));
		var labels = Enumerable.Range(1, 5).Select(i => Make(prefab, "p" + i, typeof(UILabel)).GetComponent<UILabel>()).ToArray();
		var script = prefab.GetComponent<PowerUpPanelScript>();
		(script.p1, script.p2, script.p3, script.p4, script.p5) = (labels[0], labels[1], labels[2], labels[3], labels[4]);
		// PowerUps replaces the home panel with the power-up panel.
		Make("HomeScreenUI/Camera/HomePanel", typeof(homeScreenScript)).GetComponent<homeScreenScript>().PowerUps();
		Host.Step();
		var panel = GameObject.Find("HomeScreenUI/Camera/PowerUpPanel(Clone)");
		Assert.Null(GameObject.Find("HomeScreenUI/Camera/HomePanel"));
		Assert.Equal(new[] { "1", "2", "3", "4", "5" }, Enumerable.Range(1, 5).Select(i => Text("PowerUpPanel(Clone)/p" + i)));
		// close destroys the panel and brings the home panel back.
		panel.GetComponent<PowerUpPanelScript>().close();
		Host.Step();
		Assert.Null(GameObject.Find("PowerUpPanel(Clone)"));
		Assert.NotNull(GameObject.Find("HomeScreenUI/Camera/HomePanel"));
	}
}
