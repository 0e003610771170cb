/*
 * Runs every coin-priced purchase and equip toggle on the store screens, and starts real-money
 * coin-pack purchases. Each public entry point reads a selection flag from StoreDetails, checks
 * ownership in StoreDataControl, and then takes one of three paths: charge and unlock, equip for
 * free, or unequip. Ownership arrays, counts and the balance live in StoreDataControl, and
 * equipped ids live in StoreCurrentStatus. Both are shared static state, so other screens see each
 * change at once. A successful buy deducts coins, refreshes the coin label, saves the balance,
 * saves ownership, equips the item and updates the buy-all state. Only then are the price slots
 * refreshed and a popup shown.
 */
using UnityEngine;

/// <summary>
/// Store purchase handler. Coin items are checked against StoreDataControl.Coins, paid for, saved
/// to PlayerPrefs and then reflected in the NGUI buttons. Coin packs go through Google IAB instead.
/// </summary>
public class StoreAssetsPurchase : MonoBehaviour {

	/// <summary>
	/// Used only by BuyOnePilot, which asks it for a head-item position from the current character
	/// id, the pilot category and the item number. Each component gets its own instance.
	/// </summary>
	private StorePosition Pos = new StorePosition ();
	// Use this for initialization
	void Awake()
	{
		// Resets the time scale in case the game was paused before the store opened. The popups
		// are destroyed on a timer, and UI timing is tied to scaled time.
		Time.timeScale = 1f;
		string key = "your public key from the Android developer portal here";
		key = "YOUR_GOOGLE_PLAY_PUBLIC_KEY";
		// Awake runs before Start, so billing is set up before the inventory query below.
		GoogleIAB.init (key);
	}
	/// <summary>
	/// This SKU list is only used for the price query. BuyCoins names its SKUs separately, so a new
	/// coin pack has to be added in both places to be priced and sold.
	/// </summary>
	void Start ()
	{
		//Coin Purchase
		string[] skus = {"coins.50","coins.100","coins.300","coins.500","coins.1000","coins.2000"}; // an array of skus, needed to get the prices
		// Only asks for product details. No method in this class reads the query result, so prices
		// shown elsewhere depend on whatever handles that result.
		GoogleIAB.queryInventory(skus);
	}
	// Update is called once per frame
	void Update () {
		
	}

	/// <summary>
	/// With count == 0 this logs the single key. With count &gt; 0 it logs key1..key(count) instead, so
	/// ("Level",7) logs Level1 through Level7. It only reads and logs; nothing is changed.
	/// </summary>
	void DisplayChangedValue(string keyValue,int count)
	{
		// A count of exactly 0 selects the single-key form. A negative count skips the loop body
		// and logs nothing.
		if(count == 0)
			Debug.Log("The Value of "+keyValue+" is "+PlayerPrefs.GetInt(keyValue));
		else
		{
			for(int j = 0;j<count;j++)
			{
				// The index is added to the key with no separator, so ("Helmet",3) reads
				// Helmet1..Helmet3. Keys never written read back as 0 with this overload of
				// GetInt.
				Debug.Log("The Value of "+keyValue+(j+1)+" is "+PlayerPrefs.GetInt(keyValue+(j+1)));
			}
		}
	}

	/// <summary>
	/// GameObject.Find returns null for a missing or inactive object, and SetActive would then
	/// throw. The named object must be active in the scene.
	/// </summary>
	void DisableBuyButton(string button)
	{
		// A path containing a slash is matched against the hierarchy from the named parent down,
		// so the parent name must match too.
		GameObject ButtonObject = GameObject.Find (button);
		// Once the object is inactive, a later Find with the same path returns null. Calling this
		// a second time for the same object would then throw.
		ButtonObject.SetActive (false);
	}

	/// <summary>
	/// Swaps every sprite of the button between two fixed sets. Mode 1 is used right after an item
	/// is equipped. Mode 2 is used when it is unequipped or after a buy-all. Any other value leaves
	/// the button unchanged.
	/// </summary>
	void Equiped_Unequiped(string button,int mode)
	{

		// Find must succeed and the button must carry both a child UISprite and a UIImageButton,
		// or the calls below throw.
		GameObject ButtonObject = GameObject.Find (button);

		// The mode only chooses which of two hard-coded sprite sets is applied. The equip state
		// itself is tracked in StoreCurrentStatus by the callers, not read from the button.
		switch(mode) 
		{
		case 1:
			// GetComponentInChildren checks the object itself before its children, so the first
			// UISprite found is the one changed. These sprite names must exist in the button's
			// atlas.
			ButtonObject.GetComponentInChildren<UISprite>().spriteName="uebn";
		     // spriteName changes what is drawn right now. The four state sprites decide what the
		     // button swaps to on later hover, press or disable, so both are set to keep the look
		     // stable.
		     ButtonObject.GetComponent<UIImageButton>().pressedSprite= "uebp";
		     ButtonObject.GetComponent<UIImageButton>().disabledSprite="uebn";
			ButtonObject.GetComponent<UIImageButton>().normalSprite= "uebn";
			ButtonObject.GetComponent<UIImageButton>().hoverSprite= "uebn";
			break;
		case 2:
			// The mode 2 set mirrors mode 1 field for field. Only the sprite names differ, so a
			// new state sprite must be added to both sets.
			ButtonObject.GetComponentInChildren<UISprite>().spriteName= "ebn";
			ButtonObject.GetComponent<UIImageButton>().pressedSprite = "ebp";
			ButtonObject.GetComponent<UIImageButton>().disabledSprite = "ebn";
			ButtonObject.GetComponent<UIImageButton>().normalSprite = "ebn";
			ButtonObject.GetComponent<UIImageButton>().hoverSprite = "ebn";
			break;
		default:
			break;
		}


	}

	/// <summary>
	/// Buys or toggles the character shown. Character id 1 is the fallback. StoreDataPlayer is
	/// indexed by id minus one, so character 2 is [1] with key "Player2".
	/// </summary>
	public void PurchaseCharacter()
	{
		// Only ids 2 and 3 have a branch. Any other value, including the fallback id 1, does
		// nothing and shows no popup.
		switch(StoreDetails.DislayFlagCharacter) 
		{
			case 2:

				// Owned means exactly 1 at index id minus one. A stored 0 or any other value leads
				// to the purchase branch.
				if(StoreDataControl.StoreDataPlayer[1]!=1)
				{
					// The balance check comes before the subtraction, so Coins does not go below
					// zero on this path.
					if(StoreDataControl.Coins >= 150)
					{
						// Every coin purchase repeats the same three steps: deduct, refresh the
						// label, save the encrypted balance. Keep all three together so the
						// display, memory and storage agree.
						StoreDataControl.Coins -= 150;
						// RemainingCoin must carry a UILabel in itself or its children. Otherwise
						// this throws after the coins are already deducted in memory but before
						// they are saved.
						StoreDetails.RemainingCoin.GetComponentInChildren<UILabel>().text = StoreDataControl.Coins.ToString();
						// The balance is saved as an encrypted string under "Coins", not with
						// SetInt. Whatever reads it back must decrypt it with the same handler.
						PlayerPrefs.SetString("Coins",EncryptionHandler64.Encrypt(StoreDataControl.Coins.ToString()));
											Debug.Log("Young Man Purchase Function Called");
											// The in-memory flag is set first, so later checks in
											// this session see the character as owned even if the
											// PlayerPrefs write below is not flushed yet.
											StoreDataControl.StoreDataPlayer[1]=1;
											// The key suffix equals the character id, not the
											// array index: id 2 uses "Player2" and index 1.
											PlayerPrefs.SetInt("Player2",1);
											// Reads the value back from PlayerPrefs right after
											// writing it, which confirms in the log that the key
											// name matches what was saved.
											DisplayChangedValue("Player2",0);
							    // Buying a character also equips it. There is no separate equip
							    // step after a purchase.
							    StoreCurrentStatus.CurrentCharacterId = 2;		
									Equiped_Unequiped("CharacterDisplay/BuyButton",1);
								// After purchase the price object is hidden for good. Only the
								// equip state of the buy button changes afterwards.
								DisableBuyButton("CharacterDisplay/Price");
								// The popup comes last, after all state is written. If the popup
								// lookup throws, the purchase is still saved.
								popupSuccess();
					}
					else
					{
						// On failure nothing is changed. Coins, ownership and the equipped id keep
						// their values.
						popupFail();
						Debug.Log("Purchased failed due to insufficient coins..");
					}
				}
				else if(StoreCurrentStatus.CurrentCharacterId!=2)
				{
					// An owned but unequipped character is equipped for free. No coins move and no
					// popup is shown.
					StoreCurrentStatus.CurrentCharacterId = 2;
						Equiped_Unequiped("CharacterDisplay/BuyButton",1);
				}
			 else
			 {
				// A second press on the equipped character unequips it by returning to id 1, not
				// to 0.
				StoreCurrentStatus.CurrentCharacterId = 1;
						Equiped_Unequiped("CharacterDisplay/BuyButton",2);
			 }
				// Each character case ends here, so the three branches are exclusive: buy, equip
				// or unequip.
				break;

		// Same flow as character 2, shifted by one: id 3, array index 2, key "Player3", and the
		// same price of 150.
		case 3:

					// Index 2 is id 3 minus one, following the same mapping as the case above.
					if(StoreDataControl.StoreDataPlayer[2]!=1)
					{
						if(StoreDataControl.Coins >= 150)
						{
							StoreDataControl.Coins -= 150;
							StoreDetails.RemainingCoin.GetComponentInChildren<UILabel>().text = StoreDataControl.Coins.ToString();
							PlayerPrefs.SetString("Coins",EncryptionHandler64.Encrypt(StoreDataControl.Coins.ToString()));
											Debug.Log("Young Girl Purchase Function Called");
											StoreDataControl.StoreDataPlayer[2]=1;
											PlayerPrefs.SetInt("Player3",1);
											DisplayChangedValue("Player3",0);
								   StoreCurrentStatus.CurrentCharacterId = 3;		
									Equiped_Unequiped("CharacterDisplay/BuyButton",1);
								// The same shared "CharacterDisplay/Price" object is hidden for
								// either character, since DisableBuyButton looks it up by path
								// each time.
								DisableBuyButton("CharacterDisplay/Price");
								popupSuccess();
						}
						else
						{
						popupFail();
							Debug.Log("Purchased failed due to insufficient coins..");
						}
					}
				    else if(StoreCurrentStatus.CurrentCharacterId!=3)
				    {
					// This branch also runs for an owned character that was never equipped, not
					// only after a purchase in this session.
					Debug.Log("This Player is already purchased");
					StoreCurrentStatus.CurrentCharacterId = 3;
						Equiped_Unequiped("CharacterDisplay/BuyButton",1);
				    }
							 else
							 {
				// Unequipping character 3 falls back to id 1, exactly as character 2 does.
				StoreCurrentStatus.CurrentCharacterId = 1;
								Equiped_Unequiped("CharacterDisplay/BuyButton",2);
						 }
				// Reached after any of the three branches. No popup is shown for equip or unequip.
				break;
			default:
				break;
			
		}

	}



	/// <summary>
	/// First tier of a power-up: one unit. DisplayFlagPowerUps selects the item: 1 TB3, 2 TB5, 3
	/// SH3, 4 SH5, 5 QR. Items 2 and 4 cost double (100 instead of 50).
	/// </summary>
	public void BuyFirst()
	{
		// Each power-up tier method switches on the same flag, so the item chosen on screen
		// decides which stored count is raised.
		switch(StoreDetails.DisplayFlagPowerUps) 
		{
		case 1:
			Debug.Log("First Buy Function for Turbo Booster 1 called ");
			// A balance exactly equal to the price passes. 50 coins buy one unit and leave 0.
			if(StoreDataControl.Coins >= 50)
			{
				StoreDataControl.Coins-= 50;
				StoreDetails.RemainingCoin.GetComponentInChildren<UILabel>().text = StoreDataControl.Coins.ToString();
				PlayerPrefs.SetString("Coins",EncryptionHandler64.Encrypt(StoreDataControl.Coins.ToString()));
	
				// Power-ups are stackable counts, not owned flags. Buying again always adds; there
				// is no owned check or upper limit.
				StoreDataControl.StoreDataTB3++;
				// The count is saved as a plain int, unlike the balance, which is stored
				// encrypted.
				PlayerPrefs.SetInt ("TB3", StoreDataControl.StoreDataTB3);
				// Logs the saved count. For example, buying with TB3 at 4 logs 5.
				DisplayChangedValue("TB3",0);
                // Only this case adds a success log line. The other cases rely on the popup.
                Debug.Log("Successfully Purchased...");	
				popupSuccess();
			}
			else
			{
				popupFail();
                Debug.Log("Purchased failed due to insufficient coins..");
			}
			break;
		case 2:
			Debug.Log("First Buy Function for Turbo Booster 2 called ");
			// Items 2 and 4 have the higher threshold. With 99 coins this case fails while case 1
			// would succeed.
			if(StoreDataControl.Coins >= 100)
			{
				StoreDataControl.Coins-= 100;
				StoreDetails.RemainingCoin.GetComponentInChildren<UILabel>().text = StoreDataControl.Coins.ToString();
				PlayerPrefs.SetString("Coins",EncryptionHandler64.Encrypt(StoreDataControl.Coins.ToString()));
				
				// Adds one unit to TB5 only. TB3 is a separate count with its own key.
				StoreDataControl.StoreDataTB5++;
				PlayerPrefs.SetInt ("TB5", StoreDataControl.StoreDataTB5);
				DisplayChangedValue("TB5",0);
				popupSuccess();
			}
			else
			{
				popupFail();
                Debug.Log("Purchased failed due to insufficient coins..");
			}
			break;
		case 3:
			Debug.Log("First Buy Function for Shield 1 called ");
			if(StoreDataControl.Coins >= 50)
			{
				StoreDataControl.Coins-= 50;
				StoreDetails.RemainingCoin.GetComponentInChildren<UILabel>().text = StoreDataControl.Coins.ToString();
				PlayerPrefs.SetString("Coins",EncryptionHandler64.Encrypt(StoreDataControl.Coins.ToString()));
				
				// Shield items mirror the turbo ones: SH3 at the lower price, SH5 at the higher
				// one.
				StoreDataControl.StoreDataSH3++;
				PlayerPrefs.SetInt ("SH3", StoreDataControl.StoreDataSH3);
				DisplayChangedValue("SH3",0);
				popupSuccess();
			}
			else
			{
				popupFail();
                Debug.Log("Purchased failed due to insufficient coins..");
			}
			break;
		case 4:
			Debug.Log("First Buy Function for Shield 2 called ");
			if(StoreDataControl.Coins >= 100)
			{
				StoreDataControl.Coins-= 100;
				StoreDetails.RemainingCoin.GetComponentInChildren<UILabel>().text = StoreDataControl.Coins.ToString();
				PlayerPrefs.SetString("Coins",EncryptionHandler64.Encrypt(StoreDataControl.Coins.ToString()));
				
				StoreDataControl.StoreDataSH5++;
				PlayerPrefs.SetInt ("SH5", StoreDataControl.StoreDataSH5);
				DisplayChangedValue("SH5",0);
				popupSuccess();
			}
			else
			{
				popupFail();
                Debug.Log("Purchased failed due to insufficient coins..");
			}
			break;
		case 5:
			Debug.Log("First Buy Function for QuickRepair called ");
			if(StoreDataControl.Coins >= 50)
			{
				StoreDataControl.Coins-= 50;
				StoreDetails.RemainingCoin.GetComponentInChildren<UILabel>().text = StoreDataControl.Coins.ToString();
				PlayerPrefs.SetString("Coins",EncryptionHandler64.Encrypt(StoreDataControl.Coins.ToString()));
				
				// QR follows the single-price tier of items 1 and 3.
				StoreDataControl.StoreDataQR++;
				PlayerPrefs.SetInt ("QR", StoreDataControl.StoreDataQR);
				DisplayChangedValue("QR",0);
				popupSuccess();
			}
			else
			{
				popupFail();
                Debug.Log("Purchased failed due to insufficient coins..");
			}
			break;
		default:
            // An unexpected flag value charges nothing and shows no popup, so the player sees no
            // response.
            Debug.Log("Unnecessarily BuyFirst function Called ");
			
			break;
		}

	}


	/// <summary>
	/// Second tier: three units for 125, or 250 for the double-priced items. Per unit that is about
	/// 41.7 coins against 50 for a single buy.
	/// </summary>
	public void BuySecond()
	{
		// Worked example: with 300 coins and TB3 at 2, case 1 leaves 175 coins and TB3 at 5.
		switch(StoreDetails.DisplayFlagPowerUps) 
		{
		case 1:
			Debug.Log("Second Buy Function for Turbo Booster 1 called ");
			// The whole tier price must be covered. There is no partial purchase of fewer units.
			if(StoreDataControl.Coins >= 125)
			{
				StoreDataControl.Coins-= 125;
				StoreDetails.RemainingCoin.GetComponentInChildren<UILabel>().text = StoreDataControl.Coins.ToString();
				PlayerPrefs.SetString("Coins",EncryptionHandler64.Encrypt(StoreDataControl.Coins.ToString()));
				
				// Adds three in one step, so the saved count grows by three with a single
				// PlayerPrefs write.
				StoreDataControl.StoreDataTB3 = StoreDataControl.StoreDataTB3 + 3;
				PlayerPrefs.SetInt ("TB3", StoreDataControl.StoreDataTB3);
				DisplayChangedValue("TB3",0);
				popupSuccess();
			}
			else
			{
				popupFail();
                Debug.Log("Purchased failed due to insufficient coins..");
			}
			break;
		case 2:
			Debug.Log("Second Buy Function for Turbo Booster 2 called ");
			// With exactly 250 coins this passes and leaves the balance at 0.
			if(StoreDataControl.Coins >= 250)
			{
				StoreDataControl.Coins -=250 ;
				StoreDetails.RemainingCoin.GetComponentInChildren<UILabel>().text = StoreDataControl.Coins.ToString();
				PlayerPrefs.SetString("Coins",EncryptionHandler64.Encrypt(StoreDataControl.Coins.ToString()));
				
				// TB5 grows by three, the same quantity as the cheaper items in this tier.
				StoreDataControl.StoreDataTB5 = StoreDataControl.StoreDataTB5 + 3;
				PlayerPrefs.SetInt ("TB5", StoreDataControl.StoreDataTB5);
				DisplayChangedValue("TB5",0);
				popupSuccess();
			}
			else
			{
				popupFail();
                Debug.Log("Purchased failed due to insufficient coins..");
			}
			break;
		case 3:
			Debug.Log("Second Buy Function for Shield 1 called ");
			if(StoreDataControl.Coins >= 125)
			{
				StoreDataControl.Coins -= 125;
				StoreDetails.RemainingCoin.GetComponentInChildren<UILabel>().text = StoreDataControl.Coins.ToString();
				PlayerPrefs.SetString("Coins",EncryptionHandler64.Encrypt(StoreDataControl.Coins.ToString()));
				
				StoreDataControl.StoreDataSH3 = StoreDataControl.StoreDataSH3 + 3;
				PlayerPrefs.SetInt ("SH3", StoreDataControl.StoreDataSH3);
				DisplayChangedValue("SH3",0);
				popupSuccess();
			}
			else
			{
				popupFail();
                Debug.Log("Purchased failed due to insufficient coins..");
			}
			break;
		case 4:
			Debug.Log("Second Buy Function for Shield 2 called ");
			if(StoreDataControl.Coins >= 250)
			{
				StoreDataControl.Coins -= 250;
				StoreDetails.RemainingCoin.GetComponentInChildren<UILabel>().text = StoreDataControl.Coins.ToString();
				PlayerPrefs.SetString("Coins",EncryptionHandler64.Encrypt(StoreDataControl.Coins.ToString()));
				
				// SH5 follows TB5's higher price and quantity.
				StoreDataControl.StoreDataSH5 = StoreDataControl.StoreDataSH5 + 3;
				PlayerPrefs.SetInt ("SH5", StoreDataControl.StoreDataSH5);
				DisplayChangedValue("SH5",0);
				popupSuccess();
			}
			else
			{
				popupFail();
                Debug.Log("Purchased failed due to insufficient coins..");
			}
			break;
		case 5:
			Debug.Log("Second Buy Function for QuickRepair called ");
			if(StoreDataControl.Coins >= 125)
			{
				StoreDataControl.Coins-= 125;
				StoreDetails.RemainingCoin.GetComponentInChildren<UILabel>().text = StoreDataControl.Coins.ToString();
				PlayerPrefs.SetString("Coins",EncryptionHandler64.Encrypt(StoreDataControl.Coins.ToString()));
				
				// QR receives the same three units as the other single-price items.
				StoreDataControl.StoreDataQR = StoreDataControl.StoreDataQR + 3;
				PlayerPrefs.SetInt ("QR", StoreDataControl.StoreDataQR);
				DisplayChangedValue("QR",0);
				popupSuccess();
			}
			else
			{
				popupFail();
                Debug.Log("Purchased failed due to insufficient coins..");
			}
			break;
		default:
            // As in BuyFirst, an unknown flag does nothing visible.
            Debug.Log("Unnecessarily BuySecond function Called ");
			
			break;
		}

	}

