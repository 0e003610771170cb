/*
 * Runs the pilot section of the store. Three tabs (helmets, goggles, hats) share one set of three
 * item slots, one price row, one buy button and one buy-all button, all found by scene path in
 * Start. Each public tab handler records its tab in StoreDetails.DisplayFlagPilot, refreshes the
 * price row from the ownership flags in StoreDataControl, shows or hides buy-all and shifts the
 * buy button to match, then calls its Set method and finally ChooseAssets. The Set methods read
 * the current ids from StoreCurrentStatus, reskin the slots, write the partial id, sub-menu index,
 * positions and scales back to that shared static state, pick a buy-button sprite set through
 * Equiped_UnEquiped and call StorePrototype. ChooseAssets reads DisplayFlagPilot, so each handler
 * sets that flag before anything else.
 */
using UnityEngine;

public class StorePilotMenu : MonoBehaviour {
	/// <summary>
	/// Header image whose texture ChooseAssets swaps for each tab.
	/// </summary>
	private GameObject UpperText;
	/// <summary>
	/// The three item slots, found at PilotDisplay/1, 2 and 3, are reused by every tab; SetHelmet,
	/// SetGoggle and SetHat overwrite all of their sprites each time.
	/// </summary>
	private GameObject SubMenuObjectOne;
	private GameObject SubMenuObjectTwo;
	private GameObject SubMenuObjectThree;
	/// <summary>
	/// Tab buttons. ResetPilot re-enables all three, then the current tab is marked and its
	/// collider is disabled so it can't be pressed again while shown.
	/// </summary>
	private GameObject HelmetButton;
	private GameObject GogglesButton;
	private GameObject HatsButton;
	/// <summary>
	/// Static, so the one buy button found in Start is shared by every instance of this class and
	/// is reachable without a reference. Equiped_UnEquiped reskins it and the tab handlers move it.
	/// </summary>
	public static GameObject BuyButton;
	/// <summary>
	/// Hidden when the tab's all-items flag is 1. SetBuyAllButton changes its price label only
	/// while it is active in the hierarchy.
	/// </summary>
	public static GameObject BuyAllButton;
	//Scripts that I need.
	private StorePrototype Proto=new StorePrototype();
	/// <summary>
	/// Gives per-character placement. In the calls here GetPosition takes the character id, a
	/// category (1 helmets, 2 goggles, 3 hats) and a slot from 1 to 3, and GetScale takes only the
	/// character id.
	/// </summary>
	private StorePosition pos=new StorePosition();

