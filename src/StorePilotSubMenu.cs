/*
 * Drives the pilot section of the store, where three sub-menu buttons pick one item within the
 * category held in StoreDetails.DisplayFlagPilot (1 helmets, 2 goggles, 3 hats). Start has to run
 * first: it fills the StorePosition tables, opens on helmets, chooses a preview helmet and looks
 * up the set-price button. A pick resets all three button sprites with ResetSubMenu and marks the
 * picked one with its _off sprite. It then writes the Partial* preview id and position into the
 * static StoreCurrentStatus, sets the main buy button to buy, equip or selected, and asks
 * StorePrototype to redraw. Hats share the helmet fields and ownership array, using ids 4 to 6 at
 * indices 3 to 5.
 */
using UnityEngine;

public class StorePilotSubMenu : MonoBehaviour {
	
	/// <summary>
	/// Buttons for the first, second and third item of the current category, assigned in the
	/// Inspector; each must carry a UIImageButton and have a UISprite in its children, or the
	/// sprite lookups below return null and throw.
	/// </summary>
	public GameObject SubMenuObjectOneButton;
	public GameObject SubMenuObjectTwoButton;
	public GameObject SubMenuObjectThreeButton;
	
	/// <summary>
	/// The position tables it fills and reads are static, so this instance only serves as the
	/// caller of Start, GetPosition and GetScale.
	/// </summary>
	StorePosition Pos = new StorePosition();
	/// <summary>
	/// Looked up by name in Start; every pick calls into it to redraw the preview, so picks made
	/// before Start would dereference null.
	/// </summary>
	StorePrototype Proto;
	/// <summary>
	/// Set-price button, found by path in Start; being static, each Start of any instance
	/// overwrites it, and SetBuyAllButton uses whatever was found last.
	/// </summary>
	public static GameObject BuyAllButton;
	
	void Start () {
		// Needs a scene object named Prototype that carries a StorePrototype; if Find returns
		// null, this line throws and the rest of Start does not run.
		Proto = GameObject.Find("Prototype").GetComponent<StorePrototype>();
		// Fills the static position tables; it has to come before the GetPosition calls below,
		// which would otherwise return zero vectors.
		Pos.Start();
		Proto.DisplayPrototype();
		
		// Opens the pilot page on the helmet category, so the sub-menu handlers act on helmets
		// until the category flag is changed.
		StoreDetails.DisplayFlagPilot = 1;
		
		
		// Helmet ids 1 to 3 are real helmets and ids 4 to 6 are hats held in the same fields, so 0
		// (nothing equipped) or a hat id falls back to previewing helmet 1. Example:
		// CurrentHelmetId 5 gives PartialHelmetId 1 at HelmetPosition[character, 1], while
		// CurrentHelmetId 2 previews helmet 2 at HelmetPosition[character, 2].
		if(StoreCurrentStatus.CurrentHelmetId == 0 || StoreCurrentStatus.CurrentHelmetId>3){
			StoreCurrentStatus.PartialHelmetId = 1;
			StoreCurrentStatus.PartialHelmetPosition = Pos.GetPosition(StoreCurrentStatus.CurrentCharacterId, 1,1);
		}
		else{
			StoreCurrentStatus.PartialHelmetId = StoreCurrentStatus.CurrentHelmetId;
			StoreCurrentStatus.PartialHelmetPosition = Pos.GetPosition(StoreCurrentStatus.CurrentCharacterId,1,StoreCurrentStatus.CurrentHelmetId);
		}
	//Buy ALL Button
		
		BuyAllButton = GameObject.Find("PilotDisplay/BuyAllButton");
		
		// The BuyAllButton lookup has to happen before SetBuyAllButton, which dereferences it.
		Proto.DisplayHelmet(1);
		SetBuyAllButton(1);
	}
	