	/// <summary>
	/// Third tier: five units for 200, or 400 for the double-priced items. That is 40 coins per
	/// unit, the cheapest rate.
	/// </summary>
	public void BuyThird()
	{
		// Worked example: with 400 coins, case 2 leaves 0 coins and adds 5 to TB5, since the check
		// is greater-or-equal.
		switch(StoreDetails.DisplayFlagPowerUps) 
		{
		case 1:
			Debug.Log("Third Buy Function for Turbo Booster 1 called ");
			if(StoreDataControl.Coins >= 200)
			{
				StoreDataControl.Coins-= 200;
				StoreDetails.RemainingCoin.GetComponentInChildren<UILabel>().text = StoreDataControl.Coins.ToString();
				PlayerPrefs.SetString("Coins",EncryptionHandler64.Encrypt(StoreDataControl.Coins.ToString()));
				
				// Five units are added at once. Repeated buys keep stacking with no ceiling.
				StoreDataControl.StoreDataTB3 = StoreDataControl.StoreDataTB3 + 5;
				PlayerPrefs.SetInt ("TB3", StoreDataControl.StoreDataTB3);
				DisplayChangedValue("TB3",0);
				popupSuccess();
			}
			else
			{
				popupFail();
                Debug.Log("Purchased failed due to insufficient coins..");
			}
			break;
		case 2:
			Debug.Log("Third Buy Function for Turbo Booster 2 called ");
			if(StoreDataControl.Coins >= 400)
			{
				StoreDataControl.Coins-= 400;
				StoreDetails.RemainingCoin.GetComponentInChildren<UILabel>().text = StoreDataControl.Coins.ToString();
				PlayerPrefs.SetString("Coins",EncryptionHandler64.Encrypt(StoreDataControl.Coins.ToString()));
				
				// The higher-priced items get the same five units, so they cost 80 per unit in
				// this tier.
				StoreDataControl.StoreDataTB5 = StoreDataControl.StoreDataTB5 + 5;
				PlayerPrefs.SetInt ("TB5", StoreDataControl.StoreDataTB5);
				DisplayChangedValue("TB5",0);
				popupSuccess();
			}
			else
			{
				popupFail();
                Debug.Log("Purchased failed due to insufficient coins..");
			}
			break;
		case 3:
			Debug.Log("Third Buy Function for Shield 1 called ");
			if(StoreDataControl.Coins >= 200)
			{
				StoreDataControl.Coins-= 200;
				StoreDetails.RemainingCoin.GetComponentInChildren<UILabel>().text = StoreDataControl.Coins.ToString();
				PlayerPrefs.SetString("Coins",EncryptionHandler64.Encrypt(StoreDataControl.Coins.ToString()));
				
				StoreDataControl.StoreDataSH3 = StoreDataControl.StoreDataSH3 + 5;
				PlayerPrefs.SetInt ("SH3", StoreDataControl.StoreDataSH3);
				DisplayChangedValue("SH3",0);
				popupSuccess();
			}
			else
			{
				popupFail();
                Debug.Log("Purchased failed due to insufficient coins..");
			}
			break;
		case 4:
			Debug.Log("Third Buy Function for Shield 2 called ");
			if(StoreDataControl.Coins >= 400)
			{
				StoreDataControl.Coins-= 400;
				StoreDetails.RemainingCoin.GetComponentInChildren<UILabel>().text = StoreDataControl.Coins.ToString();
				PlayerPrefs.SetString("Coins",EncryptionHandler64.Encrypt(StoreDataControl.Coins.ToString()));
				
				StoreDataControl.StoreDataSH5 = StoreDataControl.StoreDataSH5 + 5;
				PlayerPrefs.SetInt ("SH5", StoreDataControl.StoreDataSH5);
				DisplayChangedValue("SH5",0);
				popupSuccess();
			}
			else
			{
				popupFail();
                Debug.Log("Purchased failed due to insufficient coins..");
			}
			break;
		case 5:
			Debug.Log("Third Buy Function for QuickRepair called ");
			if(StoreDataControl.Coins >= 200)
			{
				StoreDataControl.Coins-= 200;
				StoreDetails.RemainingCoin.GetComponentInChildren<UILabel>().text = StoreDataControl.Coins.ToString();
				PlayerPrefs.SetString("Coins",EncryptionHandler64.Encrypt(StoreDataControl.Coins.ToString()));
				
				// QR joins the five-unit rate at the lower price.
				StoreDataControl.StoreDataQR=StoreDataControl.StoreDataQR+ 5;
				PlayerPrefs.SetInt ("QR", StoreDataControl.StoreDataQR);
				DisplayChangedValue("QR",0);
				popupSuccess();
			}
			else
			{
				popupFail();
                Debug.Log("Purchased failed due to insufficient coins..");
			}
			break;
		default:
            // Unknown flags fall here, with no charge and no popup.
            Debug.Log("Unnecessarily BuyThird function Called ");
			
			break;
		}

	}

	/// <summary>
	/// Only starts the Google Play purchase. Coins are not credited here; the outcome arrives
	/// through the IAB callbacks.
	/// </summary>
	public void BuyCoins()
	{

		// DisplayFlagCoins 1 to 5 chooses the pack. Each case logs an analytics event, requests
		// the SKU and shows the wait popup, in that order.
		switch(StoreDetails.DisplayFlagCoins) 
		{
		case 1:
						// The analytics event is sent when the purchase starts, not when it
						// completes, so it counts attempts.
						FlurryAgent.Instance.logEvent("50Coins InnAppPurchase");
						// The SKU string must match a product in the store listing and in the
						// queried list, or the request cannot match a product.
						GoogleIAB.purchaseProduct("coins.50");
						// Unlike the other popups, this one is not destroyed on a timer. It stays
						// until other code removes it.
						popupWait();
              // This log only confirms that the request was sent, not that anything was bought.
              Debug.Log("Purchase function for Coin 50 Called..");
			break;
		case 2:
						FlurryAgent.Instance.logEvent("100Coins InnAppPurchase");
						// Same three steps as the 50 pack, with only the SKU and event name
						// changed.
						GoogleIAB.purchaseProduct("coins.100");
						popupWait();
              Debug.Log("Purchase function for Coin 100 Called..");
			break;
		case 3:
						FlurryAgent.Instance.logEvent("300Coins InnAppPurchase");
						GoogleIAB.purchaseProduct("coins.300");
						popupWait();
              Debug.Log("Purchase function for Coin 300 Called..");
			break;
		case 4:
						FlurryAgent.Instance.logEvent("500Coins InnAppPurchase");
						GoogleIAB.purchaseProduct("coins.500");
						popupWait();
              Debug.Log("Purchase function for Coin 500 Called..");
			break;
		case 5:
						FlurryAgent.Instance.logEvent("2000Coins InnAppPurchase");
				// Case 5 requests the "coins.2000" SKU, which must match what the completion
				// handler credits.
				GoogleIAB.purchaseProduct("coins.2000");
				popupWait();
                Debug.Log("Purchase function for Coin 1000 Called..");
			break;
		default:
            // With an unknown flag, no event is logged, no request is made and no wait popup
            // appears.
            Debug.Log("Unnecessarily BuyThird function Called ");
			
			break;
		}

	}

	/// <summary>
	/// Level store. Flag 1 unlocks only the next level in order, for 300. Flag 2 unlocks all
	/// remaining levels at a price set by how far the player has got.
	/// </summary>
	public void PurchaseLevels()
	{
		// DisplayFlagLevel 1 is the single next level and 2 is the bundle. Any other value does
		// nothing.
		switch(StoreDetails.DisplayFlagLevel) 
		{
		case 1:

			// The balance is checked before looking at LastLevel. With LastLevel 7 or above,
			// nothing happens and no popup is shown.
			if(StoreDataControl.Coins >= 300)
			{
					// LastLevel n unlocks level n+1. It is stored at StoreDataLevel[n] under key
					// "Level"+(n+1), and LastLevel becomes n+1. Example: LastLevel 2 unlocks
					// Level3 at index 2.
					switch(StoreDataControl.StoreDataLastLevel)
			{
			// Each inner case writes the same five things: balance, the new level key, LastLevel
			// in PlayerPrefs, the array entry, and LastLevel in memory.
			case 1:
								// The 300 price is already verified by the outer check, so this
								// subtraction cannot take Coins below zero.
								StoreDataControl.Coins -= 300;
								StoreDetails.RemainingCoin.GetComponentInChildren<UILabel>().text = StoreDataControl.Coins.ToString();
								PlayerPrefs.SetString("Coins",EncryptionHandler64.Encrypt(StoreDataControl.Coins.ToString()));
								
								// The key number is LastLevel plus one: here LastLevel 1 unlocks
								// "Level2".
								PlayerPrefs.SetInt("Level2",1);
								// LastLevel is saved before the in-memory copy is updated. Both
								// end up at 2.
								PlayerPrefs.SetInt ("LastLevel", 2);
								
								// Index 1 stores level 2, since the level array is indexed by
								// level number minus one.
								StoreDataControl.StoreDataLevel[1] = 1;
								StoreDataControl.StoreDataLastLevel = 2;
				// The icon moves on to the level after the one just bought, so the next single
				// purchase is previewed: buying level 2 shows icon 3.
				StoreLevelsMenu.Level.GetComponent<UITexture>().mainTexture = Resources.Load("LevelIcons/3") as Texture;		
								// Logged after the icon change, so a missing icon resource does
								// not stop the log.
								Debug.Log("2nd level purchase function Called");
								// A success popup appears only when an inner case matched. The
								// fall-through for LastLevel 7 shows nothing.
								popupSuccess();
				break;
			case 2:
								// Same step as case 1, one level further: LastLevel 2 unlocks
								// level 3 at index 2.
								StoreDataControl.Coins -= 300;
								StoreDetails.RemainingCoin.GetComponentInChildren<UILabel>().text = StoreDataControl.Coins.ToString();
								PlayerPrefs.SetString("Coins",EncryptionHandler64.Encrypt(StoreDataControl.Coins.ToString()));
								
								PlayerPrefs.SetInt("Level3",1);
								PlayerPrefs.SetInt ("LastLevel", 3);
								
								StoreDataControl.StoreDataLevel[2] = 1;
								StoreDataControl.StoreDataLastLevel = 3;
			 // Resources.Load returns null for a missing path, and the cast then clears the
			 // texture instead of throwing.
			 StoreLevelsMenu.Level.GetComponent<UITexture>().mainTexture = Resources.Load("LevelIcons/4") as Texture;		
								Debug.Log("3rd level purchase function Called");
								popupSuccess();
				break;
			case 3:
								// LastLevel 3 buys level 4 for the same flat 300.
								StoreDataControl.Coins -= 300;
								StoreDetails.RemainingCoin.GetComponentInChildren<UILabel>().text = StoreDataControl.Coins.ToString();
								PlayerPrefs.SetString("Coins",EncryptionHandler64.Encrypt(StoreDataControl.Coins.ToString()));
								
								PlayerPrefs.SetInt("Level4",1);
								PlayerPrefs.SetInt ("LastLevel", 4);
								StoreDataControl.StoreDataLevel[3] = 1;
								StoreDataControl.StoreDataLastLevel = 4;
			// The icon shown is always LastLevel plus two, here icon 5 after buying level 4.
			StoreLevelsMenu.Level.GetComponent<UITexture>().mainTexture = Resources.Load("LevelIcons/5") as Texture;		
								Debug.Log("4th level purchase function Called");
								popupSuccess();
				break;
			case 4:
								// LastLevel 4 unlocks level 5, writing index 4 and "Level5".
								StoreDataControl.Coins -= 300;
								StoreDetails.RemainingCoin.GetComponentInChildren<UILabel>().text = StoreDataControl.Coins.ToString();
								PlayerPrefs.SetString("Coins",EncryptionHandler64.Encrypt(StoreDataControl.Coins.ToString()));
								PlayerPrefs.SetInt("Level5",1);
								PlayerPrefs.SetInt ("LastLevel", 5);
								StoreDataControl.StoreDataLevel[4] = 1;
								StoreDataControl.StoreDataLastLevel = 5;
				StoreLevelsMenu.Level.GetComponent<UITexture>().mainTexture = Resources.Load("LevelIcons/6") as Texture;		
								Debug.Log("5th level purchase function Called");
								popupSuccess();
				break;
			case 5:
								// LastLevel 5 unlocks level 6, writing index 5 and "Level6".
								StoreDataControl.Coins -= 300;
								StoreDetails.RemainingCoin.GetComponentInChildren<UILabel>().text = StoreDataControl.Coins.ToString();
								PlayerPrefs.SetString("Coins",EncryptionHandler64.Encrypt(StoreDataControl.Coins.ToString()));
								PlayerPrefs.SetInt("Level6",1);
								PlayerPrefs.SetInt ("LastLevel", 6);
								StoreDataControl.StoreDataLevel[5] = 1;
								StoreDataControl.StoreDataLastLevel = 6;
			StoreLevelsMenu.Level.GetComponent<UITexture>().mainTexture = Resources.Load("LevelIcons/7") as Texture;		
								Debug.Log("6th level purchase function Called");
								popupSuccess();
				break;
			case 6:
								// The last single-level step: LastLevel 6 unlocks level 7 and
								// moves LastLevel to 7.
								StoreDataControl.Coins -= 300;
								StoreDetails.RemainingCoin.GetComponentInChildren<UILabel>().text = StoreDataControl.Coins.ToString();
								PlayerPrefs.SetString("Coins",EncryptionHandler64.Encrypt(StoreDataControl.Coins.ToString()));
								PlayerPrefs.SetInt("Level7",1);
								PlayerPrefs.SetInt ("LastLevel", 7);
								StoreDataControl.StoreDataLevel[6] = 1;
								StoreDataControl.StoreDataLastLevel = 7;
				// Level 7 is the last. Instead of another icon, the completed display is switched
				// on and the single-level offer is hidden.
				StoreLevelsMenu.LevelCompleteDisplayObject.SetActive(true);
				// Hiding the single-level offer stops further single purchases from the UI.
				// LastLevel 7 also makes the inner switch skip them.
				StoreLevelsMenu.LevelOneDisplayObject.SetActive(false);
								Debug.Log("7th level purchase function Called");
								popupSuccess();
				break;
			// Also taken for LastLevel 0 or below. Nothing is charged or shown in that case
			// either.
			default:
				break;
			}		
			}
			else
			{
				// The fail popup appears only when the balance is under 300, whatever LastLevel
				// is.
				popupFail();
                Debug.Log("Insufficient Coin");
			}
			break;
		// The bundle price falls as more levels are owned: LastLevel 1→1600, 2→1400, 3→1100,
		// 4→850, 5→550, 6→300. Example: at LastLevel 4, levels 5–7 cost 850 together.
		case 2:
				// The bundle price is chosen before the balance check, so each LastLevel case
				// needs its own threshold.
				switch(StoreDataControl.StoreDataLastLevel)
			{
			case 1:
				// Worked example: at LastLevel 1 with 1700 coins, AllLevels(1600) leaves 100.
				if(StoreDataControl.Coins >= 1600)
					{
						// AllLevels does not check the balance itself, so each case checks before
						// calling it.
						AllLevels(1600);
								// The popup follows AllLevels, so it appears only after every
								// level key and the display objects have changed.
								popupSuccess();
					}
					else
					{
						popupFail();
                        Debug.Log("Insufficient balance");
					}
				break;
			case 2:
					// At LastLevel 2 levels 3 to 7 remain, and the price drops to 1400.
					if(StoreDataControl.Coins >= 1400)
					{
						AllLevels(1400);
										popupSuccess();
					}
					else
					{
						popupFail();
                        Debug.Log("Insufficient balance");
					}
				break;
			case 3:
					if(StoreDataControl.Coins >= 1100)
					{
						AllLevels(1100);
										popupSuccess();
					}
					else
					{
						popupFail();
                        Debug.Log("Insufficient balance");
					}
				break;
			case 4:
					// At LastLevel 4 three levels remain, giving the 850 price.
					if(StoreDataControl.Coins >= 850)
					{
						AllLevels(850);
										popupSuccess();

					}
					else
					{
						popupFail();
                        Debug.Log("Insufficient balance");
					}
				break;
			case 5:
					if(StoreDataControl.Coins >= 550)
					{
						AllLevels(550);
										popupSuccess();
					}
					else
					{
						popupFail();
                        Debug.Log("Insufficient balance");
					}
				break;
			case 6:
					// At LastLevel 6 only level 7 remains. The bundle costs 300, the same as a
					// single level.
					if(StoreDataControl.Coins >= 300)
					{
						AllLevels(300);
										popupSuccess();
					}
					else
					{
						popupFail();
                        Debug.Log("Insufficient balance");
					}
				break;
			// LastLevel 7, set by either purchase path, lands here, so the bundle cannot be
			// charged twice.
			default:
				break;
			}
			break;
		// Any DisplayFlagLevel other than 1 or 2 ends here without a popup.
		default:
			break;
		}
	}

	/// <summary>
	/// Unlocks levels 2–7: array indices 1..6 and keys Level2..Level7. Index 0 and Level1 are not
	/// touched. The caller must already have checked the balance.
	/// </summary>
	void AllLevels(int Price)
	{
		Debug.Log("All Levels Purchase Function Called");
		// The price is taken as given. The bundle cases in PurchaseLevels have already compared it
		// to the balance.
		StoreDataControl.Coins -= Price;
		StoreDetails.RemainingCoin.GetComponentInChildren<UILabel>().text = StoreDataControl.Coins.ToString();
		PlayerPrefs.SetString("Coins",EncryptionHandler64.Encrypt(StoreDataControl.Coins.ToString()));
		// i runs 1..6 so the key is i+1: i=1 writes Level2, i=6 writes Level7.
		for(int i=1;i<7;i++)
		{
			// Levels already bought are written to 1 again. This has no effect beyond rewriting
			// the same value.
			PlayerPrefs.SetInt("Level"+(i+1),1);
			// The array index equals i, which is the level number minus one.
			StoreDataControl.StoreDataLevel[i]=1;
		}
		// Logs Level1 to Level7, so Level1 appears in the log even though this loop never writes
		// it.
		DisplayChangedValue("Level",7);
		// The bundle flag is stored separately from the per-level keys, so code reading either one
		// sees the bundle as bought.
		PlayerPrefs.SetInt("AllLevels",1);
		// LastLevel is set to 7, so a later single-level press falls through the inner switch and
		// does nothing.
		PlayerPrefs.SetInt("LastLevel",7);
		// The in-memory bundle flag and LastLevel are updated after their PlayerPrefs counterparts
		// and match them.
		StoreDataControl.StoreDataAllLevels = 1;
		StoreDataControl.StoreDataLastLevel = 7;
		// The completion display is shown just as after buying level 7 singly. Here the bundle
		// offer is hidden instead of the single one.
		StoreLevelsMenu.LevelCompleteDisplayObject.SetActive(true);
		StoreLevelsMenu.LevelAllDisplayObject.SetActive(false);
	}