	/// <summary>
	/// Runs once. It caches the scene objects and then builds the helmet tab by hand instead of
	/// through FunctionHelmet and ChooseAssets, so the header texture and the buy-all price label
	/// are not set here.
	/// </summary>
	void Start () {

		//Get Objects !
		BuyButton = GameObject.Find("PilotDisplay/BuyButton");
		BuyAllButton = GameObject.Find("PilotDisplay/BuyAllButton");
		HelmetButton = GameObject.Find("Pilot/Helmet");
		GogglesButton = GameObject.Find("Pilot/Goggles");
		HatsButton = GameObject.Find("Pilot/Hats");
		UpperText = GameObject.Find("PilotDisplay/UpperText");
		SubMenuObjectOne = GameObject.Find("PilotDisplay/1");
		SubMenuObjectTwo = GameObject.Find("PilotDisplay/2");
		SubMenuObjectThree = GameObject.Find("PilotDisplay/3");

		// Price row and slots are filled first. SetHelmet also picks a buy-button sprite set,
		// which the default block further down may replace.
		SetByeStatus(1);
		SetHelmet();

		//Always default when loading.
		ResetPilot();
		//you are always at helmet screen so set helmet button equiped.
		HelmetButton.GetComponent<UIButton>().UpdateColor(false,true);
		// The helmet tab is marked the same way ChooseAssets marks it: UpdateColor(false,true) and
		// a disabled collider.
		HelmetButton.GetComponent<BoxCollider>().enabled=false;
		

		//To take into account helmets unlocked by purchases.
		if(StoreDataControl.StoreDataAllHelmets==1)
		{
			// Every helmet owned: buy-all is hidden and the buy button moves to x -220. Otherwise
			// buy-all shows and the buy button sits at -320 beside it. Only x changes; y and z are
			// copied from the current position.
			BuyAllButton.SetActive(false);
			BuyButton.transform.localPosition=new Vector3(-220,BuyButton.transform.localPosition.y,BuyButton.transform.localPosition.z);
		}
		else
		{
			BuyAllButton.SetActive(true);
			BuyButton.transform.localPosition=new Vector3(-320,BuyButton.transform.localPosition.y,BuyButton.transform.localPosition.z);
		}



		//For default. 
		if(StoreCurrentStatus.CurrentHelmetId==0 ||StoreCurrentStatus.CurrentHelmetId>3  )
		{
			// Reached when no helmet slot id from 1 to 3 is current, for example 0 or a hat id
			// from 4 to 6. Owning the first helmet (index 0) gives sprite set 1, otherwise the buy
			// set 0, replacing whatever SetHelmet chose.
			if(StoreDataControl.StoreDataHelmet[0]==1)
			{
						//Default everytime.
						Debug.Log("Called");
						Equiped_UnEquiped(1);

			}
			else
			{
				Equiped_UnEquiped(0);

			}
		}



		//To start the game with a goggle say other than premade skin. 
		if(StoreCurrentStatus.CurrentGoggleId!=0)
		{
			
			// Only for a non-zero goggle id. It recomputes the current goggle position and scale
			// for the current character before StorePrototype is called. Start passes 0 to
			// DisplayGoggle, while SetGoggle passes 1.
			StoreCurrentStatus.CurrentGogglePosition=pos.GetPosition(StoreCurrentStatus.CurrentCharacterId,2,StoreCurrentStatus.CurrentGoggleId);
			StoreCurrentStatus.CurrentGoggleScale=pos.GetScale(StoreCurrentStatus.CurrentCharacterId);
			Proto.DisplayGoggle(0);
			Debug.Log("Current Goggle id  : "+StoreCurrentStatus.CurrentCharacterId + " Called");
		}
	}
	
/// <summary>
/// Displaying the lock or equiped.
/// </summary>
/// <param name="ItemCatagory">Item catagory.</param>
	public void SetByeStatus(int ItemCatagory)
	{
		// Categories 1 and 2 read ownership indexes 0 to 2 of the helmet and goggle arrays.
		// Category 3 reads helmet indexes 3 to 5, so hats keep their ownership in the helmet
		// array. Any other value changes nothing.
		switch(ItemCatagory)
		{
		case 1:
			for(int i=0;i<3;i++)
			{
				// Slot i maps to PilotDisplay/Price1 to Price3. An owned item (flag 1) hides the
				// price texture and Label and shows the BuyStatus label; any other flag does the
				// reverse. A missing Price object fails at the name lookup on the next line.
				GameObject PriceObject=GameObject.Find("PilotDisplay/Price"+(i+1));
				Debug.Log(PriceObject.name);
				if(StoreDataControl.StoreDataHelmet[i]==1)
				{
					PriceObject.GetComponent<UITexture>().enabled=false;
					PriceObject.transform.FindChild("Label").GetComponent<UILabel>().enabled=false;
					PriceObject.transform.FindChild("BuyStatus").GetComponent<UILabel>().enabled=true;
				}
				else
				{
					PriceObject.GetComponent<UITexture>().enabled=true;
					PriceObject.transform.FindChild("Label").GetComponent<UILabel>().enabled=true;
					PriceObject.transform.FindChild("BuyStatus").GetComponent<UILabel>().enabled=false;
				}
			}
			break;
		case 2:

			for(int i=0;i<3;i++)
			{
				GameObject PriceObject=GameObject.Find("PilotDisplay/Price"+(i+1));
				Debug.Log(PriceObject.name);
				if(StoreDataControl.StoreDataGoggle[i]==1)
				{
					PriceObject.GetComponent<UITexture>().enabled=false;
					PriceObject.transform.FindChild("Label").GetComponent<UILabel>().enabled=false;
					PriceObject.transform.FindChild("BuyStatus").GetComponent<UILabel>().enabled=true;
				}
				else
				{
					PriceObject.GetComponent<UITexture>().enabled=true;
					PriceObject.transform.FindChild("Label").GetComponent<UILabel>().enabled=true;
					PriceObject.transform.FindChild("BuyStatus").GetComponent<UILabel>().enabled=false;
				}
			}
			break;
		case 3:
			{
				// count keeps the price slot at 1 to 3 while i runs from 3 to 5. For example, i=4
				// gives count 2, so StoreDataHelmet[4] drives PilotDisplay/Price2.
				int count=1;
				for(int i=3;i<6;i++)
				{
					GameObject PriceObject=GameObject.Find("PilotDisplay/Price"+count);
					Debug.Log(PriceObject.name);
					if(StoreDataControl.StoreDataHelmet[i]==1)
					{
						PriceObject.GetComponent<UITexture>().enabled=false;
						PriceObject.transform.FindChild("Label").GetComponent<UILabel>().enabled=false;
						PriceObject.transform.FindChild("BuyStatus").GetComponent<UILabel>().enabled=true;
					}
					else
					{
						PriceObject.GetComponent<UITexture>().enabled=true;
						PriceObject.transform.FindChild("Label").GetComponent<UILabel>().enabled=true;
						PriceObject.transform.FindChild("BuyStatus").GetComponent<UILabel>().enabled=false;
					}
						count+=1;
				}
			}

			break;
		default:
			break;
		}

	}
	/// <summary>
	/// No per-frame work; every change happens in the tab handlers.
	/// </summary>
	void Update () {
	
	}