	/// <summary>
	/// Sets the shared buy button's sprites for one of three states: 0 buy (pressing shows
	/// buy_button_off), 1 equip for an owned item that is not equipped, and 2 selected for the item
	/// already equipped. The button is activated first in every case, so any other state value
	/// leaves it active with its previous sprites.
	/// </summary>
	void Equiped_UnEquiped(int state){
		// BuyButton is a static owned by StorePilotMenu and has to be assigned there before any
		// sub-menu pick reaches this method.
		StorePilotMenu.BuyButton.SetActive(true);
		if (state==0) //buy
		{
			StorePilotMenu.BuyButton.GetComponentInChildren<UISprite>().spriteName = "buy_button_on";
			StorePilotMenu.BuyButton.GetComponent<UIImageButton>().pressedSprite = "buy_button_off";
			StorePilotMenu.BuyButton.GetComponent<UIImageButton>().normalSprite = "buy_button_on";
			StorePilotMenu.BuyButton.GetComponent<UIImageButton>().disabledSprite = "buy_button_on";
			StorePilotMenu.BuyButton.GetComponent<UIImageButton>().hoverSprite = "buy_button_on";
		}
		else if (state==1) //equip
		{
			StorePilotMenu.BuyButton.GetComponentInChildren<UISprite>().spriteName = "ebn";
			StorePilotMenu.BuyButton.GetComponent<UIImageButton>().pressedSprite = "ebp";
			StorePilotMenu.BuyButton.GetComponent<UIImageButton>().normalSprite = "ebn";
			StorePilotMenu.BuyButton.GetComponent<UIImageButton>().disabledSprite = "ebn";
			StorePilotMenu.BuyButton.GetComponent<UIImageButton>().hoverSprite = "ebn";
		}
		else if (state==2) //selected
		{
			StorePilotMenu.BuyButton.GetComponentInChildren<UISprite>().spriteName = "uebn";
			StorePilotMenu.BuyButton.GetComponent<UIImageButton>().pressedSprite = "uebp";
			StorePilotMenu.BuyButton.GetComponent<UIImageButton>().normalSprite = "uebn";
			StorePilotMenu.BuyButton.GetComponent<UIImageButton>().disabledSprite = "uebn";
			StorePilotMenu.BuyButton.GetComponent<UIImageButton>().hoverSprite = "uebn";
		}
	}
	