	/// <summary>
	/// Updates the "buy all colours" price label to match the price that PurchaseAllAddOns will
	/// charge. Both tables must change together: 0 owned→275, 1→250, 2→225, 3→175, 4→125, 5→100.
	/// </summary>
	void SetColorBuyAllButton()
	{
		// activeInHierarchy is checked first because the button is hidden once everything is
		// owned.
		if(StoreJetColorDisplay.AllBuy.activeInHierarchy)
		{
			// Counts outside 0..5 leave the label as it was.
			switch(StoreDataControl.StoreDataNumberJetColors)
			{
			// The labels are literal strings and are not computed from a price variable. A price
			// change here must be mirrored in PurchaseAllAddOns.
			case 0:
				StoreJetColorDisplay.AllBuy.GetComponentInChildren<UILabel>().text = "275";
				break;
			case 1:
				StoreJetColorDisplay.AllBuy.GetComponentInChildren<UILabel>().text = "250";
				break;
			case 2:
				StoreJetColorDisplay.AllBuy.GetComponentInChildren<UILabel>().text = "225";
				break;
			case 3:
				// The step from 2 owned to 3 owned is 50, while the other steps are 25.
				StoreJetColorDisplay.AllBuy.GetComponentInChildren<UILabel>().text = "175";
				break;
			case 4:
				StoreJetColorDisplay.AllBuy.GetComponentInChildren<UILabel>().text = "125";
				break;
			case 5:
				// At 5 owned the last price is 100. Buying one more single colour hides the button
				// entirely.
				StoreJetColorDisplay.AllBuy.GetComponentInChildren<UILabel>().text = "100";
				break;
			}
		}
	}


	/// <summary>
	/// Same job for decorations. category uses the DisplayFlagAddOns numbering: 1 flags, 3 stars, 4
	/// stripes, 5 thunders. Colours (2) are handled by SetColorBuyAllButton.
	/// </summary>
	void SetAddOnsBuyAllButton(int category)
	{
		// AirBuyAllButton is shared by all decoration categories, so the label shows the price of
		// whichever category was passed last.
		if(StoreAirCraftMenu.AirBuyAllButton.activeInHierarchy)
		{
			// Only counts 0 and 1 set a price. At 2 owned the single-buy path hides the button in
			// the same call.
			if(category == 1)
			{
				// 0 owned→125 and 1 owned→75, matching the prices used in PurchaseAllAddOns.
				switch(StoreDataControl.StoreDataNumberFlags)
				{
				case 0:
					StoreAirCraftMenu.AirBuyAllButton.GetComponentInChildren<UILabel>().text = "125";
					break;
				case 1:
					StoreAirCraftMenu.AirBuyAllButton.GetComponentInChildren<UILabel>().text = "75";
					break;
				default:
					break;
				}
			}
			else if(category ==3)
			{
				// Stars use the same 125 and 75 steps as flags.
				switch(StoreDataControl.StoreDataNumberStars)
				{
				case 0:
					StoreAirCraftMenu.AirBuyAllButton.GetComponentInChildren<UILabel>().text = "125";
					break;
				case 1:
					StoreAirCraftMenu.AirBuyAllButton.GetComponentInChildren<UILabel>().text = "75";
					break;
				default:
					break;
				}
			}
			else if(category ==4)
			{
				// Stripes read StoreDataNumberStripes, which is kept apart from the thunder count
				// even though both share an ownership array.
				switch(StoreDataControl.StoreDataNumberStripes)
				{
				case 0:
					StoreAirCraftMenu.AirBuyAllButton.GetComponentInChildren<UILabel>().text = "125";
					break;
				case 1:
					StoreAirCraftMenu.AirBuyAllButton.GetComponentInChildren<UILabel>().text = "75";
					break;
				default:
					break;
				}
			}
			else if(category == 5)
			{
				// Thunders have their own count, so buying a stripe does not lower the thunder
				// price.
				switch(StoreDataControl.StoreDataNumberThunders)
				{
				case 0:
					StoreAirCraftMenu.AirBuyAllButton.GetComponentInChildren<UILabel>().text = "125";
					break;
				case 1:
					StoreAirCraftMenu.AirBuyAllButton.GetComponentInChildren<UILabel>().text = "75";
					break;
				default:
					break;
				}
			}
		}
	}


	/// <summary>
	/// Buys or toggles one jet colour. DisplayJetColor 1..7 maps to StoreDataJetColor[0..6], key
	/// JetColor1..7 and CurrentJetColorId 1..7. Id 0 means no colour equipped.
	/// </summary>
	public void PurchaseOneColor()
	{
		
		// Each case selects one array entry and one equip id. The flow is buy, equip or unequip,
		// the same as for characters.
		switch(StoreDetails.DisplayJetColor) 
		{
		case 1:
			// Owned flags use exactly 1. Any other stored value counts as not owned.
			if(StoreDataControl.StoreDataJetColor[0]!=1)
			{
				// Every colour costs 50, whatever it is.
				if(StoreDataControl.Coins >= 50)
				{
					// The same deduct, label and save steps as other coin purchases, so the label
					// always matches the saved balance.
					StoreDataControl.Coins -= 50;
					StoreDetails.RemainingCoin.GetComponentInChildren<UILabel>().text = StoreDataControl.Coins.ToString();
					PlayerPrefs.SetString("Coins",EncryptionHandler64.Encrypt(StoreDataControl.Coins.ToString()));
										Debug.Log("1. Green color purchase function called ");
										// The ownership flag is set before BuyColorStatus runs at
										// the end, which is why the shared price object switches
										// to its owned look.
										StoreDataControl.StoreDataJetColor[0]=1;
										// The key number is the display number, one above the
										// array index.
										PlayerPrefs.SetInt("JetColor1",1);
										DisplayChangedValue("JetColor1",0);
							// Buying equips at once, so the next press on this colour unequips it.
							StoreCurrentStatus.CurrentJetColorId = 1;
							// Switches the shared colour button to its equipped look.
							Equiped_Unequiped("JetColorsDisplay/BuyButton",1);
							// The count is raised before the label is refreshed so the label shows
							// the price for the new count.
							StoreDataControl.StoreDataNumberJetColors++;
								SetColorBuyAllButton();
							// The count is saved after SetColorBuyAllButton has already used the
							// new value.
							PlayerPrefs.SetInt ("JetColorNumber", StoreDataControl.StoreDataNumberJetColors);
							// Reaching a count of 6 marks all colours as owned and retires the
							// buy-all button.
							if(StoreDataControl.StoreDataNumberJetColors == 6)
							{
								// The All flag is set here, so PurchaseAllAddOns later reports the
								// colours as bought and charges nothing.
								StoreDataControl.StoreDataAllJetColors = 1;
								PlayerPrefs.SetInt ("AllJetColors", 1);
								// Deactivating AllBuy makes later SetColorBuyAllButton calls skip
								// their label update.
								StoreJetColorDisplay.AllBuy.SetActive(false);
								// With buy-all gone, the single Buy button moves to x = -185 to
								// take the freed space. y and z are kept.
								StoreJetColorDisplay.Buy.transform.localPosition = new Vector3(-185f,StoreJetColorDisplay.Buy.transform.localPosition.y,StoreJetColorDisplay.Buy.transform.localPosition.z);
							}
							popupSuccess();
							// Refreshes the shared price object for the colour just bought. The
							// argument is the array index (colour 1 → 0).
							BuyColorStatus(0);
				   }
						else
						{
						popupFail();
							Debug.Log("Purchased failed due to insufficient coins..");
						}
			} 
				else if(StoreCurrentStatus.CurrentJetColorId!=1)
				{
					// Equipping an owned colour costs nothing and shows no popup. BuyColorStatus
					// is not called on this path.
					StoreCurrentStatus.CurrentJetColorId = 1;
						Equiped_Unequiped("JetColorsDisplay/BuyButton",1);
					Debug.Log("CurrentJetColorId : 1");
				}
						 else
						 {
					// Pressing an owned colour that is already equipped unequips it (id 0) rather
					// than keeping it.
					StoreCurrentStatus.CurrentJetColorId = 0;
							Equiped_Unequiped("JetColorsDisplay/BuyButton",2);
					Debug.Log("CurrentJetColorId : 0");
						 }
			// Every colour case ends after one of its three branches.
			break;
		case 2:
			// This log runs on every press of colour 2, before ownership is checked.
			Debug.Log("Violet color purchase function called ");
			// Colour 2 is index 1, key "JetColor2" and id 2.
			if(StoreDataControl.StoreDataJetColor[1]!=1)
			{
				if(StoreDataControl.Coins >= 50)
				{
					StoreDataControl.Coins -= 50;
					StoreDetails.RemainingCoin.GetComponentInChildren<UILabel>().text = StoreDataControl.Coins.ToString();
					PlayerPrefs.SetString("Coins",EncryptionHandler64.Encrypt(StoreDataControl.Coins.ToString()));
										Debug.Log("1. Green color purchase function called ");
										StoreDataControl.StoreDataJetColor[1]=1;
										PlayerPrefs.SetInt("JetColor2",1);
										DisplayChangedValue("JetColor2",0);
							StoreCurrentStatus.CurrentJetColorId = 2;
							Equiped_Unequiped("JetColorsDisplay/BuyButton",1);
							StoreDataControl.StoreDataNumberJetColors++;
								SetColorBuyAllButton();
							PlayerPrefs.SetInt ("JetColorNumber", StoreDataControl.StoreDataNumberJetColors);
							if(StoreDataControl.StoreDataNumberJetColors == 6)
							{
								StoreDataControl.StoreDataAllJetColors = 1;
								PlayerPrefs.SetInt ("AllJetColors", 1);
								StoreJetColorDisplay.AllBuy.SetActive(false);
								StoreJetColorDisplay.Buy.transform.localPosition = new Vector3(-185f,StoreJetColorDisplay.Buy.transform.localPosition.y,StoreJetColorDisplay.Buy.transform.localPosition.z);
							}
							popupSuccess();
							// Index 1 matches the array entry just set to owned.
							BuyColorStatus(1);
				   }
						else
						{
						popupFail();
							Debug.Log("Purchased failed due to insufficient coins..");
						}
			} 
				else if(StoreCurrentStatus.CurrentJetColorId!=2)
				{
					StoreCurrentStatus.CurrentJetColorId = 2;
						Equiped_Unequiped("JetColorsDisplay/BuyButton",1);
					Debug.Log("CurrentJetColorId : 2");
				}
						 else
						 {
					StoreCurrentStatus.CurrentJetColorId = 0;
							Equiped_Unequiped("JetColorsDisplay/BuyButton",2);
					Debug.Log("CurrentJetColorId : 0");
						 }
			break;
		case 3:

			Debug.Log("Lightblue color purchase function called ");
			// Colour 3 uses index 2, key "JetColor3" and id 3.
			if(StoreDataControl.StoreDataJetColor[2]!=1)
			{
				if(StoreDataControl.Coins >= 50)
				{
					StoreDataControl.Coins -= 50;
					StoreDetails.RemainingCoin.GetComponentInChildren<UILabel>().text = StoreDataControl.Coins.ToString();
					PlayerPrefs.SetString("Coins",EncryptionHandler64.Encrypt(StoreDataControl.Coins.ToString()));
										Debug.Log("3. Lightblue color purchase function called ");
										StoreDataControl.StoreDataJetColor[2]=1;
										PlayerPrefs.SetInt("JetColor3",1);
										DisplayChangedValue("JetColor3",0);
							StoreCurrentStatus.CurrentJetColorId = 3;
							Equiped_Unequiped("JetColorsDisplay/BuyButton",1);
							StoreDataControl.StoreDataNumberJetColors++;
								SetColorBuyAllButton();
							PlayerPrefs.SetInt ("JetColorNumber", StoreDataControl.StoreDataNumberJetColors);
							if(StoreDataControl.StoreDataNumberJetColors == 6)
							{
								StoreDataControl.StoreDataAllJetColors = 1;
								PlayerPrefs.SetInt ("AllJetColors", 1);
								StoreJetColorDisplay.AllBuy.SetActive(false);
								StoreJetColorDisplay.Buy.transform.localPosition = new Vector3(-185f,StoreJetColorDisplay.Buy.transform.localPosition.y,StoreJetColorDisplay.Buy.transform.localPosition.z);
							}
							popupSuccess();
							BuyColorStatus(2);
				   }
						else
						{
						popupFail();
							Debug.Log("Purchased failed due to insufficient coins..");
						}
			} 
				else if(StoreCurrentStatus.CurrentJetColorId!=3)
				{
					StoreCurrentStatus.CurrentJetColorId = 3;
						Equiped_Unequiped("JetColorsDisplay/BuyButton",1);
					Debug.Log("CurrentJetColorId : 3");
				}
						 else
						 {
					StoreCurrentStatus.CurrentJetColorId = 0;
							Equiped_Unequiped("JetColorsDisplay/BuyButton",2);
					Debug.Log("CurrentJetColorId : 0");
						 }
			break;
		case 4:
			// Colour 4 uses index 3, key "JetColor4" and id 4.
			if(StoreDataControl.StoreDataJetColor[3]!=1)
			{
				if(StoreDataControl.Coins >= 50)
				{
					StoreDataControl.Coins -= 50;
					StoreDetails.RemainingCoin.GetComponentInChildren<UILabel>().text = StoreDataControl.Coins.ToString();
					PlayerPrefs.SetString("Coins",EncryptionHandler64.Encrypt(StoreDataControl.Coins.ToString()));
										Debug.Log("4. Orange color purchase function called ");
										StoreDataControl.StoreDataJetColor[3]=1;
										PlayerPrefs.SetInt("JetColor4",1);
										DisplayChangedValue("JetColor4",0);
							StoreCurrentStatus.CurrentJetColorId = 4;
							Equiped_Unequiped("JetColorsDisplay/BuyButton",1);
							StoreDataControl.StoreDataNumberJetColors++;
								SetColorBuyAllButton();
							PlayerPrefs.SetInt ("JetColorNumber", StoreDataControl.StoreDataNumberJetColors);
							if(StoreDataControl.StoreDataNumberJetColors == 6)
							{
								StoreDataControl.StoreDataAllJetColors = 1;
								PlayerPrefs.SetInt ("AllJetColors", 1);
								StoreJetColorDisplay.AllBuy.SetActive(false);
								StoreJetColorDisplay.Buy.transform.localPosition = new Vector3(-185f,StoreJetColorDisplay.Buy.transform.localPosition.y,StoreJetColorDisplay.Buy.transform.localPosition.z);
							}
							popupSuccess();
							// Passes index 3, not the colour number 4.
							BuyColorStatus(3);
				   }
						else
						{
						popupFail();
							Debug.Log("Purchased failed due to insufficient coins..");
						}
			} 
				else if(StoreCurrentStatus.CurrentJetColorId!=4)
				{
					StoreCurrentStatus.CurrentJetColorId = 4;
						Equiped_Unequiped("JetColorsDisplay/BuyButton",1);
					Debug.Log("CurrentJetColorId : 4");
				}
						 else
						 {
					StoreCurrentStatus.CurrentJetColorId = 0;
							Equiped_Unequiped("JetColorsDisplay/BuyButton",2);
					Debug.Log("CurrentJetColorId : 0");
						 }
			break;
		case 5:
			// Colour 5 uses index 4, key "JetColor5" and id 5.
			if(StoreDataControl.StoreDataJetColor[4]!=1)
			{
				if(StoreDataControl.Coins >= 50)
				{
					StoreDataControl.Coins -= 50;
					StoreDetails.RemainingCoin.GetComponentInChildren<UILabel>().text = StoreDataControl.Coins.ToString();
					PlayerPrefs.SetString("Coins",EncryptionHandler64.Encrypt(StoreDataControl.Coins.ToString()));
										Debug.Log("5. Pink color purchase function called ");
										StoreDataControl.StoreDataJetColor[4]=1;
										PlayerPrefs.SetInt("JetColor5",1);
										DisplayChangedValue("JetColor5",0);
							StoreCurrentStatus.CurrentJetColorId = 5;
							Equiped_Unequiped("JetColorsDisplay/BuyButton",1);
							StoreDataControl.StoreDataNumberJetColors++;
								SetColorBuyAllButton();
							PlayerPrefs.SetInt ("JetColorNumber", StoreDataControl.StoreDataNumberJetColors);
							if(StoreDataControl.StoreDataNumberJetColors == 6)
							{
								StoreDataControl.StoreDataAllJetColors = 1;
								PlayerPrefs.SetInt ("AllJetColors", 1);
								StoreJetColorDisplay.AllBuy.SetActive(false);
								StoreJetColorDisplay.Buy.transform.localPosition = new Vector3(-185f,StoreJetColorDisplay.Buy.transform.localPosition.y,StoreJetColorDisplay.Buy.transform.localPosition.z);
							}
							popupSuccess();
							BuyColorStatus(4);
				   }
						else
						{
						popupFail();
							Debug.Log("Purchased failed due to insufficient coins..");
						}
			} 
				else if(StoreCurrentStatus.CurrentJetColorId!=5)
				{
					StoreCurrentStatus.CurrentJetColorId = 5;
						Equiped_Unequiped("JetColorsDisplay/BuyButton",1);
					Debug.Log("CurrentJetColorId : 5");
				}
						 else
						 {
					StoreCurrentStatus.CurrentJetColorId = 0;
							Equiped_Unequiped("JetColorsDisplay/BuyButton",2);
					Debug.Log("CurrentJetColorId : 0");
						 }
			break;
		case 6:
			// Colour 6 uses index 5, key "JetColor6" and id 6.
			if(StoreDataControl.StoreDataJetColor[5]!=1)
			{
				if(StoreDataControl.Coins >= 50)
				{
					StoreDataControl.Coins -= 50;
					StoreDetails.RemainingCoin.GetComponentInChildren<UILabel>().text = StoreDataControl.Coins.ToString();
					PlayerPrefs.SetString("Coins",EncryptionHandler64.Encrypt(StoreDataControl.Coins.ToString()));
										Debug.Log("6. DeepGreen color purchase function called ");
										StoreDataControl.StoreDataJetColor[5]=1;
										PlayerPrefs.SetInt("JetColor6",1);
										DisplayChangedValue("JetColor6",0);
							StoreCurrentStatus.CurrentJetColorId = 6;
							Equiped_Unequiped("JetColorsDisplay/BuyButton",1);
							StoreDataControl.StoreDataNumberJetColors++;
								SetColorBuyAllButton();
							PlayerPrefs.SetInt ("JetColorNumber", StoreDataControl.StoreDataNumberJetColors);
							if(StoreDataControl.StoreDataNumberJetColors == 6)
							{
								StoreDataControl.StoreDataAllJetColors = 1;
								PlayerPrefs.SetInt ("AllJetColors", 1);
								StoreJetColorDisplay.AllBuy.SetActive(false);
								StoreJetColorDisplay.Buy.transform.localPosition = new Vector3(-185f,StoreJetColorDisplay.Buy.transform.localPosition.y,StoreJetColorDisplay.Buy.transform.localPosition.z);
							}
							popupSuccess();
							BuyColorStatus(5);
				   }
						else
						{
						popupFail();
							Debug.Log("Purchased failed due to insufficient coins..");
						}
			} 
				else if(StoreCurrentStatus.CurrentJetColorId!=6)
				{
					StoreCurrentStatus.CurrentJetColorId = 6;
						Equiped_Unequiped("JetColorsDisplay/BuyButton",1);
					Debug.Log("CurrentJetColorId : 6");
				}
						 else
						 {
					StoreCurrentStatus.CurrentJetColorId = 0;
							Equiped_Unequiped("JetColorsDisplay/BuyButton",2);
					Debug.Log("CurrentJetColorId : 0");
						 }
			break;
		case 7:
			// Colour 7 uses index 6, the last entry AllJet writes.
			if(StoreDataControl.StoreDataJetColor[6]!=1)
			{
				if(StoreDataControl.Coins >= 50)
				{
					StoreDataControl.Coins -= 50;
					StoreDetails.RemainingCoin.GetComponentInChildren<UILabel>().text = StoreDataControl.Coins.ToString();
					PlayerPrefs.SetString("Coins",EncryptionHandler64.Encrypt(StoreDataControl.Coins.ToString()));
										Debug.Log("7. Yellow color purchase function called ");
										StoreDataControl.StoreDataJetColor[6]=1;
										PlayerPrefs.SetInt("JetColor7",1);
										DisplayChangedValue("JetColor7",0);
							StoreCurrentStatus.CurrentJetColorId = 7;
							Equiped_Unequiped("JetColorsDisplay/BuyButton",1);
							StoreDataControl.StoreDataNumberJetColors++;
								SetColorBuyAllButton();
							PlayerPrefs.SetInt ("JetColorNumber", StoreDataControl.StoreDataNumberJetColors);
							if(StoreDataControl.StoreDataNumberJetColors == 6)
							{
								StoreDataControl.StoreDataAllJetColors = 1;
								PlayerPrefs.SetInt ("AllJetColors", 1);
								StoreJetColorDisplay.AllBuy.SetActive(false);
								StoreJetColorDisplay.Buy.transform.localPosition = new Vector3(-185f,StoreJetColorDisplay.Buy.transform.localPosition.y,StoreJetColorDisplay.Buy.transform.localPosition.z);
							}
							popupSuccess();
							// Index 6 is the highest single-colour case in BuyColorStatus.
							BuyColorStatus(6);
				   }
						else
						{
						popupFail();
							Debug.Log("Purchased failed due to insufficient coins..");
						}
			} 
				else if(StoreCurrentStatus.CurrentJetColorId!=7)
				{
					StoreCurrentStatus.CurrentJetColorId = 7;
						Equiped_Unequiped("JetColorsDisplay/BuyButton",1);
					Debug.Log("CurrentJetColorId : 7");
				}
						 else
						 {
					StoreCurrentStatus.CurrentJetColorId = 0;
							Equiped_Unequiped("JetColorsDisplay/BuyButton",2);
					Debug.Log("CurrentJetColorId : 0");
						 }
			break;
		default:
			// An unexpected DisplayJetColor only logs. Nothing is charged or equipped.
			Debug.Log("Color Purchase Functions ");
			break;
		}
		
	}
	