	/// <summary>
	/// Activates the buy button, then sets its shown sprite and every UIImageButton state sprite to
	/// one named set: 0 uses the buy_button sprites, and 1 and 2 use their own sets. Setting
	/// normal, hover and disabled to the same name keeps a later state change from bringing back an
	/// older set. Any other value still activates the button but leaves the sprites as they were.
	/// </summary>
	private void Equiped_UnEquiped(int state)
	{
		BuyButton.SetActive(true);

				switch(state)
				{
				case 0 :
					BuyButton.GetComponentInChildren<UISprite>().spriteName="buy_button_on";
					BuyButton.GetComponent<UIImageButton>().pressedSprite="buy_button_off";
					BuyButton.GetComponent<UIImageButton>().normalSprite="buy_button_on";
					BuyButton.GetComponent<UIImageButton>().disabledSprite="buy_button_on";
					BuyButton.GetComponent<UIImageButton>().hoverSprite="buy_button_on";
					break;
				case 1 :
					BuyButton.GetComponentInChildren<UISprite>().spriteName="ebn";
					BuyButton.GetComponent<UIImageButton>().pressedSprite="ebp";
					BuyButton.GetComponent<UIImageButton>().normalSprite="ebn";
					BuyButton.GetComponent<UIImageButton>().disabledSprite="ebn";
					BuyButton.GetComponent<UIImageButton>().hoverSprite="ebn";
					break;
				case 2 :
					BuyButton.GetComponentInChildren<UISprite>().spriteName="uebn";
					BuyButton.GetComponent<UIImageButton>().pressedSprite="uebp";
					BuyButton.GetComponent<UIImageButton>().normalSprite="uebn";
					BuyButton.GetComponent<UIImageButton>().disabledSprite="uebn";
					BuyButton.GetComponent<UIImageButton>().hoverSprite="uebn";
					break;	
				default:
					break;
										
				}
			}


	/// <summary>
	/// Returns all three tabs to UpdateColor(true,true) with colliders on, so no earlier mark
	/// lingers. Callers then mark only the current tab.
	/// </summary>
	private void ResetPilot()
	{
				//Set all false for any false positives.
				HelmetButton.GetComponent<UIButton>().UpdateColor(true,true);
				HelmetButton.GetComponent<BoxCollider>().enabled=true;
				HatsButton.GetComponent<UIButton>().UpdateColor(true,true);
				HatsButton.GetComponent<BoxCollider>().enabled=true;
				GogglesButton.GetComponent<UIButton>().UpdateColor(true,true);
				GogglesButton.GetComponent<BoxCollider>().enabled=true;
				
}

	/// <summary>
	/// Sets the buy-all price label from StoreDataNumberHelmets, Goggles or Hats for category 1, 2
	/// or 3. A value of 0 gives 125, 1 gives 75, and any other value keeps the existing text. It
	/// does nothing while the button is inactive, so the handlers call it after their SetActive.
	/// </summary>
	private void SetBuyAllButton(int category)
	{
		if(category==1)
		{
			if(BuyAllButton.activeInHierarchy)
			{
					switch(StoreDataControl.StoreDataNumberHelmets)
					{
					case 0:
						BuyAllButton.GetComponentInChildren<UILabel>().text="125";
						break;
					case 1:
						BuyAllButton.GetComponentInChildren<UILabel>().text="75";
						break;
					default:
						break;
					}
			
			}
		}
		else if(category==2)
		{
			if(BuyAllButton.activeInHierarchy)
			{
				switch(StoreDataControl.StoreDataNumberGoggles)
				{
				case 0:
					BuyAllButton.GetComponentInChildren<UILabel>().text="125";
					break;
				case 1:
					BuyAllButton.GetComponentInChildren<UILabel>().text="75";
					break;
				default:
					break;
				}
				
			}
		}
		else if(category==3)
		{
			if(BuyAllButton.activeInHierarchy)
			{
				switch(StoreDataControl.StoreDataNumberHats)
				{
				case 0:
					BuyAllButton.GetComponentInChildren<UILabel>().text="125";
					break;
				case 1:
					BuyAllButton.GetComponentInChildren<UILabel>().text="75";
					break;
				default:
					break;
				}
				
			}
		}
	}