	/// <summary>
	/// Puts all three sub-menu buttons back to their _on sprites for the current category, so that
	/// after a pick handler marks its own button with _off, only one button shows as picked.
	/// Category values outside 1 to 3 leave every sprite as it was.
	/// </summary>
	void ResetSubMenu(){
		
		switch(StoreDetails.DisplayFlagPilot){
			case 1:
				SubMenuObjectOneButton.GetComponentInChildren<UISprite>().spriteName = "helmet1_on";
				SubMenuObjectOneButton.GetComponent<UIImageButton>().normalSprite = "helmet1_on";
				SubMenuObjectOneButton.GetComponent<UIImageButton>().pressedSprite = "helmet1_on";
				SubMenuObjectOneButton.GetComponent<UIImageButton>().hoverSprite = "helmet1_on";
				SubMenuObjectOneButton.GetComponent<UIImageButton>().disabledSprite = "helmet1_on";

				SubMenuObjectTwoButton.GetComponentInChildren<UISprite>().spriteName = "helmet2_on";
				SubMenuObjectTwoButton.GetComponent<UIImageButton>().normalSprite = "helmet2_on";
				SubMenuObjectTwoButton.GetComponent<UIImageButton>().pressedSprite = "helmet2_on";
				SubMenuObjectTwoButton.GetComponent<UIImageButton>().hoverSprite = "helmet2_on";
				SubMenuObjectTwoButton.GetComponent<UIImageButton>().disabledSprite = "helmet2_on";
					
				SubMenuObjectThreeButton.GetComponentInChildren<UISprite>().spriteName = "helmet3_on";
				SubMenuObjectThreeButton.GetComponent<UIImageButton>().normalSprite = "helmet3_on";
				SubMenuObjectThreeButton.GetComponent<UIImageButton>().pressedSprite = "helmet3_on";
				SubMenuObjectThreeButton.GetComponent<UIImageButton>().hoverSprite = "helmet3_on";
				SubMenuObjectThreeButton.GetComponent<UIImageButton>().disabledSprite = "helmet3_on";
					break;
			case 2:
				SubMenuObjectOneButton.GetComponentInChildren<UISprite>().spriteName = "goggles1_on";
				SubMenuObjectOneButton.GetComponent<UIImageButton>().normalSprite = "goggles1_on";
				SubMenuObjectOneButton.GetComponent<UIImageButton>().pressedSprite = "goggles1_on";
				SubMenuObjectOneButton.GetComponent<UIImageButton>().hoverSprite = "goggles1_on";
				SubMenuObjectOneButton.GetComponent<UIImageButton>().disabledSprite = "goggles1_on";

				SubMenuObjectTwoButton.GetComponentInChildren<UISprite>().spriteName = "goggles2_on";
				SubMenuObjectTwoButton.GetComponent<UIImageButton>().normalSprite = "goggles2_on";
				SubMenuObjectTwoButton.GetComponent<UIImageButton>().pressedSprite = "goggles2_on";
				SubMenuObjectTwoButton.GetComponent<UIImageButton>().hoverSprite = "goggles2_on";
				SubMenuObjectTwoButton.GetComponent<UIImageButton>().disabledSprite = "goggles2_on";
					
				SubMenuObjectThreeButton.GetComponentInChildren<UISprite>().spriteName = "goggles3_on";
				SubMenuObjectThreeButton.GetComponent<UIImageButton>().normalSprite = "goggles3_on";
				SubMenuObjectThreeButton.GetComponent<UIImageButton>().pressedSprite = "goggles3_on";
				SubMenuObjectThreeButton.GetComponent<UIImageButton>().hoverSprite = "goggles3_on";
				SubMenuObjectThreeButton.GetComponent<UIImageButton>().disabledSprite = "goggles3_on";
					break;
			case 3:
				SubMenuObjectOneButton.GetComponentInChildren<UISprite>().spriteName = "hats1_on";
				SubMenuObjectOneButton.GetComponent<UIImageButton>().normalSprite = "hats1_on";
				SubMenuObjectOneButton.GetComponent<UIImageButton>().pressedSprite = "hats1_on";
				SubMenuObjectOneButton.GetComponent<UIImageButton>().hoverSprite = "hats1_on";
				SubMenuObjectOneButton.GetComponent<UIImageButton>().disabledSprite = "hats1_on";

				SubMenuObjectTwoButton.GetComponentInChildren<UISprite>().spriteName = "hats2_on";
				SubMenuObjectTwoButton.GetComponent<UIImageButton>().normalSprite = "hats2_on";
				SubMenuObjectTwoButton.GetComponent<UIImageButton>().pressedSprite = "hats2_on";
				SubMenuObjectTwoButton.GetComponent<UIImageButton>().hoverSprite = "hats2_on";
				SubMenuObjectTwoButton.GetComponent<UIImageButton>().disabledSprite = "hats2_on";
					
				SubMenuObjectThreeButton.GetComponentInChildren<UISprite>().spriteName = "hats3_on";
				SubMenuObjectThreeButton.GetComponent<UIImageButton>().normalSprite = "hats3_on";
				SubMenuObjectThreeButton.GetComponent<UIImageButton>().pressedSprite = "hats3_on";
				SubMenuObjectThreeButton.GetComponent<UIImageButton>().hoverSprite = "hats3_on";
				SubMenuObjectThreeButton.GetComponent<UIImageButton>().disabledSprite = "hats3_on";
					break;
			// Unknown category: the buttons keep whatever sprites they had.
			default: 
                break;
		}
	}
	/// <summary>
	/// Shows the set price for the category (1 helmets, 2 goggles, 3 hats) from how many items of
	/// that set are already owned: 0 owned shows 125, 1 owned shows 75. Any other count leaves the
	/// label text as it was. Nothing changes while the button is inactive in the hierarchy.
	/// </summary>
	void SetBuyAllButton(int category){
		// activeInHierarchy is false when the button or any parent is inactive, so a hidden
		// set-price label keeps its old text until a pick is made while it is visible.
		if(BuyAllButton.activeInHierarchy){
			if(category==1){ //Helmet
			// Switch cases 0 and 1 are the only counts handled; see the summary for the resulting
			// prices.
			switch(StoreDataControl.StoreDataNumberHelmets){
				case 0:
					BuyAllButton.GetComponentInChildren<UILabel>().text="125";
					break;
				case 1:
					BuyAllButton.GetComponentInChildren<UILabel>().text="75";
					break;
			
				}
			}
			else if(category==2){ //Goggle
			switch(StoreDataControl.StoreDataNumberGoggles){
				case 0:
					BuyAllButton.GetComponentInChildren<UILabel>().text="125";
					break;
				case 1:
					BuyAllButton.GetComponentInChildren<UILabel>().text="75";
					break;
			
				}
			}
			else if(category==3){ //Hat
			switch(StoreDataControl.StoreDataNumberHats){
				case 0:
					BuyAllButton.GetComponentInChildren<UILabel>().text="125";
					break;
				case 1:
					BuyAllButton.GetComponentInChildren<UILabel>().text="75";
					break;
			
				}
			}
			
		}
	}
	