	/// <summary>
	/// "Buy all" for the decoration category shown. Each category is skipped once its All flag is
	/// set. Only the counts listed below have a price; any other count does nothing.
	/// </summary>
	public void PurchaseAllAddOns()
	{
		// The categories use the DisplayFlagAddOns numbering: 1 flags, 2 colours, 3 stars, 4
		// stripes, 5 thunders.
		switch(StoreDetails.DisplayFlagAddOns) 
		{
		case 1:
			// The single-item path sets this flag once the count reaches 2. While it is still 0,
			// the count is expected to be 0 or 1.
			if(StoreDataControl.StoreDataAllFlags == 0)
			{		
			switch(StoreDataControl.StoreDataNumberFlags)
			{
			case 0:
				// AllFlag checks the balance itself. A shortfall shows the fail popup from there,
				// not from here.
				AllFlag(125);
				break;
			case 1:
				AllFlag(75);
				break;
			// A count of 2 or more while the flag is 0 leads here, and nothing is charged or
			// shown.
			default:
				break;
			}
			}
			else
			{
				Debug.Log("All Flags are Purchased....");
			}
			break;
		case 2:
			// Colours are category 2 here and their price steps follow SetColorBuyAllButton's
			// table.
			if(StoreDataControl.StoreDataAllJetColors == 0)
			{		
			// Colour counts 0 to 5 have prices because the flag is set at 6.
			switch(StoreDataControl.StoreDataNumberJetColors)
			{
			case 0:
				// The price passed must match the label set by SetColorBuyAllButton, 275 at zero
				// owned.
				AllJet(275);
				break;
			case 1:
				AllJet(250);
				break;
			case 2:
				AllJet(225);
				break;
			case 3:
				AllJet(175);
				break;
			case 4:
				AllJet(125);
				break;
			case 5:
				// With 5 owned, every remaining colour costs 100 together.
				AllJet(100);
				break;
			default:
				break;
			}
			}
			else
			{
				Debug.Log("All JetColors are Purchased....");
			}
			break;
		case 3:
			if(StoreDataControl.StoreDataAllStars == 0)
			{		
			switch(StoreDataControl.StoreDataNumberStars)
			{
			case 0:
				// The star prices repeat the flag prices, 125 and then 75.
				AllStar(125);
				break;
			case 1:
				AllStar(75);
				break;
			default:
				break;
			}
			}
			else
			{
                    Debug.Log("All Stars are Purchased....");
			}
			break;
		case 4:
			if(StoreDataControl.StoreDataAllStripes == 0)
			{		
			switch(StoreDataControl.StoreDataNumberStripes)
			{
			case 0:
				// Stripes share the 125 and 75 steps.
				AllStripes(125);
				break;
			case 1:
				AllStripes(75);
				break;
			default:
				break;
			}
			}
			else
			{
                Debug.Log("All Stripes are Purchased....");
			}
			break;
		case 5:
			if(StoreDataControl.StoreDataAllThunders == 0)
			{		
			switch(StoreDataControl.StoreDataNumberThunders)
			{
			case 0:
				// Thunders use the same two-step prices as the other decorations.
				AllThunder(125);
				break;
			case 1:
				AllThunder(75);
				break;
			default:
				break;
			}
			}
			else
			{
                Debug.Log("All Thunders are Purchased....");
			}
			break;
		default:
			// Category values outside 1 to 5 only log.
			Debug.Log(" Default Called ");
			break;
		}
		
	}


	/// <summary>
	/// Buys all three stars. Unlike AllLevels, it checks the balance itself, so callers need not.
	/// </summary>
	void AllStar(int Price)
	{
		// The balance is compared here, so PurchaseAllAddOns can pass the price straight through.
		if(StoreDataControl.Coins>=Price) 
		{
			// Example: with 200 coins and no stars owned, this leaves 75 after the 125 price.
			StoreDataControl.Coins -= Price;
			StoreDetails.RemainingCoin.GetComponentInChildren<UILabel>().text = StoreDataControl.Coins.ToString();
			PlayerPrefs.SetString("Coins",EncryptionHandler64.Encrypt(StoreDataControl.Coins.ToString()));
			Debug.Log("Buy All function for Star called ");
			// Stars occupy indices 0..2, keys Star1..Star3.
			for(int j=0;j<3;j++)
			{
				// Stars already owned are written to 1 again. The result is the same.
				PlayerPrefs.SetInt("Star"+(j+1), 1);
				StoreDataControl.StoreDataStar[j] = 1;
			}
			// Logs Star1 to Star3 from PlayerPrefs, confirming all three keys.
			DisplayChangedValue("Star",3);
			PlayerPrefs.SetInt ("AllStars", 1);
			// The All flag is set in memory after PlayerPrefs, keeping the two the same.
			StoreDataControl.StoreDataAllStars = 1;
			// Hides buy-all and moves the single Buy button to x = -220 to take its place.
			StoreAirCraftMenu.AirBuyAllButton.SetActive(false);
			StoreAirCraftMenu.AirBuyButton.transform.localPosition = new Vector3(-220f,StoreAirCraftMenu.AirBuyButton.transform.localPosition.y,StoreAirCraftMenu.AirBuyButton.transform.localPosition.z);
			// Leaves the star button in its unequipped look. CurrentStarId is not changed here.
			Equiped_Unequiped("AirCraftDisplay/Star/BuyButton",2);
			// Refreshes all three star slots so each one shows its owned status.
			SetByeStatusAddOnes(3);
						// Shown after the slot refresh. A missing slot object would throw before
						// the popup appears.
						popupSuccess();
		}
		else
		{
					popupFail();
							Debug.Log("Purchased failed due to insufficient coins..");
		}
	}


	/// <summary>
	/// Stripes are kept in StoreDataLightning[0..2] under keys Lightning1..3. Thunders share the
	/// same array at [3..5].
	/// </summary>
	void AllStripes(int Price)
	{
		if(StoreDataControl.Coins>=Price) 
		{
			// Same charge, label and save sequence as the other buy-all helpers.
			StoreDataControl.Coins -= Price;
			StoreDetails.RemainingCoin.GetComponentInChildren<UILabel>().text = StoreDataControl.Coins.ToString();
			PlayerPrefs.SetString("Coins",EncryptionHandler64.Encrypt(StoreDataControl.Coins.ToString()));
			Debug.Log("Buy All function for Stripe called ");
			for(int j=0;j<3;j++)
			{
				// Stripe keys are Lightning1 to Lightning3, matching the first half of the shared
				// array.
				PlayerPrefs.SetInt("Lightning"+(j+1), 1);
				StoreDataControl.StoreDataLightning[j] = 1;
			}
			// Logs only Lightning1 to Lightning3, the stripe half.
			DisplayChangedValue("Lightning",3);
			PlayerPrefs.SetInt ("AllStripes", 1);
			StoreDataControl.StoreDataAllStripes = 1;
			StoreAirCraftMenu.AirBuyAllButton.SetActive(false);
			StoreAirCraftMenu.AirBuyButton.transform.localPosition = new Vector3(-220f,StoreAirCraftMenu.AirBuyButton.transform.localPosition.y,StoreAirCraftMenu.AirBuyButton.transform.localPosition.z);
			// Uses the Stripe button path, not the Lightning one, since the two categories have
			// separate buttons.
			Equiped_Unequiped("AirCraftDisplay/Stripe/BuyButton",2);
			// Category 4 refreshes slots from StoreDataLightning[0..2].
			SetByeStatusAddOnes(4);
						popupSuccess();
		}
		else
		{
					popupFail();
							Debug.Log("Purchased failed due to insufficient coins..");
		}
	}

	/// <summary>
	/// Thunders are StoreDataLightning[3..5], keys Lightning4..6. The log prints them as Thunder
	/// 1..3 (j-2).
	/// </summary>
	void AllThunder(int Price)
	{

		if(StoreDataControl.Coins>=Price) 
		{
			StoreDataControl.Coins -= Price;
			StoreDetails.RemainingCoin.GetComponentInChildren<UILabel>().text = StoreDataControl.Coins.ToString();
			PlayerPrefs.SetString("Coins",EncryptionHandler64.Encrypt(StoreDataControl.Coins.ToString()));
			Debug.Log("Buy All function for Lightning called ");
			// j starts at 3, so the thunder half of the array is written and the stripes stay as
			// they were.
			for(int j=3;j<6;j++)
			{
				// j+1 gives keys Lightning4 to Lightning6.
				PlayerPrefs.SetInt("Lightning"+(j+1), 1);
				StoreDataControl.StoreDataLightning[j] = 1;
				// Reads each key straight back and prints it with a thunder number from 1 to 3.
				Debug.Log("Status of Thunder "+(j-2)+" - "+PlayerPrefs.GetInt("Lightning"+(j+1)));
			}
            Debug.Log("All Lightning purchase function called");
			// This helper logs in its own loop rather than calling DisplayChangedValue.
			PlayerPrefs.SetInt ("AllThunders", 1);
			StoreDataControl.StoreDataAllThunders = 1;
			StoreAirCraftMenu.AirBuyAllButton.SetActive(false);
			// The button look is set before the move. The two steps do not depend on each other.
			Equiped_Unequiped("AirCraftDisplay/Lightning/BuyButton",2);
			StoreAirCraftMenu.AirBuyButton.transform.localPosition = new Vector3(-220f,StoreAirCraftMenu.AirBuyButton.transform.localPosition.y,StoreAirCraftMenu.AirBuyButton.transform.localPosition.z);
			// Category 5 reads StoreDataLightning[3..5] for the slot status.
			SetByeStatusAddOnes(5);
						popupSuccess();
		}
		else
		{
					popupFail();
							Debug.Log("Purchased failed due to insufficient coins..");
		}
	}

	/// <summary>
	/// Buys all three flags at indices 0..2, keys Flag1..Flag3.
	/// </summary>
	void AllFlag(int Price)
	{

		// As with the other add-on helpers, a shortfall leaves everything unchanged and shows the
		// fail popup.
		if(StoreDataControl.Coins>=Price) 
		{
			StoreDataControl.Coins -= Price;
			StoreDetails.RemainingCoin.GetComponentInChildren<UILabel>().text = StoreDataControl.Coins.ToString();
			PlayerPrefs.SetString("Coins",EncryptionHandler64.Encrypt(StoreDataControl.Coins.ToString()));
			Debug.Log("Buy All function for Flag called ");
			for(int j=0;j<3;j++)
			{
				// Flag keys run Flag1 to Flag3 from j 0 to 2.
				PlayerPrefs.SetInt("Flag"+(j+1), 1);
				StoreDataControl.StoreDataFlag[j] = 1;
			}
			// Logs the three flag keys after they are written.
			DisplayChangedValue("Flag",3);
			PlayerPrefs.SetInt ("AllFlags", 1);
			StoreDataControl.StoreDataAllFlags = 1;
			StoreAirCraftMenu.AirBuyAllButton.SetActive(false);
			StoreAirCraftMenu.AirBuyButton.transform.localPosition = new Vector3(-220f,StoreAirCraftMenu.AirBuyButton.transform.localPosition.y,StoreAirCraftMenu.AirBuyButton.transform.localPosition.z);
			Equiped_Unequiped("AirCraftDisplay/Flag/BuyButton",2);
			// Here the popup is shown before the slot refresh, the reverse of the other add-on
			// helpers.
			popupSuccess();
			// Refreshes category 1, the flag slots.
			SetByeStatusAddOnes(1);
		}
		else
		{
					popupFail();
						Debug.Log("Purchased failed due to insufficient coins..");
		}
	}

	/// <summary>
	/// Marks all seven colours owned: indices 0..6 and keys JetColor1..7.
	/// </summary>
	void AllJet(int Price)
	{
		if(StoreDataControl.Coins>=Price) 
		{
			StoreDataControl.Coins -= Price;
			StoreDetails.RemainingCoin.GetComponentInChildren<UILabel>().text = StoreDataControl.Coins.ToString();
			PlayerPrefs.SetString("Coins",EncryptionHandler64.Encrypt(StoreDataControl.Coins.ToString()));
			Debug.Log("Buy All function for Jet colors called ");
			// Seven entries, indices 0 to 6, one per colour id 1 to 7.
			for(int j=0;j<7;j++)
			{
				PlayerPrefs.SetInt("JetColor"+(j+1), 1);
				StoreDataControl.StoreDataJetColor[j] = 1;
			}
			// Logs JetColor1 to JetColor7 after the loop.
			DisplayChangedValue("JetColor",7);
			PlayerPrefs.SetInt ("AllJetColors", 1);
			StoreDataControl.StoreDataAllJetColors = 1;
			StoreJetColorDisplay.AllBuy.SetActive(false);
			// Resets the colour button to its unequipped look. CurrentJetColorId is left
			// unchanged.
			Equiped_Unequiped("JetColorsDisplay/BuyButton",2);
			// Uses the same x of -185 that the single-colour path uses when the last colour is
			// bought.
			StoreJetColorDisplay.Buy.transform.localPosition = new Vector3(-185f,StoreJetColorDisplay.Buy.transform.localPosition.y,StoreJetColorDisplay.Buy.transform.localPosition.z);
						popupSuccess();
						// Passing 7 selects the after-buy-all case instead of a single index.
						BuyColorStatus(7);
		}
		else
		{
					popupFail();
							Debug.Log("Purchased failed due to insufficient coins..");
		}
	}