	/// <summary>
	/// Marks the tab named by StoreDetails.DisplayFlagPilot (1 helmets, 2 goggles, 3 hats), loads
	/// that tab's header texture from Resources and prices buy-all. With any other flag every tab
	/// stays reset and unmarked, and the header is unchanged.
	/// </summary>
	private void ChooseAssets()
	{
				//Default
				ResetPilot();
				switch(StoreDetails.DisplayFlagPilot)
				{
				// A missing asset makes Resources.Load return null, and the as cast gives null for
				// a non-texture, so a wrong path blanks the header instead of throwing.
				case 1	:	UpperText.GetComponent<UITexture>().mainTexture=Resources.Load("Text/HelmetsText") as Texture;
							HelmetButton.GetComponent<UIButton>().UpdateColor(false,true);
							HelmetButton.GetComponent<BoxCollider>().enabled=false;

							SetBuyAllButton(1);
							break;
				case 2	:	UpperText.GetComponent<UITexture>().mainTexture=Resources.Load("Text/GogglesText") as Texture;
							GogglesButton.GetComponent<UIButton>().UpdateColor(false,true);
							GogglesButton.GetComponent<BoxCollider>().enabled=false;
							SetBuyAllButton(2);
							break;
				case 3	:	UpperText.GetComponent<UITexture>().mainTexture=Resources.Load("Text/HatsText") as Texture;
							HatsButton.GetComponent<UIButton>().UpdateColor(false,true);
							HatsButton.GetComponent<BoxCollider>().enabled=false;
							SetBuyAllButton(3);
							break;
		
				default	: break;
				}

			}
	/// <summary>
	/// Sets the helmet.
	/// </summary>
	private void SetHelmet()
	{
				// The current helmet id picks which slot gets the _off sprites. Id 3 picks slot
				// three, id 2 slot two, and anything else, including 0, 1 and hat ids 4 to 6,
				// picks slot one. That slot number becomes PartialHelmetId and
				// DisplayFlagPilotSubMenu and is passed to GetPosition with category 1.
				if(StoreCurrentStatus.CurrentHelmetId==3)
				{
					SubMenuObjectOne.GetComponentInChildren<UISprite>().spriteName="helmet1_on";
										SubMenuObjectOne.GetComponent<UIImageButton>().normalSprite="helmet1_on";
										SubMenuObjectOne.GetComponent<UIImageButton>().pressedSprite="helmet1_on";
										SubMenuObjectOne.GetComponent<UIImageButton>().hoverSprite="helmet1_on";
										SubMenuObjectOne.GetComponent<UIImageButton>().disabledSprite="helmet1_on";
					SubMenuObjectTwo.GetComponentInChildren<UISprite>().spriteName="helmet2_on";
										SubMenuObjectTwo.GetComponent<UIImageButton>().normalSprite="helmet2_on";
										SubMenuObjectTwo.GetComponent<UIImageButton>().pressedSprite="helmet2_on";
										SubMenuObjectTwo.GetComponent<UIImageButton>().hoverSprite="helmet2_on";
										SubMenuObjectTwo.GetComponent<UIImageButton>().disabledSprite="helmet2_on";
					SubMenuObjectThree.GetComponentInChildren<UISprite>().spriteName="helmet3_off";
											SubMenuObjectThree.GetComponent<UIImageButton>().normalSprite="helmet3_off";
											SubMenuObjectThree.GetComponent<UIImageButton>().pressedSprite="helmet3_off";
											SubMenuObjectThree.GetComponent<UIImageButton>().hoverSprite="helmet3_off";
											SubMenuObjectThree.GetComponent<UIImageButton>().disabledSprite="helmet3_off";

					// Current and partial positions both take slot 3 for this character, and
					// sprite set 2 is chosen.
					StoreCurrentStatus.PartialHelmetId=3;
					StoreDetails.DisplayFlagPilotSubMenu=3;
					StoreCurrentStatus.CurrentHelmetPosition=pos.GetPosition(StoreCurrentStatus.CurrentCharacterId,1,3);
					StoreCurrentStatus.PartialHelmetPosition=pos.GetPosition(StoreCurrentStatus.CurrentCharacterId,1,3);
					Equiped_UnEquiped(2);

				}
				else if(StoreCurrentStatus.CurrentHelmetId==2)
				{
					SubMenuObjectOne.GetComponentInChildren<UISprite>().spriteName="helmet1_on";
										SubMenuObjectOne.GetComponent<UIImageButton>().normalSprite="helmet1_on";
										SubMenuObjectOne.GetComponent<UIImageButton>().pressedSprite="helmet1_on";
										SubMenuObjectOne.GetComponent<UIImageButton>().hoverSprite="helmet1_on";
										SubMenuObjectOne.GetComponent<UIImageButton>().disabledSprite="helmet1_on";
					SubMenuObjectTwo.GetComponentInChildren<UISprite>().spriteName="helmet2_off";
											SubMenuObjectTwo.GetComponent<UIImageButton>().normalSprite="helmet2_off";
											SubMenuObjectTwo.GetComponent<UIImageButton>().pressedSprite="helmet2_off";
											SubMenuObjectTwo.GetComponent<UIImageButton>().hoverSprite="helmet2_off";
											SubMenuObjectTwo.GetComponent<UIImageButton>().disabledSprite="helmet2_off";
					SubMenuObjectThree.GetComponentInChildren<UISprite>().spriteName="helmet3_on";
											SubMenuObjectThree.GetComponent<UIImageButton>().normalSprite="helmet3_on";
											SubMenuObjectThree.GetComponent<UIImageButton>().pressedSprite="helmet3_on";
											SubMenuObjectThree.GetComponent<UIImageButton>().hoverSprite="helmet3_on";
											SubMenuObjectThree.GetComponent<UIImageButton>().disabledSprite="helmet3_on";
					StoreCurrentStatus.PartialHelmetId=2;
					StoreDetails.DisplayFlagPilotSubMenu=2;
					// Same as the id 3 branch, but for slot 2.
					StoreCurrentStatus.CurrentHelmetPosition=pos.GetPosition(StoreCurrentStatus.CurrentCharacterId,1,2);
					StoreCurrentStatus.PartialHelmetPosition=pos.GetPosition(StoreCurrentStatus.CurrentCharacterId,1,2);
					Equiped_UnEquiped(2);
				}
				else
				{
					SubMenuObjectOne.GetComponentInChildren<UISprite>().spriteName="helmet1_off";
										SubMenuObjectOne.GetComponent<UIImageButton>().normalSprite="helmet1_off";
										SubMenuObjectOne.GetComponent<UIImageButton>().pressedSprite="helmet1_off";
										SubMenuObjectOne.GetComponent<UIImageButton>().hoverSprite="helmet1_off";
										SubMenuObjectOne.GetComponent<UIImageButton>().disabledSprite="helmet1_off";
					SubMenuObjectTwo.GetComponentInChildren<UISprite>().spriteName="helmet2_on";
											SubMenuObjectTwo.GetComponent<UIImageButton>().normalSprite="helmet2_on";
											SubMenuObjectTwo.GetComponent<UIImageButton>().pressedSprite="helmet2_on";
											SubMenuObjectTwo.GetComponent<UIImageButton>().hoverSprite="helmet2_on";
											SubMenuObjectTwo.GetComponent<UIImageButton>().disabledSprite="helmet2_on";
					SubMenuObjectThree.GetComponentInChildren<UISprite>().spriteName="helmet3_on";
											SubMenuObjectThree.GetComponent<UIImageButton>().normalSprite="helmet3_on";
											SubMenuObjectThree.GetComponent<UIImageButton>().pressedSprite="helmet3_on";
											SubMenuObjectThree.GetComponent<UIImageButton>().hoverSprite="helmet3_on";
											SubMenuObjectThree.GetComponent<UIImageButton>().disabledSprite="helmet3_on";

					// In this fallback only the partial id and position are written.
					// CurrentHelmetPosition is left as it was here and is set below only when the
					// id is exactly 1.
					StoreCurrentStatus.PartialHelmetId=1;
					StoreDetails.DisplayFlagPilotSubMenu=1;

					StoreCurrentStatus.PartialHelmetPosition=pos.GetPosition(StoreCurrentStatus.CurrentCharacterId,1,1);
					Equiped_UnEquiped(0);

						
				}

				//Special cases. for displaying value for no helmets.
				if(StoreCurrentStatus.CurrentHelmetId==1)
				{
					//Helmet 0 is an unequipted helmet in terms of character prefab.
					//So to address this cases.
					//if user escaped the screen and then returned then he shoud have his character with no helemt.
					Equiped_UnEquiped(2);
					//This is because if you play a game,even if your current skin is -no helmet the game loads the helmet char, this fixes that.
					StoreCurrentStatus.CurrentHelmetPosition=pos.GetPosition(StoreCurrentStatus.CurrentCharacterId,1,1);
				}
				// Final override of the sprite set. If the first helmet is owned and no helmet id
				// from 1 to 3 is current, set 1 wins. Trace: id 0 with StoreDataHelmet[0]=1 gets 0
				// from the fallback, then 1 here; id 1 keeps set 2 from the check just above.
				if( StoreDataControl.StoreDataHelmet[0]==1 && StoreCurrentStatus.CurrentHelmetId!=1)
				{
					//Special hologram case for standard helmet/no igloo.
					if(StoreCurrentStatus.CurrentHelmetId>3||StoreCurrentStatus.CurrentHelmetId==0)
					{
						Equiped_UnEquiped(1);
					}
				}
				//Show Prototype.
				Proto.DisplayHelmet(1);
				
			}