	/// <summary>
	/// Handles a press of the first sub-menu button, meaning helmet 1, goggles 1 or hat id 4. The
	/// sub-menu flag is written before ResetSubMenu and before GetPosition, because GetPosition
	/// takes it as the subitem index.
	/// </summary>
	public void SubMenuOne(){
		
		StoreDetails.DisplayFlagPilotSubMenu = 1;
		ResetSubMenu();
		switch(StoreDetails.DisplayFlagPilot){
			case 1:
				SubMenuObjectOneButton.GetComponentInChildren<UISprite>().spriteName = "helmet1_off";
				SubMenuObjectOneButton.GetComponent<UIImageButton>().normalSprite = "helmet1_off";
				SubMenuObjectOneButton.GetComponent<UIImageButton>().normalSprite = "helmet1_off";
				SubMenuObjectOneButton.GetComponent<UIImageButton>().pressedSprite = "helmet1_off";
				SubMenuObjectOneButton.GetComponent<UIImageButton>().hoverSprite = "helmet1_off";
				SubMenuObjectOneButton.GetComponent<UIImageButton>().disabledSprite = "helmet1_off";
				
				// Category 1 with subitem 1 reads HelmetPosition[character, 1].
				StoreCurrentStatus.PartialHelmetPosition = Pos.GetPosition(StoreCurrentStatus.CurrentCharacterId, StoreDetails.DisplayFlagPilot, StoreDetails.DisplayFlagPilotSubMenu);
				StoreCurrentStatus.PartialHelmetId = 1;
				
				// Ownership flags are zero-based: helmet id n sits at index n - 1, so helmet 1 is
				// StoreDataHelmet[0], and a value of 1 means owned.
				if(StoreDataControl.StoreDataHelmet[0]==1){//unlocked
					if(StoreCurrentStatus.CurrentHelmetId == 1){//equipped
						Equiped_UnEquiped(2); //selected
						// The equipped position is refreshed for the current character only when
						// the picked helmet is the one already equipped.
						StoreCurrentStatus.CurrentHelmetPosition = Pos.GetPosition(StoreCurrentStatus.CurrentCharacterId, StoreDetails.DisplayFlagPilot, StoreDetails.DisplayFlagPilotSubMenu);
						
					}
					else{
						Equiped_UnEquiped(1); //equip
					}
				}
				else {
					Equiped_UnEquiped(0); //BUY
				}
				
				// Called after StoreCurrentStatus holds the new preview id and position for this
				// pick.
				Proto.DisplayHelmet(1);
	
	
				SetBuyAllButton(1);
				break;
			case 2:
				SubMenuObjectOneButton.GetComponentInChildren<UISprite>().spriteName = "goggles1_off";
				SubMenuObjectOneButton.GetComponent<UIImageButton>().normalSprite = "goggles1_off";
				SubMenuObjectOneButton.GetComponent<UIImageButton>().normalSprite = "goggles1_off";
				SubMenuObjectOneButton.GetComponent<UIImageButton>().pressedSprite = "goggles1_off";
				SubMenuObjectOneButton.GetComponent<UIImageButton>().hoverSprite = "goggles1_off";
				SubMenuObjectOneButton.GetComponent<UIImageButton>().disabledSprite = "goggles1_off";
				
				// For goggles GetPosition ignores the subitem and returns
				// GogglePosition[character], so all three goggles share one position and one scale
				// per character and differ only by id.
				StoreCurrentStatus.PartialGogglePosition = Pos.GetPosition(StoreCurrentStatus.CurrentCharacterId, StoreDetails.DisplayFlagPilot, StoreDetails.DisplayFlagPilotSubMenu);
				StoreCurrentStatus.PartialGoggleId = 1;
				StoreCurrentStatus.PartialGoggleScale = Pos.GetScale(StoreCurrentStatus.CurrentCharacterId);
				
				// Goggle id n sits at StoreDataGoggle[n - 1]; it counts as equipped when
				// CurrentGoggleId equals the picked id.
				if(StoreDataControl.StoreDataGoggle[0]==1){//unlocked
					if(StoreCurrentStatus.CurrentGoggleId == 1){//equipped
						Equiped_UnEquiped(2); //selected
						StoreCurrentStatus.CurrentGogglePosition = Pos.GetPosition(StoreCurrentStatus.CurrentCharacterId, StoreDetails.DisplayFlagPilot, StoreDetails.DisplayFlagPilotSubMenu);
						StoreCurrentStatus.CurrentGoggleScale = Pos.GetScale(StoreCurrentStatus.CurrentCharacterId);
					}
					else{
						Equiped_UnEquiped(1); //equip
					}
				}
				else {
					Equiped_UnEquiped(0); //BUY
				}
				
				
				
				Proto.DisplayGoggle(1);
				
				SetBuyAllButton(2);
				break;
			case 3:
				SubMenuObjectOneButton.GetComponentInChildren<UISprite>().spriteName = "hats1_off";
				SubMenuObjectOneButton.GetComponent<UIImageButton>().normalSprite = "hats1_off";
				SubMenuObjectOneButton.GetComponent<UIImageButton>().normalSprite = "hats1_off";
				SubMenuObjectOneButton.GetComponent<UIImageButton>().pressedSprite = "hats1_off";
				SubMenuObjectOneButton.GetComponent<UIImageButton>().hoverSprite = "hats1_off";
				SubMenuObjectOneButton.GetComponent<UIImageButton>().disabledSprite = "hats1_off";
				
				// Hats reuse the helmet preview fields, but category 3 makes GetPosition read
				// HatPosition[character, 1] instead of the helmet table.
				StoreCurrentStatus.PartialHelmetPosition = Pos.GetPosition(StoreCurrentStatus.CurrentCharacterId, StoreDetails.DisplayFlagPilot, StoreDetails.DisplayFlagPilotSubMenu);
				// Hat ids continue after the helmet ids: the first hat is 4, so its ownership flag
				// is StoreDataHelmet[3], and it counts as equipped when CurrentHelmetId is 4.
				StoreCurrentStatus.PartialHelmetId = 4;
				
				if(StoreDataControl.StoreDataHelmet[3]==1){//unlocked
					if(StoreCurrentStatus.CurrentHelmetId == 4){//equipped
						Equiped_UnEquiped(2); //selected
						StoreCurrentStatus.CurrentHelmetPosition = Pos.GetPosition(StoreCurrentStatus.CurrentCharacterId, StoreDetails.DisplayFlagPilot, StoreDetails.DisplayFlagPilotSubMenu);
						
					}
					else{
						Equiped_UnEquiped(1); //equip
					}
				}
				else {
					Equiped_UnEquiped(0); //BUY
				}
				// Logs the first hat's ownership flag.
				Debug.Log(StoreDataControl.StoreDataHelmet[3]);
				Proto.DisplayHelmet(1);
	
				// The category 3 price label reads the owned count from StoreDataNumberHats, even
				// though the hat ownership flags live in the helmet array.
				SetBuyAllButton(3);
				break;
			default: 
                break;
		}
		Debug.Log ("First Option is selected");
	}
	
	
	/// <summary>
	/// Handles the second sub-menu button, meaning helmet 2, goggles 2 or hat id 5, with the same
	/// steps as SubMenuOne and subitem index 2. In the helmet and goggle branches the set-price
	/// label is not touched, so it keeps the text from the previous pick.
	/// </summary>
	public void SubMenuTwo(){
		
		StoreDetails.DisplayFlagPilotSubMenu = 2;
		ResetSubMenu();
		switch(StoreDetails.DisplayFlagPilot){
			case 1:
				SubMenuObjectTwoButton.GetComponentInChildren<UISprite>().spriteName = "helmet2_off";
				SubMenuObjectTwoButton.GetComponent<UIImageButton>().normalSprite = "helmet2_off";
				SubMenuObjectTwoButton.GetComponent<UIImageButton>().normalSprite = "helmet2_off";
				SubMenuObjectTwoButton.GetComponent<UIImageButton>().pressedSprite = "helmet2_off";
				SubMenuObjectTwoButton.GetComponent<UIImageButton>().hoverSprite = "helmet2_off";
				SubMenuObjectTwoButton.GetComponent<UIImageButton>().disabledSprite = "helmet2_off";
				
				// Reads HelmetPosition[character, 2].
				StoreCurrentStatus.PartialHelmetPosition = Pos.GetPosition(StoreCurrentStatus.CurrentCharacterId, StoreDetails.DisplayFlagPilot, StoreDetails.DisplayFlagPilotSubMenu);
				StoreCurrentStatus.PartialHelmetId = 2;
				
				
				// Helmet 2's ownership flag is at index 1; it counts as equipped when
				// CurrentHelmetId is 2.
				if(StoreDataControl.StoreDataHelmet[1]==1){//unlocked
					if(StoreCurrentStatus.CurrentHelmetId == 2){//equipped
						Equiped_UnEquiped(2); //selected
						StoreCurrentStatus.CurrentHelmetPosition = Pos.GetPosition(StoreCurrentStatus.CurrentCharacterId, StoreDetails.DisplayFlagPilot, StoreDetails.DisplayFlagPilotSubMenu);
						
					}
					else{
						Equiped_UnEquiped(1); //equip
					}
				}
				else {
					Equiped_UnEquiped(0); //BUY
				}
				Proto.DisplayHelmet(1);
	
				break;
			case 2:
				SubMenuObjectTwoButton.GetComponentInChildren<UISprite>().spriteName = "goggles2_off";
				SubMenuObjectTwoButton.GetComponent<UIImageButton>().normalSprite = "goggles2_off";
				SubMenuObjectTwoButton.GetComponent<UIImageButton>().normalSprite = "goggles2_off";
				SubMenuObjectTwoButton.GetComponent<UIImageButton>().pressedSprite = "goggles2_off";
				SubMenuObjectTwoButton.GetComponent<UIImageButton>().hoverSprite = "goggles2_off";
				SubMenuObjectTwoButton.GetComponent<UIImageButton>().disabledSprite = "goggles2_off";
				
				// GogglePosition[character] again, since subitem 2 plays no part for goggles.
				StoreCurrentStatus.PartialGogglePosition = Pos.GetPosition(StoreCurrentStatus.CurrentCharacterId, StoreDetails.DisplayFlagPilot, StoreDetails.DisplayFlagPilotSubMenu);
				StoreCurrentStatus.PartialGoggleId = 2;
				StoreCurrentStatus.PartialGoggleScale = Pos.GetScale(StoreCurrentStatus.CurrentCharacterId);
				
				// Goggles 2 is StoreDataGoggle[1].
				if(StoreDataControl.StoreDataGoggle[1]==1){//unlocked
					if(StoreCurrentStatus.CurrentGoggleId == 2){//equipped
						Equiped_UnEquiped(2); //selected
						StoreCurrentStatus.CurrentGogglePosition = Pos.GetPosition(StoreCurrentStatus.CurrentCharacterId, StoreDetails.DisplayFlagPilot, StoreDetails.DisplayFlagPilotSubMenu);
						StoreCurrentStatus.CurrentGoggleScale = Pos.GetScale(StoreCurrentStatus.CurrentCharacterId);
					}
					else{
						Equiped_UnEquiped(1); //equip
					}
				}
				else {
					Equiped_UnEquiped(0); //BUY
				}
				
				Proto.DisplayGoggle(1);
				
				break;
			case 3:
				SubMenuObjectTwoButton.GetComponentInChildren<UISprite>().spriteName = "hats2_off";
				SubMenuObjectTwoButton.GetComponent<UIImageButton>().normalSprite = "hats2_off";
				SubMenuObjectTwoButton.GetComponent<UIImageButton>().normalSprite = "hats2_off";
				SubMenuObjectTwoButton.GetComponent<UIImageButton>().pressedSprite = "hats2_off";
				SubMenuObjectTwoButton.GetComponent<UIImageButton>().hoverSprite = "hats2_off";
				SubMenuObjectTwoButton.GetComponent<UIImageButton>().disabledSprite = "hats2_off";
				
				// Reads HatPosition[character, 2] and stores it in the helmet preview field
				// together with id 5, whose ownership flag is at index 4.
				StoreCurrentStatus.PartialHelmetPosition = Pos.GetPosition(StoreCurrentStatus.CurrentCharacterId, StoreDetails.DisplayFlagPilot, StoreDetails.DisplayFlagPilotSubMenu);
				StoreCurrentStatus.PartialHelmetId = 5;
				
				if(StoreDataControl.StoreDataHelmet[4]==1){//unlocked
					if(StoreCurrentStatus.CurrentHelmetId == 5){//equipped
						Equiped_UnEquiped(2); //selected
						StoreCurrentStatus.CurrentHelmetPosition = Pos.GetPosition(StoreCurrentStatus.CurrentCharacterId, StoreDetails.DisplayFlagPilot, StoreDetails.DisplayFlagPilotSubMenu);
						
					}
					else{
						Equiped_UnEquiped(1); //equip
					}
				}
				else {
					Equiped_UnEquiped(0); //BUY
				}
				Proto.DisplayHelmet(1);
	
				SetBuyAllButton(3);
				break;
			default: 
                break;
		}
		// Logs the second hat's ownership flag, whichever category is shown.
		Debug.Log ("Second Option is selected"+StoreDataControl.StoreDataHelmet[4]);
	}
	