	/// <summary>
	/// Shows one colour's status on the single shared JetColorsDisplay/Price object. When owned,
	/// the price texture and label are hidden and the BuyStatus label is shown; otherwise the
	/// reverse. ColorIndex 0..6 is the array index. 7 is used after buying them all.
	/// </summary>
	void BuyColorStatus(int ColorIndex)
	{
		// Every case looks up the same price object. Only the array entry read differs, so the
		// result reflects the one colour passed in.
		switch(ColorIndex) 
		{
		case 0:
			// An owned value is exactly 1. Anything else shows the price.
			if(StoreDataControl.StoreDataJetColor[0]==1)
			{
				// JetColorsDisplay/Price must exist and be active with Label and BuyStatus
				// children, or these lookups throw.
				GameObject PriceObject = GameObject.Find("JetColorsDisplay/Price");
				// The texture and the price label are disabled, not deactivated, so the object
				// stays findable for later calls.
				PriceObject.GetComponent<UITexture>().enabled = false;
				PriceObject.transform.FindChild("Label").GetComponent<UILabel>().enabled = false;
				// BuyStatus is the label shown in place of the price once the item is owned.
				PriceObject.transform.FindChild("BuyStatus").GetComponent<UILabel>().enabled = true;
			}
			else
			{
				// The not-owned branch restores the price look, undoing the owned branch.
				GameObject PriceObject = GameObject.Find("JetColorsDisplay/Price");
				PriceObject.GetComponent<UITexture>().enabled = true;
				PriceObject.transform.FindChild("Label").GetComponent<UILabel>().enabled = true;
				PriceObject.transform.FindChild("BuyStatus").GetComponent<UILabel>().enabled = false;
			}
			break;
		case 1:
			if(StoreDataControl.StoreDataJetColor[1]==1)
			{
				GameObject PriceObject = GameObject.Find("JetColorsDisplay/Price");
				PriceObject.GetComponent<UITexture>().enabled = false;
				PriceObject.transform.FindChild("Label").GetComponent<UILabel>().enabled = false;
				PriceObject.transform.FindChild("BuyStatus").GetComponent<UILabel>().enabled = true;
			}
			else
			{
				GameObject PriceObject = GameObject.Find("JetColorsDisplay/Price");
				PriceObject.GetComponent<UITexture>().enabled = true;
				PriceObject.transform.FindChild("Label").GetComponent<UILabel>().enabled = true;
				PriceObject.transform.FindChild("BuyStatus").GetComponent<UILabel>().enabled = false;
			}
			break;
		case 2:
			if(StoreDataControl.StoreDataJetColor[2]==1)
			{
				GameObject PriceObject = GameObject.Find("JetColorsDisplay/Price");
				PriceObject.GetComponent<UITexture>().enabled = false;
				PriceObject.transform.FindChild("Label").GetComponent<UILabel>().enabled = false;
				PriceObject.transform.FindChild("BuyStatus").GetComponent<UILabel>().enabled = true;
			}
			else
			{
				GameObject PriceObject = GameObject.Find("JetColorsDisplay/Price");
				PriceObject.GetComponent<UITexture>().enabled = true;
				PriceObject.transform.FindChild("Label").GetComponent<UILabel>().enabled = true;
				PriceObject.transform.FindChild("BuyStatus").GetComponent<UILabel>().enabled = false;
			}
			break;
		case 3:
			if(StoreDataControl.StoreDataJetColor[3]==1)
			{
				GameObject PriceObject = GameObject.Find("JetColorsDisplay/Price");
				PriceObject.GetComponent<UITexture>().enabled = false;
				PriceObject.transform.FindChild("Label").GetComponent<UILabel>().enabled = false;
				PriceObject.transform.FindChild("BuyStatus").GetComponent<UILabel>().enabled = true;
			}
			else
			{
				GameObject PriceObject = GameObject.Find("JetColorsDisplay/Price");
				PriceObject.GetComponent<UITexture>().enabled = true;
				PriceObject.transform.FindChild("Label").GetComponent<UILabel>().enabled = true;
				PriceObject.transform.FindChild("BuyStatus").GetComponent<UILabel>().enabled = false;
			}
			break;
		case 4:
			if(StoreDataControl.StoreDataJetColor[4]==1)
			{
				GameObject PriceObject = GameObject.Find("JetColorsDisplay/Price");
				PriceObject.GetComponent<UITexture>().enabled = false;
				PriceObject.transform.FindChild("Label").GetComponent<UILabel>().enabled = false;
				PriceObject.transform.FindChild("BuyStatus").GetComponent<UILabel>().enabled = true;
			}
			else
			{
				GameObject PriceObject = GameObject.Find("JetColorsDisplay/Price");
				PriceObject.GetComponent<UITexture>().enabled = true;
				PriceObject.transform.FindChild("Label").GetComponent<UILabel>().enabled = true;
				PriceObject.transform.FindChild("BuyStatus").GetComponent<UILabel>().enabled = false;
			}
			break;
		case 5:
			if(StoreDataControl.StoreDataJetColor[5]==1)
			{
				GameObject PriceObject = GameObject.Find("JetColorsDisplay/Price");
				PriceObject.GetComponent<UITexture>().enabled = false;
				PriceObject.transform.FindChild("Label").GetComponent<UILabel>().enabled = false;
				PriceObject.transform.FindChild("BuyStatus").GetComponent<UILabel>().enabled = true;
			}
			else
			{
				GameObject PriceObject = GameObject.Find("JetColorsDisplay/Price");
				PriceObject.GetComponent<UITexture>().enabled = true;
				PriceObject.transform.FindChild("Label").GetComponent<UILabel>().enabled = true;
				PriceObject.transform.FindChild("BuyStatus").GetComponent<UILabel>().enabled = false;
			}
			break;
		case 6:
			if(StoreDataControl.StoreDataJetColor[6]==1)
			{
				GameObject PriceObject = GameObject.Find("JetColorsDisplay/Price");
				PriceObject.GetComponent<UITexture>().enabled = false;
				PriceObject.transform.FindChild("Label").GetComponent<UILabel>().enabled = false;
				PriceObject.transform.FindChild("BuyStatus").GetComponent<UILabel>().enabled = true;
			}
			else
			{
				GameObject PriceObject = GameObject.Find("JetColorsDisplay/Price");
				PriceObject.GetComponent<UITexture>().enabled = true;
				PriceObject.transform.FindChild("Label").GetComponent<UILabel>().enabled = true;
				PriceObject.transform.FindChild("BuyStatus").GetComponent<UILabel>().enabled = false;
			}
			break;
		// Called from AllJet once all seven entries are 1, so the shared price object ends in its
		// owned look.
		case 7:
			for(int i=0;i<7;i++)
			{
			if(StoreDataControl.StoreDataJetColor[6] == 1)
			{
				GameObject PriceObject = GameObject.Find("JetColorsDisplay/Price");
				PriceObject.GetComponent<UITexture>().enabled = false;
				PriceObject.transform.FindChild("Label").GetComponent<UILabel>().enabled = false;
				PriceObject.transform.FindChild("BuyStatus").GetComponent<UILabel>().enabled = true;
			}
			}
			break;
		}
	}

	/// <summary>
	/// Refreshes the three price slots of one decoration category. Categories match
	/// DisplayFlagAddOns; 2 (colours) is handled by BuyColorStatus. Each slot hides its price when
	/// owned and shows BuyStatus instead.
	/// </summary>
	public void SetByeStatusAddOnes(int ItemCatagory)
	{
		// Each decoration category has its own three slot objects under AirCraftDisplay. This
		// method shows owned or priced for each slot.
		switch(ItemCatagory) 
		{
		case 1:
			// Slot i+1 reads flag index i, so Price1 shows Flag1.
			for(int i=0;i<3;i++)
		{
			// Slot objects are named Price1..Price3. A missing or inactive slot makes Find return
			// null and the next line throw.
			GameObject PriceObject = GameObject.Find("AirCraftDisplay/Flag/Price"+(i+1));
				  // Logs the slot name. This throws before logging if the lookup failed.
				  Debug.Log(PriceObject.name);
			// The slot shows owned only for a stored value of exactly 1.
			if(StoreDataControl.StoreDataFlag[i]==1)
			{
					PriceObject.GetComponent<UITexture>().enabled = false;
					PriceObject.transform.FindChild("Label").GetComponent<UILabel>().enabled = false;
					PriceObject.transform.FindChild("BuyStatus").GetComponent<UILabel>().enabled = true;
			}
			else
			{
				   PriceObject.GetComponent<UITexture>().enabled = true;
				PriceObject.transform.FindChild("Label").GetComponent<UILabel>().enabled = true;
				PriceObject.transform.FindChild("BuyStatus").GetComponent<UILabel>().enabled = false;
			}
		
		}
			break;
		// Colours have a single shared price object handled by BuyColorStatus, so this case only
		// logs.
		case 2:
				Debug.Log("Call this module for Jet Colors");
			break;
		case 3:
			// Star slots read StoreDataStar[0..2] with the same index mapping as flags.
			for(int i=0;i<3;i++)
			{
				GameObject PriceObject = GameObject.Find("AirCraftDisplay/Star/Price"+(i+1));
				Debug.Log(PriceObject.name);
				if(StoreDataControl.StoreDataStar[i]==1)
				{
					PriceObject.GetComponent<UITexture>().enabled = false;
					PriceObject.transform.FindChild("Label").GetComponent<UILabel>().enabled = false;
					PriceObject.transform.FindChild("BuyStatus").GetComponent<UILabel>().enabled = true;
				}
				else
				{
					PriceObject.GetComponent<UITexture>().enabled = true;
					PriceObject.transform.FindChild("Label").GetComponent<UILabel>().enabled = true;
					PriceObject.transform.FindChild("BuyStatus").GetComponent<UILabel>().enabled = false;
				}
				
			}
			break;
		case 4:
			// Stripe slots read the first half of the shared lightning array.
			for(int i=0;i<3;i++)
			{
				GameObject PriceObject = GameObject.Find("AirCraftDisplay/Stripe/Price"+(i+1));
				Debug.Log(PriceObject.name);
				if(StoreDataControl.StoreDataLightning[i]==1)
				{
					PriceObject.GetComponent<UITexture>().enabled = false;
					PriceObject.transform.FindChild("Label").GetComponent<UILabel>().enabled = false;
					PriceObject.transform.FindChild("BuyStatus").GetComponent<UILabel>().enabled = true;
				}
				else
				{
					PriceObject.GetComponent<UITexture>().enabled = true;
					PriceObject.transform.FindChild("Label").GetComponent<UILabel>().enabled = true;
					PriceObject.transform.FindChild("BuyStatus").GetComponent<UILabel>().enabled = false;
				}
				
			}
			break;
		case 5:
			// Thunder slots Price1..3 read StoreDataLightning[3..5], so the array index runs three
			// ahead of the slot number.
			int lightningIndex=3;
			for(int i=0;i<3;i++)
			{
				GameObject PriceObject = GameObject.Find("AirCraftDisplay/Lightning/Price"+(i+1));
				Debug.Log(PriceObject.name);
				// lightningIndex starts at 3 and rises with i, so Price1 reads index 3 and Price3
				// reads index 5.
				if(StoreDataControl.StoreDataLightning[lightningIndex]==1)
				{
					PriceObject.GetComponent<UITexture>().enabled = false;
					PriceObject.transform.FindChild("Label").GetComponent<UILabel>().enabled = false;
					PriceObject.transform.FindChild("BuyStatus").GetComponent<UILabel>().enabled = true;
				}
				else
				{
					PriceObject.GetComponent<UITexture>().enabled = true;
					PriceObject.transform.FindChild("Label").GetComponent<UILabel>().enabled = true;
					PriceObject.transform.FindChild("BuyStatus").GetComponent<UILabel>().enabled = false;
				}
				// Advanced after each slot, so the loop ends at index 6 without reading it.
				lightningIndex++;
			}
			break;
		default:
			break;
		}
	}