	/// <summary>
	/// Helmet tab handler. The flag is set first because ChooseAssets reads it. Buy-all visibility
	/// is settled before ChooseAssets, so SetBuyAllButton sees the final active state.
	/// </summary>
	public void FunctionHelmet()
	{
		StoreDetails.DisplayFlagPilot=1;

		SetByeStatus(1);

		//To take into account helmets unlocked by purchases.
		if(StoreDataControl.StoreDataAllHelmets==1)
		{
			BuyAllButton.SetActive(false);
			BuyButton.transform.localPosition=new Vector3(-220,BuyButton.transform.localPosition.y,BuyButton.transform.localPosition.z);
		}
		else
		{
			BuyAllButton.SetActive(true);

			BuyButton.transform.localPosition=new Vector3(-320,BuyButton.transform.localPosition.y,BuyButton.transform.localPosition.z);
		}
		//Start! Setting up for each.
			SetHelmet();
			//Common task.
			ChooseAssets();

	}

	/// <summary>
	/// Hat version of SetHelmet. Hats use ids 4 to 6 and write the same PartialHelmetId and
	/// CurrentHelmetPosition fields as helmets. Id 6 picks slot three, 5 slot two, and anything
	/// else slot one; positions use category 3.
	/// </summary>
	private void SetHat()
	{
				
				if(StoreCurrentStatus.CurrentHelmetId==6)
				{
					SubMenuObjectOne.GetComponentInChildren<UISprite>().spriteName="hats1_on";
										SubMenuObjectOne.GetComponent<UIImageButton>().normalSprite="hats1_on";
										SubMenuObjectOne.GetComponent<UIImageButton>().pressedSprite="hats1_on";
										SubMenuObjectOne.GetComponent<UIImageButton>().hoverSprite="hats1_on";
										SubMenuObjectOne.GetComponent<UIImageButton>().disabledSprite="hats1_on";
					SubMenuObjectTwo.GetComponentInChildren<UISprite>().spriteName="hats2_on";
											SubMenuObjectTwo.GetComponent<UIImageButton>().normalSprite="hats2_on";
											SubMenuObjectTwo.GetComponent<UIImageButton>().pressedSprite="hats2_on";
											SubMenuObjectTwo.GetComponent<UIImageButton>().hoverSprite="hats2_on";
											SubMenuObjectTwo.GetComponent<UIImageButton>().disabledSprite="hats2_on";
					SubMenuObjectThree.GetComponentInChildren<UISprite>().spriteName="hats3_off";
											SubMenuObjectThree.GetComponent<UIImageButton>().normalSprite="hats3_off";
											SubMenuObjectThree.GetComponent<UIImageButton>().pressedSprite="hats3_off";
											SubMenuObjectThree.GetComponent<UIImageButton>().hoverSprite="hats3_off";
											SubMenuObjectThree.GetComponent<UIImageButton>().disabledSprite="hats3_off";
					StoreCurrentStatus.PartialHelmetId=6;
					StoreDetails.DisplayFlagPilotSubMenu=3;
					StoreCurrentStatus.CurrentHelmetPosition=pos.GetPosition(StoreCurrentStatus.CurrentCharacterId,3,3);
					StoreCurrentStatus.PartialHelmetPosition=pos.GetPosition(StoreCurrentStatus.CurrentCharacterId,3,3);
					Equiped_UnEquiped(2);
				}
				else if(StoreCurrentStatus.CurrentHelmetId==5)
				{
					SubMenuObjectOne.GetComponentInChildren<UISprite>().spriteName="hats1_on";
										SubMenuObjectOne.GetComponent<UIImageButton>().normalSprite="hats1_on";
										SubMenuObjectOne.GetComponent<UIImageButton>().pressedSprite="hats1_on";
										SubMenuObjectOne.GetComponent<UIImageButton>().hoverSprite="hats1_on";
										SubMenuObjectOne.GetComponent<UIImageButton>().disabledSprite="hats1_on";
					SubMenuObjectTwo.GetComponentInChildren<UISprite>().spriteName="hats2_off";
											SubMenuObjectTwo.GetComponent<UIImageButton>().normalSprite="hats2_off";
											SubMenuObjectTwo.GetComponent<UIImageButton>().pressedSprite="hats2_off";
											SubMenuObjectTwo.GetComponent<UIImageButton>().hoverSprite="hats2_off";
											SubMenuObjectTwo.GetComponent<UIImageButton>().disabledSprite="hats2_off";
					SubMenuObjectThree.GetComponentInChildren<UISprite>().spriteName="hats3_on";
											SubMenuObjectThree.GetComponent<UIImageButton>().normalSprite="hats3_on";
											SubMenuObjectThree.GetComponent<UIImageButton>().pressedSprite="hats3_on";
											SubMenuObjectThree.GetComponent<UIImageButton>().hoverSprite="hats3_on";
											SubMenuObjectThree.GetComponent<UIImageButton>().disabledSprite="hats3_on";
					StoreCurrentStatus.PartialHelmetId=5;
					StoreDetails.DisplayFlagPilotSubMenu=2;
					StoreCurrentStatus.CurrentHelmetPosition=pos.GetPosition(StoreCurrentStatus.CurrentCharacterId,3,2);
					StoreCurrentStatus.PartialHelmetPosition=pos.GetPosition(StoreCurrentStatus.CurrentCharacterId,3,2);
					Equiped_UnEquiped(2);
				}
				else
				{
					SubMenuObjectOne.GetComponentInChildren<UISprite>().spriteName="hats1_off";
										SubMenuObjectOne.GetComponent<UIImageButton>().normalSprite="hats1_off";
										SubMenuObjectOne.GetComponent<UIImageButton>().pressedSprite="hats1_off";
										SubMenuObjectOne.GetComponent<UIImageButton>().hoverSprite="hats1_off";
										SubMenuObjectOne.GetComponent<UIImageButton>().disabledSprite="hats1_off";
					SubMenuObjectTwo.GetComponentInChildren<UISprite>().spriteName="hats2_on";
											SubMenuObjectTwo.GetComponent<UIImageButton>().normalSprite="hats2_on";
											SubMenuObjectTwo.GetComponent<UIImageButton>().pressedSprite="hats2_on";
											SubMenuObjectTwo.GetComponent<UIImageButton>().hoverSprite="hats2_on";
											SubMenuObjectTwo.GetComponent<UIImageButton>().disabledSprite="hats2_on";
					SubMenuObjectThree.GetComponentInChildren<UISprite>().spriteName="hats3_on";
											SubMenuObjectThree.GetComponent<UIImageButton>().normalSprite="hats3_on";
											SubMenuObjectThree.GetComponent<UIImageButton>().pressedSprite="hats3_on";
											SubMenuObjectThree.GetComponent<UIImageButton>().hoverSprite="hats3_on";
											SubMenuObjectThree.GetComponent<UIImageButton>().disabledSprite="hats3_on";

					// The fallback sets partial id 4, the first hat, even when the current id is a
					// helmet or 0.
					StoreCurrentStatus.PartialHelmetId=4;
					StoreDetails.DisplayFlagPilotSubMenu=1;
					StoreCurrentStatus.PartialHelmetPosition=pos.GetPosition(StoreCurrentStatus.CurrentCharacterId,3,1);
					Equiped_UnEquiped(0);
						

							
				}

				// Only when hat 4 is current: its current position is written, and set 2 replaces
				// the buy set chosen above.
				if(StoreCurrentStatus.CurrentHelmetId==4)
				{
					StoreCurrentStatus.CurrentHelmetPosition=pos.GetPosition(StoreCurrentStatus.CurrentCharacterId,3,1);
					Equiped_UnEquiped(2);
					//This is because if you play a game,even if your current skin is -no helmet the game loads the helmet char, this fixes that.
				}


				// If the first hat is owned (helmet ownership index 3) and the current id is below
				// 4, such as a helmet or 0, set 1 is shown. Trace: id 2 with StoreDataHelmet[3]=1
				// gets 0 from the fallback, then 1 here.
				if( StoreDataControl.StoreDataHelmet[3]==1 && StoreCurrentStatus.CurrentHelmetId!=4 && StoreCurrentStatus.CurrentHelmetId<4)
				{
					Equiped_UnEquiped(1);
				}


				Proto.DisplayHelmet(1);
				
			}
	/// <summary>
	/// Hat tab handler, in the same order as FunctionHelmet but with flag 3, the hat price slots
	/// and StoreDataAllHats.
	/// </summary>
	public void FunctionHat()
			{
				StoreDetails.DisplayFlagPilot=3;
				SetByeStatus(3);
				if(StoreDataControl.StoreDataAllHats==1)
				{
					BuyAllButton.SetActive(false);
					BuyButton.transform.localPosition=new Vector3(-220,BuyButton.transform.localPosition.y,BuyButton.transform.localPosition.z);
				}
				else
				{
					BuyAllButton.SetActive(true);
					BuyButton.transform.localPosition=new Vector3(-320,BuyButton.transform.localPosition.y,BuyButton.transform.localPosition.z);
				}
				//Set hat.
				SetHat();
				//Common task.
				ChooseAssets();
				
			}