	/// <summary>
	/// Handles the third sub-menu button, meaning helmet 3, goggles 3 or hat id 6, using subitem
	/// index 3, the highest index the 4-by-4 position tables fill.
	/// </summary>
	public void SubMenuThree(){
		
		StoreDetails.DisplayFlagPilotSubMenu = 3;
		ResetSubMenu();
		switch(StoreDetails.DisplayFlagPilot){
			case 1:
				SubMenuObjectThreeButton.GetComponentInChildren<UISprite>().spriteName = "helmet3_off";
				SubMenuObjectThreeButton.GetComponent<UIImageButton>().normalSprite = "helmet3_off";
				SubMenuObjectThreeButton.GetComponent<UIImageButton>().normalSprite = "helmet3_off";
				SubMenuObjectThreeButton.GetComponent<UIImageButton>().pressedSprite = "helmet3_off";
				SubMenuObjectThreeButton.GetComponent<UIImageButton>().hoverSprite = "helmet3_off";
				SubMenuObjectThreeButton.GetComponent<UIImageButton>().disabledSprite = "helmet3_off";
				
				// Reads HelmetPosition[character, 3]. Example: character 1 gives (-212, 187, 0).
				StoreCurrentStatus.PartialHelmetPosition = Pos.GetPosition(StoreCurrentStatus.CurrentCharacterId, StoreDetails.DisplayFlagPilot, StoreDetails.DisplayFlagPilotSubMenu);
				StoreCurrentStatus.PartialHelmetId = 3;
				
				// Helmet 3's flag is StoreDataHelmet[2].
				if(StoreDataControl.StoreDataHelmet[2]==1){//unlocked
					if(StoreCurrentStatus.CurrentHelmetId == 3){//equipped
						Equiped_UnEquiped(2); //selected
						StoreCurrentStatus.CurrentHelmetPosition = Pos.GetPosition(StoreCurrentStatus.CurrentCharacterId, StoreDetails.DisplayFlagPilot, StoreDetails.DisplayFlagPilotSubMenu);
						
					}
					else{
						Equiped_UnEquiped(1); //equip
					}
				}
				else {
					Equiped_UnEquiped(0); //BUY
				}
				Proto.DisplayHelmet(1);
				
				SetBuyAllButton(1);
				break;
			case 2:
				SubMenuObjectThreeButton.GetComponentInChildren<UISprite>().spriteName = "goggles3_off";
				SubMenuObjectThreeButton.GetComponent<UIImageButton>().normalSprite = "goggles3_off";
				SubMenuObjectThreeButton.GetComponent<UIImageButton>().normalSprite = "goggles3_off";
				SubMenuObjectThreeButton.GetComponent<UIImageButton>().pressedSprite = "goggles3_off";
				SubMenuObjectThreeButton.GetComponent<UIImageButton>().hoverSprite = "goggles3_off";
				SubMenuObjectThreeButton.GetComponent<UIImageButton>().disabledSprite = "goggles3_off";
				
				// The position depends on the character alone, so goggles 3 differs from goggles 1
				// and 2 only in PartialGoggleId.
				StoreCurrentStatus.PartialGogglePosition = Pos.GetPosition(StoreCurrentStatus.CurrentCharacterId, StoreDetails.DisplayFlagPilot, StoreDetails.DisplayFlagPilotSubMenu);
				StoreCurrentStatus.PartialGoggleId = 3;
				StoreCurrentStatus.PartialGoggleScale = Pos.GetScale(StoreCurrentStatus.CurrentCharacterId);
				
				// Goggles 3 is StoreDataGoggle[2].
				if(StoreDataControl.StoreDataGoggle[2]==1){//unlocked
					if(StoreCurrentStatus.CurrentGoggleId == 3){//equipped
						Equiped_UnEquiped(2); //selected
						StoreCurrentStatus.CurrentGogglePosition = Pos.GetPosition(StoreCurrentStatus.CurrentCharacterId, StoreDetails.DisplayFlagPilot, StoreDetails.DisplayFlagPilotSubMenu);
						StoreCurrentStatus.CurrentGoggleScale = Pos.GetScale(StoreCurrentStatus.CurrentCharacterId);
					}
					else{
						Equiped_UnEquiped(1); //equip
					}
				}
				else {
					Equiped_UnEquiped(0); //BUY
				}
				
				
				Proto.DisplayGoggle(1);
				SetBuyAllButton(2);
				break;
			case 3:
				SubMenuObjectThreeButton.GetComponentInChildren<UISprite>().spriteName = "hats3_off";
				SubMenuObjectThreeButton.GetComponent<UIImageButton>().normalSprite = "hats3_off";
				SubMenuObjectThreeButton.GetComponent<UIImageButton>().normalSprite = "hats3_off";
				SubMenuObjectThreeButton.GetComponent<UIImageButton>().pressedSprite = "hats3_off";
				SubMenuObjectThreeButton.GetComponent<UIImageButton>().hoverSprite = "hats3_off";
				SubMenuObjectThreeButton.GetComponent<UIImageButton>().disabledSprite = "hats3_off";
				
				StoreCurrentStatus.PartialHelmetPosition = Pos.GetPosition(StoreCurrentStatus.CurrentCharacterId, StoreDetails.DisplayFlagPilot, StoreDetails.DisplayFlagPilotSubMenu);
				// Last hat: id 6, with its ownership flag at StoreDataHelmet[5]. Example: for
				// character 2 the preview sits at HatPosition[2, 3] = (-207, 200, 0).
				StoreCurrentStatus.PartialHelmetId = 6;
				
				if(StoreDataControl.StoreDataHelmet[5]==1){//unlocked
					if(StoreCurrentStatus.CurrentHelmetId == 6){//equipped
						Equiped_UnEquiped(2); //selected
						StoreCurrentStatus.CurrentHelmetPosition = Pos.GetPosition(StoreCurrentStatus.CurrentCharacterId, StoreDetails.DisplayFlagPilot, StoreDetails.DisplayFlagPilotSubMenu);
						
					}
					else{
						Equiped_UnEquiped(1); //equip
					}
				}
				else {
					Equiped_UnEquiped(0); //BUY
				}
				Proto.DisplayHelmet(1);

				SetBuyAllButton(3);
				break;
			default: break;
		}
		Debug.Log ("Third Option is selected");
		
	}
	
	/// <summary>
	/// Empty; all behaviour comes from Start and the three public sub-menu handlers.
	/// </summary>
	void Update () {
	
	
	
	}
}