	/// <summary>
	/// Buys or toggles one decoration. DisplayFlagAddOns chooses the category and
	/// DisplayFlagAddOnsSubMenu (1..3) chooses the item. Each costs 50.
	/// </summary>
	public void BuyFirstAddOn()
	{
		// DisplayFlagAddOns chooses the category and DisplayFlagAddOnsSubMenu chooses the item.
		// Every item follows the buy, equip or unequip pattern.
		switch(StoreDetails.DisplayFlagAddOns) 
		{
		case 1:
			Debug.Log("Flag Funtions called");
			// Sub-menu 1 to 3 maps to flag indices 0 to 2 and ids 1 to 3.
			switch(StoreDetails.DisplayFlagAddOnsSubMenu) 
			{
			case 1:
                // Flag 1 is index 0 and key "Flag1".
                if(StoreDataControl.StoreDataFlag[0]!=1)
                {
                    // Each decoration costs 50.
                    if(StoreDataControl.Coins >= 50)
                    {
						StoreDataControl.Coins -= 50;
						StoreDetails.RemainingCoin.GetComponentInChildren<UILabel>().text = StoreDataControl.Coins.ToString();
						PlayerPrefs.SetString("Coins",EncryptionHandler64.Encrypt(StoreDataControl.Coins.ToString()));
                                                // The owned flag is set before SetByeStatusAddOnes
                                                // runs, so the refreshed slot shows it as owned.
                                                StoreDataControl.StoreDataFlag[0]=1;
                                                PlayerPrefs.SetInt("Flag1",1);
                                                DisplayChangedValue("Flag1",0);
						// A purchase equips the flag at once.
						StoreCurrentStatus.CurrentFlagId = 1;
						// The shared flag button takes its equipped look.
						Equiped_Unequiped("AirCraftDisplay/Flag/BuyButton",1);
                        StoreDataControl.StoreDataNumberFlags++;
							// Runs after the increment. At a new count of 1 the label becomes 75.
							SetAddOnsBuyAllButton(1);
                                                // The count is saved after the label update. Both
                                                // use the new value.
                                                PlayerPrefs.SetInt ("FlagNumber", StoreDataControl.StoreDataNumberFlags);
                                                // Reaching 2 owned sets the category's All flag and
                                                // retires buy-all. PurchaseAllAddOns has prices only
                                                // for counts 0 and 1.
                                                if(StoreDataControl.StoreDataNumberFlags == 2)
                                                {
                                    // Setting the All flag at two owned makes PurchaseAllAddOns
                                    // report flags as bought from then on.
                                    StoreDataControl.StoreDataAllFlags = 1;
                                                                        PlayerPrefs.SetInt ("AllFlags", 1);
                                                                        StoreAirCraftMenu.AirBuyAllButton.SetActive(false);
                                                                        StoreAirCraftMenu.AirBuyButton.transform.localPosition = new Vector3(-220f,StoreAirCraftMenu.AirBuyButton.transform.localPosition.y,StoreAirCraftMenu.AirBuyButton.transform.localPosition.z);
                                                }
                                                // The slots are refreshed after the ownership flag
                                                // is set so the new item shows as bought.
                                                SetByeStatusAddOnes(1);
                                                popupSuccess();
                    }
                    else
                    {
                        popupFail();
                        Debug.Log("Purchased failed due to insufficient coins..");
                    }
                } 
                    else if(StoreCurrentStatus.CurrentFlagId!=1)
                    {
                        // Equipping an owned flag costs nothing and refreshes no slots.
                        StoreCurrentStatus.CurrentFlagId = 1;
                            Equiped_Unequiped("AirCraftDisplay/Flag/BuyButton",1);
                        Debug.Log("CurrentFlagId : 1");
                    }
                            else
                            {
                        // Id 0 means no flag is equipped.
                        StoreCurrentStatus.CurrentFlagId = 0;
                                Equiped_Unequiped("AirCraftDisplay/Flag/BuyButton",2);
                        Debug.Log("CurrentFlagId : 0");
                            }
				break;
			case 2:
                // Flag 2 is index 1 and key "Flag2".
                if(StoreDataControl.StoreDataFlag[1]!=1)
                {
                    if(StoreDataControl.Coins >= 50)
                    {
						StoreDataControl.Coins -= 50;
						StoreDetails.RemainingCoin.GetComponentInChildren<UILabel>().text = StoreDataControl.Coins.ToString();
						PlayerPrefs.SetString("Coins",EncryptionHandler64.Encrypt(StoreDataControl.Coins.ToString()));
                                                StoreDataControl.StoreDataFlag[1]=1;
                                                PlayerPrefs.SetInt("Flag2",1);
                                                DisplayChangedValue("Flag2",0);
						StoreCurrentStatus.CurrentFlagId = 2;
						Equiped_Unequiped("AirCraftDisplay/Flag/BuyButton",1);
                        StoreDataControl.StoreDataNumberFlags++;
							SetAddOnsBuyAllButton(1);
                                                PlayerPrefs.SetInt ("FlagNumber", StoreDataControl.StoreDataNumberFlags);
                                                if(StoreDataControl.StoreDataNumberFlags == 2)
                                                {
                                    StoreDataControl.StoreDataAllFlags = 1;
                                                                        PlayerPrefs.SetInt ("AllFlags", 1);
                                                                        StoreAirCraftMenu.AirBuyAllButton.SetActive(false);
                                                                        StoreAirCraftMenu.AirBuyButton.transform.localPosition = new Vector3(-220f,StoreAirCraftMenu.AirBuyButton.transform.localPosition.y,StoreAirCraftMenu.AirBuyButton.transform.localPosition.z);
                                                }
                                                SetByeStatusAddOnes(1);
                                                popupSuccess();
                    }
                    else
                    {
                        popupFail();
                        Debug.Log("Purchased failed due to insufficient coins..");
                    }
                } 
                    else if(StoreCurrentStatus.CurrentFlagId!=2)
                    {
                        StoreCurrentStatus.CurrentFlagId = 2;
                            Equiped_Unequiped("AirCraftDisplay/Flag/BuyButton",1);
                        Debug.Log("CurrentFlagId : 2");
                    }
                            else
                            {
                        StoreCurrentStatus.CurrentFlagId = 0;
                                Equiped_Unequiped("AirCraftDisplay/Flag/BuyButton",2);
                        Debug.Log("CurrentFlagId : 0");
                            }
				break;
			case 3:
                // Flag 3 is index 2 and key "Flag3".
                if(StoreDataControl.StoreDataFlag[2]!=1)
                {
                    if(StoreDataControl.Coins >= 50)
                    {
						StoreDataControl.Coins -= 50;
						StoreDetails.RemainingCoin.GetComponentInChildren<UILabel>().text = StoreDataControl.Coins.ToString();
						PlayerPrefs.SetString("Coins",EncryptionHandler64.Encrypt(StoreDataControl.Coins.ToString()));
                  				StoreDataControl.StoreDataFlag[2]=1;
                                                PlayerPrefs.SetInt("Flag3",1);
                                                DisplayChangedValue("Flag3",0);
						StoreCurrentStatus.CurrentFlagId = 3;
						Equiped_Unequiped("AirCraftDisplay/Flag/BuyButton",1);
                        StoreDataControl.StoreDataNumberFlags++;
							SetAddOnsBuyAllButton(1);
                                                PlayerPrefs.SetInt ("FlagNumber", StoreDataControl.StoreDataNumberFlags);
                                                if(StoreDataControl.StoreDataNumberFlags == 2)
                                                {
                                    StoreDataControl.StoreDataAllFlags = 1;
                                                                        PlayerPrefs.SetInt ("AllFlags", 1);
                                                                        StoreAirCraftMenu.AirBuyAllButton.SetActive(false);
                                                                        StoreAirCraftMenu.AirBuyButton.transform.localPosition = new Vector3(-220f,StoreAirCraftMenu.AirBuyButton.transform.localPosition.y,StoreAirCraftMenu.AirBuyButton.transform.localPosition.z);
                                                }
                                                SetByeStatusAddOnes(1);
                                                popupSuccess();
                    }
                    else
                    {
                        popupFail();
                        Debug.Log("Purchased failed due to insufficient coins..");
                    }
                } 
                    else if(StoreCurrentStatus.CurrentFlagId!=3)
                    {
                        StoreCurrentStatus.CurrentFlagId = 3;
                            Equiped_Unequiped("AirCraftDisplay/Flag/BuyButton",1);
                        Debug.Log("CurrentFlagId : 3");
                    }
                            else
                            {
                        StoreCurrentStatus.CurrentFlagId = 0;
                                Equiped_Unequiped("AirCraftDisplay/Flag/BuyButton",2);
                        Debug.Log("CurrentFlagId : 0");
                            }
		
				break;
			default:
                // An unknown sub-menu only logs.
                Debug.Log("Deafault purchase option for flag called..");
				break;
			}
			break;
		// Even if this flag value is set, the call charges and changes nothing.
		case 2:
            // Category 2 (colours) is bought through PurchaseOneColor, so nothing is done here.
            Debug.Log("This Case is never be happend");
			break;
		case 3:
            Debug.Log("Star Funtions called");
			// Stars follow the flag pattern with StoreDataStar, the "Star" keys and CurrentStarId.
			switch(StoreDetails.DisplayFlagAddOnsSubMenu) 
			{
			case 1:
                if(StoreDataControl.StoreDataStar[0]!=1)
                {
                    if(StoreDataControl.Coins >= 50)
                    {
						StoreDataControl.Coins -= 50;
						StoreDetails.RemainingCoin.GetComponentInChildren<UILabel>().text = StoreDataControl.Coins.ToString();
						PlayerPrefs.SetString("Coins",EncryptionHandler64.Encrypt(StoreDataControl.Coins.ToString()));
                                                StoreDataControl.StoreDataStar[0]=1;
                                                PlayerPrefs.SetInt("Star1",1);
                                                DisplayChangedValue("Star1",0);
						// Buying equips the star, replacing any previously equipped star id.
						StoreCurrentStatus.CurrentStarId = 1;
						Equiped_Unequiped("AirCraftDisplay/Star/BuyButton",1);
                        StoreDataControl.StoreDataNumberStars++;
							// Category 3 refreshes the star price on the shared buy-all button.
							SetAddOnsBuyAllButton(3);
                                                PlayerPrefs.SetInt ("StarNumber", StoreDataControl.StoreDataNumberStars);
                                                if(StoreDataControl.StoreDataNumberStars == 2)
                                                {
                                    StoreDataControl.StoreDataAllStars = 1;
                                                                        PlayerPrefs.SetInt ("AllStars", 1);
                                                                        StoreAirCraftMenu.AirBuyAllButton.SetActive(false);
                                                                        StoreAirCraftMenu.AirBuyButton.transform.localPosition = new Vector3(-220f,StoreAirCraftMenu.AirBuyButton.transform.localPosition.y,StoreAirCraftMenu.AirBuyButton.transform.localPosition.z);
                                                }
                                                // Refreshes the star slots after the ownership flag
                                                // is set.
                                                SetByeStatusAddOnes(3);
                                                popupSuccess();
                    }
                    else
                    {
                        popupFail();
                        Debug.Log("Purchased failed due to insufficient coins..");
                    }
                } 
                    else if(StoreCurrentStatus.CurrentStarId!=1)
                    {
                        StoreCurrentStatus.CurrentStarId = 1;
                            Equiped_Unequiped("AirCraftDisplay/Star/BuyButton",1);
                        Debug.Log("CurrentStarId : 1");
                    }
                            else
                            {
                        StoreCurrentStatus.CurrentStarId = 0;
                                Equiped_Unequiped("AirCraftDisplay/Star/BuyButton",2);
                        Debug.Log("CurrentStarId : 0");
                            }		
				break;
			case 2:
                // Star 2 is index 1 and key "Star2".
                if(StoreDataControl.StoreDataStar[1]!=1)
                {
                    if(StoreDataControl.Coins >= 50)
                    {
						StoreDataControl.Coins -= 50;
						StoreDetails.RemainingCoin.GetComponentInChildren<UILabel>().text = StoreDataControl.Coins.ToString();
						PlayerPrefs.SetString("Coins",EncryptionHandler64.Encrypt(StoreDataControl.Coins.ToString()));
                 				StoreDataControl.StoreDataStar[1]=1;
                                                PlayerPrefs.SetInt("Star2",1);
                                                DisplayChangedValue("Star2",0);
						StoreCurrentStatus.CurrentStarId = 2;
						Equiped_Unequiped("AirCraftDisplay/Star/BuyButton",1);
                        StoreDataControl.StoreDataNumberStars++;
							SetAddOnsBuyAllButton(3);
                                                PlayerPrefs.SetInt ("StarNumber", StoreDataControl.StoreDataNumberStars);
                                                if(StoreDataControl.StoreDataNumberStars == 2)
                                                {
                                    StoreDataControl.StoreDataAllStars = 1;
                                                                        PlayerPrefs.SetInt ("AllStars", 1);
                                                                        StoreAirCraftMenu.AirBuyAllButton.SetActive(false);
                                                                        StoreAirCraftMenu.AirBuyButton.transform.localPosition = new Vector3(-220f,StoreAirCraftMenu.AirBuyButton.transform.localPosition.y,StoreAirCraftMenu.AirBuyButton.transform.localPosition.z);
                                                }
                                                SetByeStatusAddOnes(3);
                                                popupSuccess();
                    }
                    else
                    {
                        popupFail();
                        Debug.Log("Purchased failed due to insufficient coins..");
                    }
                } 
                    else if(StoreCurrentStatus.CurrentStarId!=2)
                    {
                        StoreCurrentStatus.CurrentStarId = 2;
                            Equiped_Unequiped("AirCraftDisplay/Star/BuyButton",1);
                        Debug.Log("CurrentStarId : 2");
                    }
                            else
                            {
                        StoreCurrentStatus.CurrentStarId = 0;
                                Equiped_Unequiped("AirCraftDisplay/Star/BuyButton",2);
                        Debug.Log("CurrentStarId : 0");
                            }
				break;
			case 3:
                // Star 3 is index 2 and key "Star3".
                if(StoreDataControl.StoreDataStar[2]!=1)
                {
                    if(StoreDataControl.Coins >= 50)
                    {
						StoreDataControl.Coins -= 50;
						StoreDetails.RemainingCoin.GetComponentInChildren<UILabel>().text = StoreDataControl.Coins.ToString();
						PlayerPrefs.SetString("Coins",EncryptionHandler64.Encrypt(StoreDataControl.Coins.ToString()));
                   				StoreDataControl.StoreDataStar[2]=1;
                                                PlayerPrefs.SetInt("Star3",1);
                                                DisplayChangedValue("Star3",0);
						StoreCurrentStatus.CurrentStarId = 3;
						Equiped_Unequiped("AirCraftDisplay/Star/BuyButton",1);
                        StoreDataControl.StoreDataNumberStars++;
							SetAddOnsBuyAllButton(3);
                                                PlayerPrefs.SetInt ("StarNumber", StoreDataControl.StoreDataNumberStars);
                                                if(StoreDataControl.StoreDataNumberStars == 2)
                                                {
                                    StoreDataControl.StoreDataAllStars = 1;
                                                                        PlayerPrefs.SetInt ("AllStars", 1);
                                                                        StoreAirCraftMenu.AirBuyAllButton.SetActive(false);
                                                                        StoreAirCraftMenu.AirBuyButton.transform.localPosition = new Vector3(-220f,StoreAirCraftMenu.AirBuyButton.transform.localPosition.y,StoreAirCraftMenu.AirBuyButton.transform.localPosition.z);
                                                }
                                                SetByeStatusAddOnes(3);
                                                popupSuccess();
                    }
                    else
                    {
                        popupFail();
                        Debug.Log("Purchased failed due to insufficient coins..");
                    }
                } 
                    else if(StoreCurrentStatus.CurrentStarId!=3)
                    {
                        // Equips star 3 for free when it is owned but not equipped.
                        StoreCurrentStatus.CurrentStarId = 3;
                            Equiped_Unequiped("AirCraftDisplay/Star/BuyButton",1);
                        Debug.Log("CurrentStarId : 2");
                    }
                            else
                            {
                        StoreCurrentStatus.CurrentStarId = 0;
                                Equiped_Unequiped("AirCraftDisplay/Star/BuyButton",2);
                        Debug.Log("CurrentStarId : 0");
                            }
                break;
			default:
                Debug.Log("Deafault purchase option for star called..");
				break;
			}
			break;
		case 4:
			Debug.Log("Stripes Funtions called");
			// Stripe items 1 to 3 use StoreDataLightning[0..2] and keys Lightning1 to Lightning3.
			switch(StoreDetails.DisplayFlagAddOnsSubMenu) 
			{
			case 1:
				// Stripe 1 is lightning index 0.
				if(StoreDataControl.StoreDataLightning[0]!=1)
				{
					if(StoreDataControl.Coins >= 50)
					{
						StoreDataControl.Coins -= 50;
						StoreDetails.RemainingCoin.GetComponentInChildren<UILabel>().text = StoreDataControl.Coins.ToString();
						PlayerPrefs.SetString("Coins",EncryptionHandler64.Encrypt(StoreDataControl.Coins.ToString()));
						StoreDataControl.StoreDataLightning[0]=1;
						PlayerPrefs.SetInt("Lightning1",1);
						DisplayChangedValue("Lightning1",0);
						// Stripes and thunders share CurrentLightningId (stripes 1..3, thunders
						// 4..6). Equipping one replaces any equipped item of the other category.
						StoreCurrentStatus.CurrentLightningId = 1;
						// Stripes have their own button path even though they share the equip id
						// with thunders.
						Equiped_Unequiped("AirCraftDisplay/Stripe/BuyButton",1);
						StoreDataControl.StoreDataNumberStripes++;
							SetAddOnsBuyAllButton(4);
						PlayerPrefs.SetInt ("StripeNumber", StoreDataControl.StoreDataNumberStripes);
						if(StoreDataControl.StoreDataNumberStripes == 2)
						{
							StoreDataControl.StoreDataAllStripes = 1;
							PlayerPrefs.SetInt ("AllStripes", 1);
							StoreAirCraftMenu.AirBuyAllButton.SetActive(false);
							StoreAirCraftMenu.AirBuyButton.transform.localPosition = new Vector3(-220f,StoreAirCraftMenu.AirBuyButton.transform.localPosition.y,StoreAirCraftMenu.AirBuyButton.transform.localPosition.z);
						}
						// Category 4 slots read the stripe half of the lightning array.
						SetByeStatusAddOnes(4);
						popupSuccess();
					}
					else
					{
						popupFail();
						Debug.Log("Purchased failed due to insufficient coins..");
					}
				} 
					else if(StoreCurrentStatus.CurrentLightningId!=1)
					{
						// Equips stripe 1 for free. Any equipped thunder id 4 to 6 is replaced.
						StoreCurrentStatus.CurrentLightningId = 1;
							Equiped_Unequiped("AirCraftDisplay/Stripe/BuyButton",1);
						Debug.Log("CurrentStripeId : 1");
					}
							else
							{
						// Id 0 clears both stripes and thunders, since they share one id.
						StoreCurrentStatus.CurrentLightningId = 0;
								Equiped_Unequiped("AirCraftDisplay/Stripe/BuyButton",2);
						Debug.Log("CurrentStripeId : 0");
							}
				break;
			case 2:
				// Stripe 2 is index 1 and key "Lightning2".
				if(StoreDataControl.StoreDataLightning[1]!=1)
				{
					if(StoreDataControl.Coins >= 50)
					{
						StoreDataControl.Coins -= 50;
						StoreDetails.RemainingCoin.GetComponentInChildren<UILabel>().text = StoreDataControl.Coins.ToString();
						PlayerPrefs.SetString("Coins",EncryptionHandler64.Encrypt(StoreDataControl.Coins.ToString()));
						StoreDataControl.StoreDataLightning[1]=1;
						PlayerPrefs.SetInt("Lightning2",1);
						DisplayChangedValue("Lightning2",0);
						StoreCurrentStatus.CurrentLightningId = 2;
						Equiped_Unequiped("AirCraftDisplay/Stripe/BuyButton",1);
						StoreDataControl.StoreDataNumberStripes++;
							SetAddOnsBuyAllButton(4);
						PlayerPrefs.SetInt ("StripeNumber", StoreDataControl.StoreDataNumberStripes);
						if(StoreDataControl.StoreDataNumberStripes == 2)
						{
							StoreDataControl.StoreDataAllStripes = 1;
							PlayerPrefs.SetInt ("AllStripes", 1);
							StoreAirCraftMenu.AirBuyAllButton.SetActive(false);
							StoreAirCraftMenu.AirBuyButton.transform.localPosition = new Vector3(-220f,StoreAirCraftMenu.AirBuyButton.transform.localPosition.y,StoreAirCraftMenu.AirBuyButton.transform.localPosition.z);
						}
						SetByeStatusAddOnes(4);
						popupSuccess();
					}
					else
					{
						popupFail();
						Debug.Log("Purchased failed due to insufficient coins..");
					}
				} 
					else if(StoreCurrentStatus.CurrentLightningId!=2)
					{
						StoreCurrentStatus.CurrentLightningId = 2;
							Equiped_Unequiped("AirCraftDisplay/Stripe/BuyButton",1);
						Debug.Log("CurrentStripeId : 2");
					}
							else
							{
						StoreCurrentStatus.CurrentLightningId = 0;
								Equiped_Unequiped("AirCraftDisplay/Stripe/BuyButton",2);
						Debug.Log("CurrentStripeId : 0");
							}
				break;
			case 3:
				// Stripe 3 is index 2 and key "Lightning3".
				if(StoreDataControl.StoreDataLightning[2]!=1)
				{
					if(StoreDataControl.Coins >= 50)
					{
						StoreDataControl.Coins -= 50;
						StoreDetails.RemainingCoin.GetComponentInChildren<UILabel>().text = StoreDataControl.Coins.ToString();
						PlayerPrefs.SetString("Coins",EncryptionHandler64.Encrypt(StoreDataControl.Coins.ToString()));
						StoreDataControl.StoreDataLightning[2]=1;
						PlayerPrefs.SetInt("Lightning3",1);
						DisplayChangedValue("Lightning3",0);
						StoreCurrentStatus.CurrentLightningId = 3;
						Equiped_Unequiped("AirCraftDisplay/Stripe/BuyButton",1);
						StoreDataControl.StoreDataNumberStripes++;
							SetAddOnsBuyAllButton(4);
						PlayerPrefs.SetInt ("StripeNumber", StoreDataControl.StoreDataNumberStripes);
						if(StoreDataControl.StoreDataNumberStripes == 2)
						{
							StoreDataControl.StoreDataAllStripes = 1;
							PlayerPrefs.SetInt ("AllStripes", 1);
							StoreAirCraftMenu.AirBuyAllButton.SetActive(false);
							StoreAirCraftMenu.AirBuyButton.transform.localPosition = new Vector3(-220f,StoreAirCraftMenu.AirBuyButton.transform.localPosition.y,StoreAirCraftMenu.AirBuyButton.transform.localPosition.z);
						}
						SetByeStatusAddOnes(4);
						popupSuccess();
					}
					else
					{
						popupFail();
						Debug.Log("Purchased failed due to insufficient coins..");
					}
				} 
					else if(StoreCurrentStatus.CurrentLightningId!=3)
					{
						StoreCurrentStatus.CurrentLightningId = 3;
							Equiped_Unequiped("AirCraftDisplay/Stripe/BuyButton",1);
						Debug.Log("CurrentStripeId : 3");
					}
							else
							{
						StoreCurrentStatus.CurrentLightningId = 0;
								Equiped_Unequiped("AirCraftDisplay/Stripe/BuyButton",2);
						Debug.Log("CurrentStripeId : 0");
							}
				break;
			default:
				Debug.Log("Deafault purchase option for Stripes called..");
				break;
			}
			break;
		case 5:
			Debug.Log("Lightnings Funtions called");
			// Thunder items use the upper half of the shared array and ids 4 to 6.
			switch(StoreDetails.DisplayFlagAddOnsSubMenu) 
			{
			case 1:
				// Thunder item n is StoreDataLightning[n+2] with key "Lightning"+(n+3). Example:
				// sub-item 1 is index 3, Lightning4.
				if(StoreDataControl.StoreDataLightning[3]!=1)
				{
					if(StoreDataControl.Coins >= 50)
					{
						StoreDataControl.Coins -= 50;
						StoreDetails.RemainingCoin.GetComponentInChildren<UILabel>().text = StoreDataControl.Coins.ToString();
						PlayerPrefs.SetString("Coins",EncryptionHandler64.Encrypt(StoreDataControl.Coins.ToString()));
						StoreDataControl.StoreDataLightning[3]=1;
						PlayerPrefs.SetInt("Lightning4",1);
						DisplayChangedValue("Lightning4",0);
						// Equip id 4 marks thunder 1, which keeps it apart from stripe ids 1 to 3.
						StoreCurrentStatus.CurrentLightningId = 4;
						Equiped_Unequiped("AirCraftDisplay/Lightning/BuyButton",1);
						// Only the thunder count rises, so the stripe buy-all price is not
						// affected.
						StoreDataControl.StoreDataNumberThunders++;
							SetAddOnsBuyAllButton(5);
						PlayerPrefs.SetInt ("ThunderNumber", StoreDataControl.StoreDataNumberThunders);
						if(StoreDataControl.StoreDataNumberThunders == 2)
						{
							StoreDataControl.StoreDataAllThunders = 1;
							PlayerPrefs.SetInt ("AllThunders", 1);
							StoreAirCraftMenu.AirBuyAllButton.SetActive(false);
							StoreAirCraftMenu.AirBuyButton.transform.localPosition = new Vector3(-220f,StoreAirCraftMenu.AirBuyButton.transform.localPosition.y,StoreAirCraftMenu.AirBuyButton.transform.localPosition.z);
						}
						// Refreshes thunder slots, which read indices 3 to 5.
						SetByeStatusAddOnes(5);
						popupSuccess();
					}
					else
					{
						popupFail();
						Debug.Log("Purchased failed due to insufficient coins..");
					}
				} 
					else if(StoreCurrentStatus.CurrentLightningId!=4)
					{
						// Equipping thunder 1 for free also replaces any equipped stripe.
						StoreCurrentStatus.CurrentLightningId = 4;
							Equiped_Unequiped("AirCraftDisplay/Lightning/BuyButton",1);
						Debug.Log("CurrentStripeId : 4");
					}
							else
							{
						StoreCurrentStatus.CurrentLightningId = 0;
								Equiped_Unequiped("AirCraftDisplay/Lightning/BuyButton",2);
						Debug.Log("CurrentStripeId : 0");
							}
				break;
			case 2:
				// Thunder 2 is index 4 and key "Lightning5".
				if(StoreDataControl.StoreDataLightning[4]!=1)
				{
					if(StoreDataControl.Coins >= 50)
					{
						StoreDataControl.Coins -= 50;
						StoreDetails.RemainingCoin.GetComponentInChildren<UILabel>().text = StoreDataControl.Coins.ToString();
						PlayerPrefs.SetString("Coins",EncryptionHandler64.Encrypt(StoreDataControl.Coins.ToString()));
						StoreDataControl.StoreDataLightning[4]=1;
						PlayerPrefs.SetInt("Lightning5",1);
						DisplayChangedValue("Lightning5",0);
						StoreCurrentStatus.CurrentLightningId = 5;
						Equiped_Unequiped("AirCraftDisplay/Lightning/BuyButton",1);
						StoreDataControl.StoreDataNumberThunders++;
							SetAddOnsBuyAllButton(5);
						PlayerPrefs.SetInt ("ThunderNumber", StoreDataControl.StoreDataNumberThunders);
						if(StoreDataControl.StoreDataNumberThunders == 2)
						{
							StoreDataControl.StoreDataAllThunders = 1;
							PlayerPrefs.SetInt ("AllThunders", 1);
							StoreAirCraftMenu.AirBuyAllButton.SetActive(false);
							StoreAirCraftMenu.AirBuyButton.transform.localPosition = new Vector3(-220f,StoreAirCraftMenu.AirBuyButton.transform.localPosition.y,StoreAirCraftMenu.AirBuyButton.transform.localPosition.z);
						}
						SetByeStatusAddOnes(5);
						popupSuccess();
					}
					else
					{
						popupFail();
						Debug.Log("Purchased failed due to insufficient coins..");
					}
				} 
					else if(StoreCurrentStatus.CurrentLightningId!=5)
					{
						StoreCurrentStatus.CurrentLightningId = 5;
							Equiped_Unequiped("AirCraftDisplay/Lightning/BuyButton",1);
						Debug.Log("CurrentStripeId : 5");
					}
							else
							{
						StoreCurrentStatus.CurrentLightningId = 0;
								Equiped_Unequiped("AirCraftDisplay/Lightning/BuyButton",2);
						Debug.Log("CurrentStripeId : 0");
							}
				break;
			case 3:
				// Thunder 3 is index 5 and key "Lightning6".
				if(StoreDataControl.StoreDataLightning[5]!=1)
				{
					if(StoreDataControl.Coins >= 50)
					{
						StoreDataControl.Coins -= 50;
						StoreDetails.RemainingCoin.GetComponentInChildren<UILabel>().text = StoreDataControl.Coins.ToString();
						PlayerPrefs.SetString("Coins",EncryptionHandler64.Encrypt(StoreDataControl.Coins.ToString()));
						StoreDataControl.StoreDataLightning[5]=1;
						PlayerPrefs.SetInt("Lightning6",1);
						DisplayChangedValue("Lightning6",0);
						StoreCurrentStatus.CurrentLightningId = 6;
						Equiped_Unequiped("AirCraftDisplay/Lightning/BuyButton",1);
						StoreDataControl.StoreDataNumberThunders++;
							SetAddOnsBuyAllButton(5);
						PlayerPrefs.SetInt ("ThunderNumber", StoreDataControl.StoreDataNumberThunders);
						if(StoreDataControl.StoreDataNumberThunders == 2)
						{
							StoreDataControl.StoreDataAllThunders = 1;
							PlayerPrefs.SetInt ("AllThunders", 1);
							StoreAirCraftMenu.AirBuyAllButton.SetActive(false);
							StoreAirCraftMenu.AirBuyButton.transform.localPosition = new Vector3(-220f,StoreAirCraftMenu.AirBuyButton.transform.localPosition.y,StoreAirCraftMenu.AirBuyButton.transform.localPosition.z);
						}
						SetByeStatusAddOnes(5);
						popupSuccess();
					}
					else
					{
						popupFail();
						Debug.Log("Purchased failed due to insufficient coins..");
					}
				} 
					else if(StoreCurrentStatus.CurrentLightningId!=6)
					{
						StoreCurrentStatus.CurrentLightningId = 6;
							Equiped_Unequiped("AirCraftDisplay/Lightning/BuyButton",1);
						Debug.Log("CurrentStripeId : 6");
					}
							else
							{
						StoreCurrentStatus.CurrentLightningId = 0;
								Equiped_Unequiped("AirCraftDisplay/Lightning/BuyButton",2);
						Debug.Log("CurrentStripeId : 0");
							}
				break;
			default:
				Debug.Log("Deafault purchase option for Thunder called..");
				break;
			}
			break;
		// Category values outside 1 to 5 fall here. Only a log line is written.
		default:
			Debug.Log("Unnecessarily BuyFirst function Called ");
			
			break;
		}
	}