	/// <summary>
	/// Goggle version of SetHelmet, using ids 1 to 3 and category 2, with the character's scale
	/// written next to each position. Id 3 picks slot three, 2 slot two, and anything else slot
	/// one.
	/// </summary>
	private void SetGoggle()
		{
				
				if(StoreCurrentStatus.CurrentGoggleId==3)
				{
					SubMenuObjectOne.GetComponentInChildren<UISprite>().spriteName="goggles1_on";
					SubMenuObjectOne.GetComponent<UIImageButton>().normalSprite="goggles1_on";
											SubMenuObjectOne.GetComponent<UIImageButton>().pressedSprite="goggles1_on";
											SubMenuObjectOne.GetComponent<UIImageButton>().hoverSprite="goggles1_on";
											SubMenuObjectOne.GetComponent<UIImageButton>().disabledSprite="goggles1_on";
					SubMenuObjectTwo.GetComponentInChildren<UISprite>().spriteName="goggles2_on";
					SubMenuObjectTwo.GetComponent<UIImageButton>().normalSprite="goggles2_on";
											SubMenuObjectTwo.GetComponent<UIImageButton>().pressedSprite="goggles2_on";
											SubMenuObjectTwo.GetComponent<UIImageButton>().hoverSprite="goggles2_on";
											SubMenuObjectTwo.GetComponent<UIImageButton>().disabledSprite="goggles2_on";
					SubMenuObjectThree.GetComponentInChildren<UISprite>().spriteName="goggles3_off";
					SubMenuObjectThree.GetComponent<UIImageButton>().normalSprite="goggles3_off";
											SubMenuObjectThree.GetComponent<UIImageButton>().pressedSprite="goggles3_off";
											SubMenuObjectThree.GetComponent<UIImageButton>().hoverSprite="goggles3_off";
											SubMenuObjectThree.GetComponent<UIImageButton>().disabledSprite="goggles3_off";
					StoreCurrentStatus.PartialGoggleId=3;
					StoreDetails.DisplayFlagPilotSubMenu=3;
					// Scale depends only on the character, not on the slot, so every branch writes
					// the same value.
					StoreCurrentStatus.CurrentGogglePosition=pos.GetPosition(StoreCurrentStatus.CurrentCharacterId,2,3);
					StoreCurrentStatus.PartialGogglePosition=pos.GetPosition(StoreCurrentStatus.CurrentCharacterId,2,3);
					StoreCurrentStatus.CurrentGoggleScale=pos.GetScale(StoreCurrentStatus.CurrentCharacterId);
					StoreCurrentStatus.PartialGoggleScale=pos.GetScale(StoreCurrentStatus.CurrentCharacterId);
					Equiped_UnEquiped(2);
				}
				else if(StoreCurrentStatus.CurrentGoggleId==2)
				{
					SubMenuObjectOne.GetComponentInChildren<UISprite>().spriteName="goggles1_on";
					SubMenuObjectOne.GetComponent<UIImageButton>().normalSprite="goggles1_on";
											SubMenuObjectOne.GetComponent<UIImageButton>().pressedSprite="goggles1_on";
											SubMenuObjectOne.GetComponent<UIImageButton>().hoverSprite="goggles1_on";
											SubMenuObjectOne.GetComponent<UIImageButton>().disabledSprite="goggles1_on";
					SubMenuObjectTwo.GetComponentInChildren<UISprite>().spriteName="goggles2_off";
					SubMenuObjectTwo.GetComponent<UIImageButton>().normalSprite="goggles2_off";
											SubMenuObjectTwo.GetComponent<UIImageButton>().pressedSprite="goggles2_off";
											SubMenuObjectTwo.GetComponent<UIImageButton>().hoverSprite="goggles2_off";
											SubMenuObjectTwo.GetComponent<UIImageButton>().disabledSprite="goggles2_off";
					SubMenuObjectThree.GetComponentInChildren<UISprite>().spriteName="goggles3_on";
					SubMenuObjectThree.GetComponent<UIImageButton>().normalSprite="goggles3_on";
											SubMenuObjectThree.GetComponent<UIImageButton>().pressedSprite="goggles3_on";
											SubMenuObjectThree.GetComponent<UIImageButton>().hoverSprite="goggles3_on";
											SubMenuObjectThree.GetComponent<UIImageButton>().disabledSprite="goggles3_on";
					StoreCurrentStatus.PartialGoggleId=2;
					StoreDetails.DisplayFlagPilotSubMenu=2;
					StoreCurrentStatus.CurrentGogglePosition=pos.GetPosition(StoreCurrentStatus.CurrentCharacterId,2,2);
					StoreCurrentStatus.PartialGogglePosition=pos.GetPosition(StoreCurrentStatus.CurrentCharacterId,2,2);
					StoreCurrentStatus.CurrentGoggleScale=pos.GetScale(StoreCurrentStatus.CurrentCharacterId);
					StoreCurrentStatus.PartialGoggleScale=pos.GetScale(StoreCurrentStatus.CurrentCharacterId);

					Equiped_UnEquiped(2);
				}
				else
				{
					SubMenuObjectOne.GetComponentInChildren<UISprite>().spriteName="goggles1_off";
					SubMenuObjectOne.GetComponent<UIImageButton>().normalSprite="goggles1_off";
											SubMenuObjectOne.GetComponent<UIImageButton>().pressedSprite="goggles1_off";
											SubMenuObjectOne.GetComponent<UIImageButton>().hoverSprite="goggles1_off";
											SubMenuObjectOne.GetComponent<UIImageButton>().disabledSprite="goggles1_off";
					SubMenuObjectTwo.GetComponentInChildren<UISprite>().spriteName="goggles2_on";
					SubMenuObjectTwo.GetComponent<UIImageButton>().normalSprite="goggles2_on";
											SubMenuObjectTwo.GetComponent<UIImageButton>().pressedSprite="goggles2_on";
											SubMenuObjectTwo.GetComponent<UIImageButton>().hoverSprite="goggles2_on";
											SubMenuObjectTwo.GetComponent<UIImageButton>().disabledSprite="goggles2_on";
					SubMenuObjectThree.GetComponentInChildren<UISprite>().spriteName="goggles3_on";
					SubMenuObjectThree.GetComponent<UIImageButton>().normalSprite="goggles3_on";
											SubMenuObjectThree.GetComponent<UIImageButton>().pressedSprite="goggles3_on";
											SubMenuObjectThree.GetComponent<UIImageButton>().hoverSprite="goggles3_on";
											SubMenuObjectThree.GetComponent<UIImageButton>().disabledSprite="goggles3_on";
					// The fallback covers 0, 1 and any other id. Only the partial goggle values
					// are written here; the current values follow below, and only for id 1.
					StoreCurrentStatus.PartialGoggleId=1;
					StoreDetails.DisplayFlagPilotSubMenu=1;


					StoreCurrentStatus.PartialGogglePosition=pos.GetPosition(StoreCurrentStatus.CurrentCharacterId,2,1);
					StoreCurrentStatus.PartialGoggleScale=pos.GetScale(StoreCurrentStatus.CurrentCharacterId);

					

					Equiped_UnEquiped(0);
						
				}

				// Id 1 is the first goggle: set 2 replaces the buy set, and its current position
				// and scale are written.
				if(StoreCurrentStatus.CurrentGoggleId==1)
				{
					Equiped_UnEquiped(2);
					StoreCurrentStatus.CurrentGogglePosition=pos.GetPosition(StoreCurrentStatus.CurrentCharacterId,2,1);
					StoreCurrentStatus.CurrentGoggleScale=pos.GetScale(StoreCurrentStatus.CurrentCharacterId);


				}
				// No goggle current (id 0) and the first goggle owned: set 1. Unlike the helmet
				// case, ids above 3 don't reach this override.
				if(StoreDataControl.StoreDataGoggle[0]==1&& StoreCurrentStatus.CurrentGoggleId==0)
				{
					Equiped_UnEquiped(1);
				}



				// Called last, after all the goggle state above has been written.
				Proto.DisplayGoggle(1);
				
			}
	/// <summary>
	/// Goggle tab handler with flag 2, following the same order as FunctionHelmet and using
	/// StoreDataAllGoggles.
	/// </summary>
	public void FunctonGoggle()
	{
		
		StoreDetails.DisplayFlagPilot=2;
		SetByeStatus(2);
		if(StoreDataControl.StoreDataAllGoggles==1)
		{
				BuyAllButton.SetActive(false);
				BuyButton.transform.localPosition=new Vector3(-220,BuyButton.transform.localPosition.y,BuyButton.transform.localPosition.z);
			}
		else
		{
			BuyAllButton.SetActive(true);
			BuyButton.transform.localPosition=new Vector3(-320,BuyButton.transform.localPosition.y,BuyButton.transform.localPosition.z);
		}
		//Setting goggles.
			SetGoggle();
			//Common task.
			ChooseAssets();
		
		
	}
	
}