	/// <summary>
	/// Refreshes the three PilotDisplay price slots. Category 1 helmets, 2 goggles, 3 hats. Hats
	/// are stored in StoreDataHelmet[3..5].
	/// </summary>
	public void SetByeStatus(int ItemCatagory)
	{
		// The three PilotDisplay slots are shared by helmets, goggles and hats. Each call rewrites
		// all three for the category passed.
		switch(ItemCatagory) 
		{
		case 1:
			for(int i=0;i<3;i++)
			{
				// Helmet slot i+1 reads helmet index i.
				GameObject PriceObject = GameObject.Find("PilotDisplay/Price"+(i+1));
				Debug.Log(PriceObject.name);
				// Owned is exactly 1, as for every other item type.
				if(StoreDataControl.StoreDataHelmet[i]==1)
				{
					PriceObject.GetComponent<UITexture>().enabled = false;
					PriceObject.transform.FindChild("Label").GetComponent<UILabel>().enabled = false;
					PriceObject.transform.FindChild("BuyStatus").GetComponent<UILabel>().enabled = true;
				}
				else
				{
					PriceObject.GetComponent<UITexture>().enabled = true;
					PriceObject.transform.FindChild("Label").GetComponent<UILabel>().enabled = true;
					PriceObject.transform.FindChild("BuyStatus").GetComponent<UILabel>().enabled = false;
				}
				
			}
			break;
		case 2:
			for(int i=0;i<3;i++)
			{
				GameObject PriceObject = GameObject.Find("PilotDisplay/Price"+(i+1));
				Debug.Log(PriceObject.name);
				// Goggles read their own array with the same slot mapping.
				if(StoreDataControl.StoreDataGoggle[i]==1)
				{
					PriceObject.GetComponent<UITexture>().enabled = false;
					PriceObject.transform.FindChild("Label").GetComponent<UILabel>().enabled = false;
					PriceObject.transform.FindChild("BuyStatus").GetComponent<UILabel>().enabled = true;
				}
				else
				{
					PriceObject.GetComponent<UITexture>().enabled = true;
					PriceObject.transform.FindChild("Label").GetComponent<UILabel>().enabled = true;
					PriceObject.transform.FindChild("BuyStatus").GetComponent<UILabel>().enabled = false;
				}
			}
			break;
		case 3:
			// Hat slots Price1..3 read helmet indices 3..5, so the slot number runs separately
			// from i.
			int priceIndex=1;
			for(int i=3;i<6;i++)
			{
				GameObject PriceObject = GameObject.Find("PilotDisplay/Price"+priceIndex);
				Debug.Log(PriceObject.name);
				// i runs over indices 3 to 5 while priceIndex runs over slots 1 to 3.
				if(StoreDataControl.StoreDataHelmet[i]==1)
				{
					PriceObject.GetComponent<UITexture>().enabled = false;
					PriceObject.transform.FindChild("Label").GetComponent<UILabel>().enabled = false;
					PriceObject.transform.FindChild("BuyStatus").GetComponent<UILabel>().enabled = true;
				}
				else
				{
					PriceObject.GetComponent<UITexture>().enabled = true;
					PriceObject.transform.FindChild("Label").GetComponent<UILabel>().enabled = true;
					PriceObject.transform.FindChild("BuyStatus").GetComponent<UILabel>().enabled = false;
				}
				// Advanced after each slot so Price1 to Price3 pair with indices 3 to 5.
				priceIndex++;
			}
			break;
		default:
			break;
		}
	}

	/// <summary>
	/// Keeps the pilot buy-all label at the price BuyAllPilot charges: 0 owned→125, 1 owned→75.
	/// Other counts leave it unchanged.
	/// </summary>
	void SetPilotBuyAllButton(int category)
	{
		// This label is reached through StorePilotSubMenu. The buy-all button hidden after
		// purchases is reached through StorePilotMenu.
		if(StorePilotSubMenu.BuyAllButton.activeInHierarchy)
		{
			// Category numbers match DisplayFlagPilot: 1 helmets, 2 goggles, 3 hats.
			if(category==1)
			{
				switch(StoreDataControl.StoreDataNumberHelmets)
				{
				case 0:
					StorePilotSubMenu.BuyAllButton.GetComponentInChildren<UILabel>().text = "125";
					break;
				case 1:
					StorePilotSubMenu.BuyAllButton.GetComponentInChildren<UILabel>().text = "75";
					break;
				default:
					break;
				}
			}
			else if(category==2)
			{
				switch(StoreDataControl.StoreDataNumberGoggles)
				{
				case 0:			
					StorePilotSubMenu.BuyAllButton.GetComponentInChildren<UILabel>().text = "125";			
					break;
				case 1:		
					StorePilotSubMenu.BuyAllButton.GetComponentInChildren<UILabel>().text = "75";		
					break;
				default:
					break;
				}
			}
			else if(category==3)
			{
				switch(StoreDataControl.StoreDataNumberHats)
				{
				case 0:			
					StorePilotSubMenu.BuyAllButton.GetComponentInChildren<UILabel>().text = "125";		
					break;
				case 1:
					StorePilotSubMenu.BuyAllButton.GetComponentInChildren<UILabel>().text = "75";		
					break;
				default:
					break;
				}
			}
		}
	}
	
	/// <summary>
	/// Buys or toggles one pilot item at 50 each. DisplayFlagPilot chooses helmets (1), goggles (2)
	/// or hats (3); DisplayFlagPilotSubMenu chooses the item 1..3.
	/// </summary>
	public void BuyOnePilot()
	{
		
		// DisplayFlagPilot chooses the category and DisplayFlagPilotSubMenu chooses the item.
		// Every item uses the buy, equip or unequip pattern at 50 coins.
		switch(StoreDetails.DisplayFlagPilot) 
		{
		case 1:
			switch(StoreDetails.DisplayFlagPilotSubMenu) 
			{
			case 1:
				// Helmet 1 is index 0 and key "Helmet1".
				if(StoreDataControl.StoreDataHelmet[0]!=1)
				{
					if(StoreDataControl.Coins >= 50)
					{
						StoreDataControl.Coins -= 50;
						StoreDetails.RemainingCoin.GetComponentInChildren<UILabel>().text = StoreDataControl.Coins.ToString();
						PlayerPrefs.SetString("Coins",EncryptionHandler64.Encrypt(StoreDataControl.Coins.ToString()));
						StoreDataControl.StoreDataHelmet[0]=1;
						PlayerPrefs.SetInt("Helmet1",1);
                        DisplayChangedValue("Helmet1",0);	
						// Buying equips the helmet and replaces any equipped hat, since both use
						// CurrentHelmetId.
						StoreCurrentStatus.CurrentHelmetId = 1;
						// The head-item position comes from the current character and the item
						// shown. It is recomputed only on a purchase here, not when an owned item
						// is equipped again.
						StoreCurrentStatus.CurrentHelmetPosition = Pos.GetPosition(StoreCurrentStatus.CurrentCharacterId,StoreDetails.DisplayFlagPilot,StoreDetails.DisplayFlagPilotSubMenu);
							// The pilot button is found under "Center", unlike the decoration
							// buttons.
							Equiped_Unequiped("Center/PilotDisplay/BuyButton",1);
						StoreDataControl.StoreDataNumberHelmets++;
						// Here the count is saved before the buy-all label is updated. Both see
						// the new value.
						PlayerPrefs.SetInt ("HelmetNumber", StoreDataControl.StoreDataNumberHelmets);
							SetPilotBuyAllButton(1);
						// Two owned marks the whole category as owned and hides buy-all, as with
						// decorations.
						if(StoreDataControl.StoreDataNumberHelmets == 2)
						{
							StoreDataControl.StoreDataAllHelmets = 1;
							PlayerPrefs.SetInt ("AllHelmets", 1);
							StorePilotMenu.BuyAllButton.SetActive(false);
							StorePilotMenu.BuyButton.transform.localPosition = new Vector3(-220f,StorePilotMenu.BuyButton.transform.localPosition.y,StorePilotMenu.BuyButton.transform.localPosition.z);
						}
						// Refreshes the three helmet slots after the ownership flag is set.
						SetByeStatus(1);
						popupSuccess();	
					}
					else
					{
						popupFail();
						Debug.Log("Purchased failed due to insufficient coins..");
					}
				} 
					else if(StoreCurrentStatus.CurrentHelmetId!=1)
					{
						// Re-equipping an owned helmet leaves CurrentHelmetPosition at its last
						// computed value.
						StoreCurrentStatus.CurrentHelmetId = 1;
							Equiped_Unequiped("Center/PilotDisplay/BuyButton",1);
						Debug.Log("CurrentHelmet : 1");
					}
							else
							{
						StoreCurrentStatus.CurrentHelmetId = 0;
								Equiped_Unequiped("Center/PilotDisplay/BuyButton",2);
						Debug.Log("CurrentHelmet : 0");
							}
				
				// This log follows the if-else, so it runs for purchases, failures and toggles
				// alike.
				Debug.Log ("Helmet 1 Already Purchased");
				break;
			case 2:
					// Helmet 2 is index 1 and key "Helmet2".
					if(StoreDataControl.StoreDataHelmet[1]!=1)
					{
						if(StoreDataControl.Coins >= 50)
						{
							StoreDataControl.Coins -= 50;
							StoreDetails.RemainingCoin.GetComponentInChildren<UILabel>().text = StoreDataControl.Coins.ToString();
							PlayerPrefs.SetString("Coins",EncryptionHandler64.Encrypt(StoreDataControl.Coins.ToString()));
							StoreDataControl.StoreDataHelmet[1]=1;
							PlayerPrefs.SetInt("Helmet2",1);
							DisplayChangedValue("Helmet2",0);
							StoreCurrentStatus.CurrentHelmetId = 2;
							// The position is computed from the displayed category and item, here
							// helmet 2.
							StoreCurrentStatus.CurrentHelmetPosition = Pos.GetPosition(StoreCurrentStatus.CurrentCharacterId,StoreDetails.DisplayFlagPilot,StoreDetails.DisplayFlagPilotSubMenu);
							Equiped_Unequiped("Center/PilotDisplay/BuyButton",1);
							StoreDataControl.StoreDataNumberHelmets++;
							PlayerPrefs.SetInt ("HelmetNumber", StoreDataControl.StoreDataNumberHelmets);
							SetPilotBuyAllButton(1);
							if(StoreDataControl.StoreDataNumberHelmets == 2)
							{
								StoreDataControl.StoreDataAllHelmets = 1;
								PlayerPrefs.SetInt ("AllHelmets", 1);
								StorePilotMenu.BuyAllButton.SetActive(false);
								StorePilotMenu.BuyButton.transform.localPosition = new Vector3(-220f,StorePilotMenu.BuyButton.transform.localPosition.y,StorePilotMenu.BuyButton.transform.localPosition.z);
							}
							SetByeStatus(1);
							popupSuccess();
						}
						else
						{
							popupFail();
							Debug.Log("Purchased failed due to insufficient coins..");
						}
					} 
					else if(StoreCurrentStatus.CurrentHelmetId!=2)
					{
						StoreCurrentStatus.CurrentHelmetId = 2;
							Equiped_Unequiped("Center/PilotDisplay/BuyButton",1);
						Debug.Log("CurrentHelmet : 2");
					}
							else
							{
						StoreCurrentStatus.CurrentHelmetId = 0;
								Equiped_Unequiped("Center/PilotDisplay/BuyButton",2);
						Debug.Log("CurrentHelmet : 0");
							}
				
				Debug.Log ("Helmet 2 Already Purchased");
				break;
			case 3:
						// Helmet 3 is index 2 and key "Helmet3".
						if(StoreDataControl.StoreDataHelmet[2]!=1)
						{
							if(StoreDataControl.Coins >= 50)
							{
								StoreDataControl.Coins -= 50;
								StoreDetails.RemainingCoin.GetComponentInChildren<UILabel>().text = StoreDataControl.Coins.ToString();
								PlayerPrefs.SetString("Coins",EncryptionHandler64.Encrypt(StoreDataControl.Coins.ToString()));
								StoreDataControl.StoreDataHelmet[2]=1;
								PlayerPrefs.SetInt("Helmet3",1);
								DisplayChangedValue("Helmet3",0);
								StoreCurrentStatus.CurrentHelmetId = 3;
								StoreCurrentStatus.CurrentHelmetPosition = Pos.GetPosition(StoreCurrentStatus.CurrentCharacterId,StoreDetails.DisplayFlagPilot,StoreDetails.DisplayFlagPilotSubMenu);
								Equiped_Unequiped("Center/PilotDisplay/BuyButton",1);
								StoreDataControl.StoreDataNumberHelmets++;
								PlayerPrefs.SetInt ("HelmetNumber", StoreDataControl.StoreDataNumberHelmets);
								SetPilotBuyAllButton(1);
								if(StoreDataControl.StoreDataNumberHelmets == 2)
								{
									StoreDataControl.StoreDataAllHelmets = 1;
									PlayerPrefs.SetInt ("AllHelmets", 1);
									StorePilotMenu.BuyAllButton.SetActive(false);
									StorePilotMenu.BuyButton.transform.localPosition = new Vector3(-220f,StorePilotMenu.BuyButton.transform.localPosition.y,StorePilotMenu.BuyButton.transform.localPosition.z);
								}
								SetByeStatus(1);
								popupSuccess();
							}
							else
							{
								popupFail();
								Debug.Log("Purchased failed due to insufficient coins..");
							}
						} 
				else if(StoreCurrentStatus.CurrentHelmetId!=3)
				{
					StoreCurrentStatus.CurrentHelmetId = 3;
							Equiped_Unequiped("Center/PilotDisplay/BuyButton",1);
					Debug.Log("CurrentHelmet : 3");
				}
					else
					{
					StoreCurrentStatus.CurrentHelmetId = 0;
							Equiped_Unequiped("Center/PilotDisplay/BuyButton",2);
					Debug.Log("CurrentHelmet : 0");
					}

				Debug.Log ("Helmet 3 Already Purchased");
				break;
			default:
                 Debug.Log("Deafault purchase option for Helmet called..");
				break;
			}
			break;
		case 2:
            Debug.Log("Goggle Funtions called");
			// Goggles use StoreDataGoggle and CurrentGoggleId. They do not touch the helmet
			// position.
			switch(StoreDetails.DisplayFlagPilotSubMenu) 
			{
			case 1:
				if(StoreDataControl.StoreDataGoggle[0]!=1)
				{
					if(StoreDataControl.Coins >= 50)
					{
						StoreDataControl.Coins -= 50;
						StoreDetails.RemainingCoin.GetComponentInChildren<UILabel>().text = StoreDataControl.Coins.ToString();
						PlayerPrefs.SetString("Coins",EncryptionHandler64.Encrypt(StoreDataControl.Coins.ToString()));
						StoreDataControl.StoreDataGoggle[0]=1;
						PlayerPrefs.SetInt("Goggle1",1);
						DisplayChangedValue("Goggle1",0);
						// No position is computed for goggles. Only helmets and hats update
						// CurrentHelmetPosition.
						StoreCurrentStatus.CurrentGoggleId = 1;
						Equiped_Unequiped("Center/PilotDisplay/BuyButton",1);
						StoreDataControl.StoreDataNumberGoggles++;
						PlayerPrefs.SetInt ("GoggleNumber", StoreDataControl.StoreDataNumberGoggles);
							SetPilotBuyAllButton(2);
						if(StoreDataControl.StoreDataNumberGoggles == 2)
						{
							StoreDataControl.StoreDataAllGoggles = 1;
							PlayerPrefs.SetInt ("AllGoggles", 1);
							StorePilotMenu.BuyAllButton.SetActive(false);
							StorePilotMenu.BuyButton.transform.localPosition = new Vector3(-220f,StorePilotMenu.BuyButton.transform.localPosition.y,StorePilotMenu.BuyButton.transform.localPosition.z);
						}
						// Category 2 refreshes the slots from the goggle array.
						SetByeStatus(2);
						popupSuccess();
					}
					else
					{
						popupFail();
						Debug.Log("Purchased failed due to insufficient coins..");
					}
				} 
					else if(StoreCurrentStatus.CurrentGoggleId!=1)
					{
						StoreCurrentStatus.CurrentGoggleId = 1;
							Equiped_Unequiped("Center/PilotDisplay/BuyButton",1);
						Debug.Log("CurrentGoggle : 1");
					}
							else
							{
						StoreCurrentStatus.CurrentGoggleId = 0;
								Equiped_Unequiped("Center/PilotDisplay/BuyButton",2);
						Debug.Log("CurrentGoggle : 0");
							}
				
				Debug.Log ("Goggle 1 Already Purchased");
				break;
			case 2:
				// Goggle 2 is index 1 and key "Goggle2".
				if(StoreDataControl.StoreDataGoggle[1]!=1)
				{
					if(StoreDataControl.Coins >= 50)
					{
						StoreDataControl.Coins -= 50;
						StoreDetails.RemainingCoin.GetComponentInChildren<UILabel>().text = StoreDataControl.Coins.ToString();
						PlayerPrefs.SetString("Coins",EncryptionHandler64.Encrypt(StoreDataControl.Coins.ToString()));
						StoreDataControl.StoreDataGoggle[1]=1;
						PlayerPrefs.SetInt("Goggle2",1);
						DisplayChangedValue("Goggle2",0);
						StoreCurrentStatus.CurrentGoggleId = 2;
						Equiped_Unequiped("Center/PilotDisplay/BuyButton",1);
						StoreDataControl.StoreDataNumberGoggles++;
						PlayerPrefs.SetInt ("GoggleNumber", StoreDataControl.StoreDataNumberGoggles);
							SetPilotBuyAllButton(2);
						if(StoreDataControl.StoreDataNumberGoggles == 2)
						{
							StoreDataControl.StoreDataAllGoggles = 1;
							PlayerPrefs.SetInt ("AllGoggles", 1);
							StorePilotMenu.BuyAllButton.SetActive(false);
							StorePilotMenu.BuyButton.transform.localPosition = new Vector3(-220f,StorePilotMenu.BuyButton.transform.localPosition.y,StorePilotMenu.BuyButton.transform.localPosition.z);
						}
						SetByeStatus(2);
						popupSuccess();
					}
					else
					{
						popupFail();
						Debug.Log("Purchased failed due to insufficient coins..");
					}
				} 
					else if(StoreCurrentStatus.CurrentGoggleId!=2)
					{
						StoreCurrentStatus.CurrentGoggleId = 2;
							Equiped_Unequiped("Center/PilotDisplay/BuyButton",1);
						Debug.Log("CurrentGoggle : 2");
					}
							else
							{
						StoreCurrentStatus.CurrentGoggleId = 0;
								Equiped_Unequiped("Center/PilotDisplay/BuyButton",2);
						Debug.Log("CurrentGoggle : 0");
							}
				
				Debug.Log ("Goggle 2 Already Purchased");
				break;
			case 3:
				       // Goggle 3 is index 2 and key "Goggle3".
				       if(StoreDataControl.StoreDataGoggle[2]!=1)
						{
							if(StoreDataControl.Coins >= 50)
							{
								StoreDataControl.Coins -= 50;
							StoreDetails.RemainingCoin.GetComponentInChildren<UILabel>().text = StoreDataControl.Coins.ToString();
								PlayerPrefs.SetString("Coins",EncryptionHandler64.Encrypt(StoreDataControl.Coins.ToString()));
								StoreDataControl.StoreDataGoggle[2]=1;
								PlayerPrefs.SetInt("Goggle3",1);
								DisplayChangedValue("Goggle3",0);
								StoreCurrentStatus.CurrentGoggleId = 3;
							Equiped_Unequiped("Center/PilotDisplay/BuyButton",1);
								StoreDataControl.StoreDataNumberGoggles++;
								PlayerPrefs.SetInt ("GoggleNumber", StoreDataControl.StoreDataNumberGoggles);
								SetPilotBuyAllButton(2);
								if(StoreDataControl.StoreDataNumberGoggles == 2)
								{
									StoreDataControl.StoreDataAllGoggles = 1;
									PlayerPrefs.SetInt ("AllGoggles", 1);
								StorePilotMenu.BuyAllButton.SetActive(false);
								StorePilotMenu.BuyButton.transform.localPosition = new Vector3(-220f,StorePilotMenu.BuyButton.transform.localPosition.y,StorePilotMenu.BuyButton.transform.localPosition.z);
								}
								SetByeStatus(2);
								popupSuccess();
							}
							else
							{
								popupFail();
								Debug.Log("Purchased failed due to insufficient coins..");
							}
						} 
				else if(StoreCurrentStatus.CurrentGoggleId!=3)
				{
					StoreCurrentStatus.CurrentGoggleId = 3;
							Equiped_Unequiped("Center/PilotDisplay/BuyButton",1);
					Debug.Log("CurrentGoggle : 3");
				}
					else
					{
					StoreCurrentStatus.CurrentGoggleId = 0;
							Equiped_Unequiped("Center/PilotDisplay/BuyButton",2);
					Debug.Log("CurrentGoggle : 0");
					}
			
				Debug.Log ("Goggle 3 Already Purchased");
				break;
			default:
                 Debug.Log("Deafault purchase option for Goggle called..");
				break;
			}
			break;
		case 3:
			Debug.Log("Hat Funtions called");
			switch(StoreDetails.DisplayFlagPilotSubMenu) 
			{
			case 1:
				// Hats share the helmet array (indices 3..5, keys Helmet4..6) and CurrentHelmetId
				// (4..6). A hat and a helmet cannot both be equipped.
				if(StoreDataControl.StoreDataHelmet[3]!=1)
				{
					if(StoreDataControl.Coins >= 50)
					{
						StoreDataControl.Coins -= 50;
						StoreDetails.RemainingCoin.GetComponentInChildren<UILabel>().text = StoreDataControl.Coins.ToString();
						PlayerPrefs.SetString("Coins",EncryptionHandler64.Encrypt(StoreDataControl.Coins.ToString()));
						StoreDataControl.StoreDataHelmet[3]=1;
						PlayerPrefs.SetInt("Helmet4",1);
						DisplayChangedValue("Helmet4",0);
						StoreCurrentStatus.CurrentHelmetId = 4;
						// Hats recompute the head position as helmets do, with DisplayFlagPilot 3
						// passed in.
						StoreCurrentStatus.CurrentHelmetPosition = Pos.GetPosition(StoreCurrentStatus.CurrentCharacterId,StoreDetails.DisplayFlagPilot,StoreDetails.DisplayFlagPilotSubMenu);
						Equiped_Unequiped("Center/PilotDisplay/BuyButton",1);
						// Hats keep their own count even though they share the helmet ownership
						// array.
						StoreDataControl.StoreDataNumberHats++;
						PlayerPrefs.SetInt ("HatNumber", StoreDataControl.StoreDataNumberHats);
							SetPilotBuyAllButton(3);
						if(StoreDataControl.StoreDataNumberHats == 2)
						{
							StoreDataControl.StoreDataAllHats = 1;
							PlayerPrefs.SetInt ("AllHats", 1);
							StorePilotMenu.BuyAllButton.SetActive(false);
							StorePilotMenu.BuyButton.transform.localPosition = new Vector3(-220f,StorePilotMenu.BuyButton.transform.localPosition.y,StorePilotMenu.BuyButton.transform.localPosition.z);
						}
						// Category 3 slots read helmet indices 3 to 5.
						SetByeStatus(3);
						popupSuccess();
					}
					else
					{
						popupFail();
						Debug.Log("Purchased failed due to insufficient coins..");
					}
				} 
					else if(StoreCurrentStatus.CurrentHelmetId!=4)
					{
						// Equip id 4 means hat 1. Setting it replaces any equipped helmet.
						StoreCurrentStatus.CurrentHelmetId = 4;
							Equiped_Unequiped("Center/PilotDisplay/BuyButton",1);
						Debug.Log("CurrentHelmet : 4");
					}
							else
							{
						StoreCurrentStatus.CurrentHelmetId = 0;
								Equiped_Unequiped("Center/PilotDisplay/BuyButton",2);
						Debug.Log("CurrentHelmet : 0");
							}
			
				Debug.Log ("Hat 1 Already Purchased");
				break;
			case 2:
				// Hat 2 is helmet index 4 and key "Helmet5".
				if(StoreDataControl.StoreDataHelmet[4]!=1)
				{
					if(StoreDataControl.Coins >= 50)
					{
						StoreDataControl.Coins -= 50;
						StoreDetails.RemainingCoin.GetComponentInChildren<UILabel>().text = StoreDataControl.Coins.ToString();
						PlayerPrefs.SetString("Coins",EncryptionHandler64.Encrypt(StoreDataControl.Coins.ToString()));
						StoreDataControl.StoreDataHelmet[4]=1;
						PlayerPrefs.SetInt("Helmet5",1);
						DisplayChangedValue("Helmet5",0);
						StoreCurrentStatus.CurrentHelmetId = 5;
						StoreCurrentStatus.CurrentHelmetPosition = Pos.GetPosition(StoreCurrentStatus.CurrentCharacterId,StoreDetails.DisplayFlagPilot,StoreDetails.DisplayFlagPilotSubMenu);
						Equiped_Unequiped("Center/PilotDisplay/BuyButton",1);
						StoreDataControl.StoreDataNumberHats++;
						PlayerPrefs.SetInt ("HatNumber", StoreDataControl.StoreDataNumberHats);
							SetPilotBuyAllButton(3);
						if(StoreDataControl.StoreDataNumberHats == 2)
						{
							StoreDataControl.StoreDataAllHats = 1;
							PlayerPrefs.SetInt ("AllHats", 1);
							StorePilotMenu.BuyAllButton.SetActive(false);
							StorePilotMenu.BuyButton.transform.localPosition = new Vector3(-220f,StorePilotMenu.BuyButton.transform.localPosition.y,StorePilotMenu.BuyButton.transform.localPosition.z);
						}
						SetByeStatus(3);
						popupSuccess();
					}
					else
					{
						popupFail();
						Debug.Log("Purchased failed due to insufficient coins..");
					}
				} 
					else if(StoreCurrentStatus.CurrentHelmetId!=5)
					{
						StoreCurrentStatus.CurrentHelmetId = 5;
							Equiped_Unequiped("Center/PilotDisplay/BuyButton",1);
						Debug.Log("CurrentHelmet : 5");
					}
							else
							{
						StoreCurrentStatus.CurrentHelmetId = 0;
								Equiped_Unequiped("Center/PilotDisplay/BuyButton",2);
						Debug.Log("CurrentHelmet : 0");
							}
				
				Debug.Log ("Hat 2 Already Purchased");
				break;
			case 3:
				// Hat 3 is helmet index 5 and key "Helmet6".
				if(StoreDataControl.StoreDataHelmet[5]!=1)
				{
					if(StoreDataControl.Coins >= 50)
					{
						StoreDataControl.Coins -= 50;
						StoreDetails.RemainingCoin.GetComponentInChildren<UILabel>().text = StoreDataControl.Coins.ToString();
						PlayerPrefs.SetString("Coins",EncryptionHandler64.Encrypt(StoreDataControl.Coins.ToString()));
						StoreDataControl.StoreDataHelmet[5]=1;
						PlayerPrefs.SetInt("Helmet6",1);
						DisplayChangedValue("Helmet6",0);
						StoreCurrentStatus.CurrentHelmetId = 6;
						StoreCurrentStatus.CurrentHelmetPosition = Pos.GetPosition(StoreCurrentStatus.CurrentCharacterId,StoreDetails.DisplayFlagPilot,StoreDetails.DisplayFlagPilotSubMenu);
						Equiped_Unequiped("Center/PilotDisplay/BuyButton",1);
						StoreDataControl.StoreDataNumberHats++;
						PlayerPrefs.SetInt ("HatNumber", StoreDataControl.StoreDataNumberHats);
							SetPilotBuyAllButton(3);
						if(StoreDataControl.StoreDataNumberHats == 2)
						{
							StoreDataControl.StoreDataAllHats = 1;
							PlayerPrefs.SetInt ("AllHats", 1);
							StorePilotMenu.BuyAllButton.SetActive(false);
							StorePilotMenu.BuyButton.transform.localPosition = new Vector3(-220f,StorePilotMenu.BuyButton.transform.localPosition.y,StorePilotMenu.BuyButton.transform.localPosition.z);
						}
						// In this case the popup comes before the slot refresh, the reverse of the
						// other pilot cases.
						popupSuccess();
						SetByeStatus(3);
					}
					else
					{
						popupFail();
						Debug.Log("Purchased failed due to insufficient coins..");
					}
				} 
					else if(StoreCurrentStatus.CurrentHelmetId!=6)
					{
						StoreCurrentStatus.CurrentHelmetId = 6;
							Equiped_Unequiped("Center/PilotDisplay/BuyButton",1);
						Debug.Log("CurrentHelmet : 6");
					}
							else
							{
						StoreCurrentStatus.CurrentHelmetId = 0;
								Equiped_Unequiped("Center/PilotDisplay/BuyButton",2);
						Debug.Log("CurrentHelmet : 0");
							}
				
				Debug.Log ("Hat 3 Already Purchased");
				break;
			default:
                Debug.Log("Deafault purchase option for Helmet called..");
				break;
			}
			break;
		// Unknown categories do nothing and log nothing.
		default:
			
			break;
		}
		
	}



	/// <summary>
	/// Buy-all for the pilot category shown. It is charged only while the All flag is 0 and the
	/// count is 0 (125) or 1 (75).
	/// </summary>
	public void BuyAllPilot()
	{
		// Each category goes to its own helper, and the helper does the balance check.
		switch(StoreDetails.DisplayFlagPilot) 
		{
		case 1:
			// The single-item path sets this flag at two owned, so the counts reaching the switch
			// are normally 0 or 1.
			if(StoreDataControl.StoreDataAllHelmets == 0)
			{
			switch(StoreDataControl.StoreDataNumberHelmets)
			{
			case 0:
				// The price matches the 125 label that SetPilotBuyAllButton shows at zero owned.
				AllHelmet(125);
				break;
			case 1:
				AllHelmet(75); 
				break;
			// A count of 2 or more with the flag still 0 leads here and does nothing.
			default:
				break;
			}
			}
		else
				{
            Debug.Log("All Helmets are Purchased....");
		}
			break; 
		case 2:
				if(StoreDataControl.StoreDataAllGoggles == 0)
				{		
			switch(StoreDataControl.StoreDataNumberGoggles)
			{
			case 0:
				// Goggles use the same two-step prices as helmets.
				AllGoggle(125);
				break;
			case 1:
				AllGoggle(75);
				break;
			default:
				break;
			}
			}
				else
		{
            Debug.Log("All Goggles are Purchased....");
		}
			break;
		case 3:
				if(StoreDataControl.StoreDataAllHats == 0)
				{		
			switch(StoreDataControl.StoreDataNumberHats)
			{
			case 0:
				// Hats use the same two-step prices.
				AllHat(125);
				break;
			case 1:
				AllHat(75);
				break;
			default:
				break;
			}
			}
				else
		{
            Debug.Log("All Hats are Purchased....");
		}
			break;
		default:
			
			break;
		}
		

	}

	/// <summary>
	/// Marks hats owned at helmet indices 3..5, keys Helmet4..6. The log counts them as Hat 1..3
	/// (j-2).
	/// </summary>
	void AllHat(int Price)
	{
		
		// The balance is checked here, so a shortfall shows the fail popup and changes nothing.
		if(StoreDataControl.Coins>=Price) 
		{
			StoreDataControl.Coins -= Price;
			StoreDetails.RemainingCoin.GetComponentInChildren<UILabel>().text = StoreDataControl.Coins.ToString();
			PlayerPrefs.SetString("Coins",EncryptionHandler64.Encrypt(StoreDataControl.Coins.ToString()));
			Debug.Log("Buy Functon for Allhats called");
			// j 3 to 5 covers the hat half of the helmet array. Helmets at 0 to 2 are not touched.
			for(int j=3;j<6;j++)
			{
				// j+1 gives keys Helmet4 to Helmet6.
				PlayerPrefs.SetInt("Helmet"+(j+1), 1);
				StoreDataControl.StoreDataHelmet[j] = 1;
				Debug.Log("Status of Hat "+(j-2)+" - "+PlayerPrefs.GetInt("Helmet"+(j+1)));
			}
			// The hat flag is separate from AllHelmets, so buying all hats leaves the helmet
			// buy-all available.
			PlayerPrefs.SetInt ("AllHats", 1);
			StoreDataControl.StoreDataAllHats = 1;
			StorePilotMenu.BuyAllButton.SetActive(false);
			StorePilotMenu.BuyButton.transform.localPosition = new Vector3(-220f,StorePilotMenu.BuyButton.transform.localPosition.y,StorePilotMenu.BuyButton.transform.localPosition.z);
			// Resets the pilot button to its unequipped look without changing CurrentHelmetId.
			Equiped_Unequiped("Center/PilotDisplay/BuyButton",2);
			// Category 3 re-reads indices 3 to 5 for the three slots.
			SetByeStatus(3);
						popupSuccess();
		}
		else
		{
				popupFail();
				Debug.Log("Purchased failed due to insufficient coins..");
		}
		
	}
	
	
	/// <summary>
	/// Marks goggles owned at indices 0..2, keys Goggle1..3.
	/// </summary>
	void AllGoggle(int Price)
	{
		
		if(StoreDataControl.Coins>=Price) 
		{
			StoreDataControl.Coins -= Price;
			StoreDetails.RemainingCoin.GetComponentInChildren<UILabel>().text = StoreDataControl.Coins.ToString();
			PlayerPrefs.SetString("Coins",EncryptionHandler64.Encrypt(StoreDataControl.Coins.ToString()));
			Debug.Log("Buy Functon for AllGoggles called");
			// Writes Goggle1 to Goggle3 and indices 0 to 2.
			for(int j=0;j<3;j++)
			{
				PlayerPrefs.SetInt("Goggle"+(j+1), 1);
				StoreDataControl.StoreDataGoggle[j] = 1;
			}
			// Logs the three goggle keys after they are written.
			DisplayChangedValue("Goggle",3);
			PlayerPrefs.SetInt ("AllGoggles", 1);
			StoreDataControl.StoreDataAllGoggles = 1;
			StorePilotMenu.BuyAllButton.SetActive(false);
			StorePilotMenu.BuyButton.transform.localPosition = new Vector3(-220f,StorePilotMenu.BuyButton.transform.localPosition.y,StorePilotMenu.BuyButton.transform.localPosition.z);
			// The button look changes, but CurrentGoggleId keeps its value.
			Equiped_Unequiped("Center/PilotDisplay/BuyButton",2);
			SetByeStatus(2);
						popupSuccess();
		}
		else
		{
				popupFail();
				Debug.Log("Purchased failed due to insufficient coins..");
		}
		
	}
	
	/// <summary>
	/// Marks helmets owned at indices 0..2, keys Helmet1..3. Hats at 3..5 are not touched.
	/// </summary>
	void AllHelmet(int Price)
	{
		
		if(StoreDataControl.Coins>=Price) 
		{
			StoreDataControl.Coins -= Price;
			StoreDetails.RemainingCoin.GetComponentInChildren<UILabel>().text = StoreDataControl.Coins.ToString();
			PlayerPrefs.SetString("Coins",EncryptionHandler64.Encrypt(StoreDataControl.Coins.ToString()));
			Debug.Log("Buy Functon for AllHelmets called ");
			// Only indices 0 to 2 are written, so owning all helmets says nothing about hats.
			for(int j=0;j<3;j++)
			{
				PlayerPrefs.SetInt("Helmet"+(j+1), 1);
				StoreDataControl.StoreDataHelmet[j] = 1;
			}
			// Logs Helmet1 to Helmet3. The hat keys are not included.
			DisplayChangedValue("Helmet",3);
			PlayerPrefs.SetInt ("AllHelmets", 1);
			StoreDataControl.StoreDataAllHelmets = 1;
			StorePilotMenu.BuyAllButton.SetActive(false);
			StorePilotMenu.BuyButton.transform.localPosition = new Vector3(-220f,StorePilotMenu.BuyButton.transform.localPosition.y,StorePilotMenu.BuyButton.transform.localPosition.z);
			// Shows the unequipped look even if a helmet is currently equipped. The equipped id is
			// not changed here.
			Equiped_Unequiped("Center/PilotDisplay/BuyButton",2);
			SetByeStatus(1);
						popupSuccess();
		}
		else
		{
				popupFail();
				Debug.Log("Purchased failed due to insufficient coins..");
		}
	}
	
	/// <summary>
	/// Shows a short result message. The "popup" prefab must be in Resources with a Label child,
	/// and the store panel clone must exist, or this throws.
	/// </summary>
	void popupSuccess()
	{
		GameObject popup;
		// The prefab is loaded from Resources on every call. If the asset is not a GameObject, the
		// cast gives null and the next line throws.
		popup=Instantiate(Resources.Load("popup")) as GameObject;
		// Parenting under the store panel draws the popup with the store UI. The 0.6 scale is
		// applied after parenting, so it is relative to the panel.
		popup.transform.parent = GameObject.Find("Camera/StorePanel(Clone)").transform;
		// The scale is applied after parenting, so it is local to the store panel.
		popup.transform.localScale = new Vector3 (0.6f,0.6f,0.6f);
		// The prefab's Label child has its text replaced, so one prefab serves all three messages.
		popup.transform.FindChild("Label").gameObject.GetComponent<UILabel>().text = "PURCHASE SUCCESSFUL";
		// Removed after 2 seconds, so repeated presses can stack several popups for a short time.
		Destroy(popup,2f);
	}
	
	/// <summary>
	/// Shows the fail message with the same prefab, parent, scale and two-second lifetime as the
	/// success popup. Every caller uses it for a balance shortfall.
	/// </summary>
	void popupFail()
	{
		GameObject popup;
		// A new instance is made for each failure, so rapid presses can stack several fail popups.
		popup=Instantiate(Resources.Load("popup")) as GameObject;
		popup.transform.parent = GameObject.Find("Camera/StorePanel(Clone)").transform;
		popup.transform.localScale = new Vector3 (0.6f,0.6f,0.6f);
		popup.transform.FindChild("Label").gameObject.GetComponent<UILabel>().text = "INSUFFICIENT COINS";
		Destroy(popup,2f);
	}
	
	
	
	/// <summary>
	/// Shown while a coin purchase is pending. No timer is set, so it must be destroyed once the
	/// billing result arrives.
	/// </summary>
	void popupWait()
	{
		GameObject popup;
		// Built the same way as the other popups, but it has no Destroy call, so it stays until
		// removed elsewhere.
		popup=Instantiate(Resources.Load("popup")) as GameObject;
		popup.transform.parent = GameObject.Find("Camera/StorePanel(Clone)").transform;
		popup.transform.localScale = new Vector3 (0.6f,0.6f,0.6f);
		// Only the text differs from the other popups. Code that removes it must find it by its
		// own means, since no reference is kept here.
		popup.transform.FindChild("Label").gameObject.GetComponent<UILabel>().text = "PLEASE WAIT...";
	}	
	
}
