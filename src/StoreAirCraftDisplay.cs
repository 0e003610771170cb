/*
 * Shows the aircraft store's add-on choices on three shared sub-menu buttons, and sets the buy
 * button's state for the picked choice. Each sub-menu handler first stores which button was picked
 * in StoreDetails.DisplayFlagAddOnsSubMenu. It then calls ResetSubMenu, which finds the buttons by
 * name and paints all three with the "_on" sprites of the category in
 * StoreDetails.DisplayFlagAddOns. Next the handler repaints only the picked button with an "_off"
 * sprite, records a partial id in StoreCurrentStatus, picks buy, equip or unequip artwork from
 * StoreDataControl's ownership arrays, and calls a StorePrototype display method. Category 2 only
 * writes a log line.
 */
using UnityEngine;

public class StoreAirCraftDisplay : MonoBehaviour
{	
	/// <summary>
	/// Created together with the component. Each handler calls one of its Display methods with the
	/// argument 1, after StoreCurrentStatus and the buy button have already been updated.
	/// </summary>
	private StorePrototype AddonProto = new StorePrototype();
	/// <summary>
	/// These fields are static, so every instance of this component shares the same three button
	/// references. They stay null until IniciateButtons runs, and every painting path goes through
	/// ResetSubMenu, which calls it first.
	/// </summary>
	private static GameObject SubMenuButtonOne;
	private static GameObject SubMenuButtonTwo;
	private static GameObject SubMenuButtonThree;
	
	private void Start () 
	{	
	}
	
	private void Update ()
	{
	}
	
	/// <summary>
	/// Looks the three buttons up by scene name on every call. GameObject.Find only sees active
	/// objects and returns null when nothing matches. So "Button1" to "Button3" must be active, or
	/// the sprite calls that follow throw a NullReferenceException.
	/// </summary>
	public void IniciateButtons()
	{
		SubMenuButtonOne = GameObject.Find("Button1");	
		SubMenuButtonTwo = GameObject.Find("Button2");	
		SubMenuButtonThree = GameObject.Find("Button3");
	}
	/// <summary>
	/// Puts all three buttons back to the unselected "_on" artwork of the current category, so that
	/// only the button a handler repaints afterwards shows as picked. For example, with
	/// DisplayFlagAddOns 3 the buttons get star1_on, star2_on and star3_on. The value 2, or any
	/// value outside 1 to 5, leaves the buttons as they were.
	/// </summary>
	public void ResetSubMenu ()
	{
		// Because the lookup is repeated on every reset, buttons that were re-enabled or replaced
		// since the last call are picked up.
		IniciateButtons();
		
			switch( StoreDetails.DisplayFlagAddOns )
				{ 
					// The child UISprite and all four UIImageButton states get the same name, so
					// hover, press and disabled show the same image as the normal state.
					case 1:
					SubMenuButtonOne.GetComponentInChildren<UISprite>().spriteName = "usa_flag_on";
					SubMenuButtonOne.GetComponent<UIImageButton>().normalSprite = "usa_flag_on";
					SubMenuButtonOne.GetComponent<UIImageButton>().pressedSprite = "usa_flag_on";
					SubMenuButtonOne.GetComponent<UIImageButton>().hoverSprite = "usa_flag_on";
					SubMenuButtonOne.GetComponent<UIImageButton>().disabledSprite = "usa_flag_on";
										
					
					SubMenuButtonTwo.GetComponentInChildren<UISprite>().spriteName = "aus_flag_on";
					SubMenuButtonTwo.GetComponent<UIImageButton>().normalSprite = "aus_flag_on";
					SubMenuButtonTwo.GetComponent<UIImageButton>().pressedSprite = "aus_flag_on";
					SubMenuButtonTwo.GetComponent<UIImageButton>().hoverSprite = "aus_flag_on";
					SubMenuButtonTwo.GetComponent<UIImageButton>().disabledSprite = "aus_flag_on";
										
					SubMenuButtonThree.GetComponentInChildren<UISprite>().spriteName = "england_flag_on";
					SubMenuButtonThree.GetComponent<UIImageButton>().normalSprite = "england_flag_on";
					SubMenuButtonThree.GetComponent<UIImageButton>().pressedSprite = "england_flag_on";
					SubMenuButtonThree.GetComponent<UIImageButton>().hoverSprite = "england_flag_on";
					SubMenuButtonThree.GetComponent<UIImageButton>().disabledSprite = "england_flag_on";
					
					
					break;
					
				// Category 2 has no sub-menu artwork here, so the three buttons keep whatever
				// sprites they already had.
				case 2:
					
					Debug.Log("Refer to JetColor panel");
					break;
					
					case 3:
					SubMenuButtonOne.GetComponentInChildren<UISprite>().spriteName = "star1_on";
					SubMenuButtonOne.GetComponent<UIImageButton>().normalSprite = "star1_on";
					SubMenuButtonOne.GetComponent<UIImageButton>().pressedSprite = "star1_on";
					SubMenuButtonOne.GetComponent<UIImageButton>().hoverSprite = "star1_on";
					SubMenuButtonOne.GetComponent<UIImageButton>().disabledSprite = "star1_on";
										
					SubMenuButtonTwo.GetComponentInChildren<UISprite>().spriteName = "star2_on";
					SubMenuButtonTwo.GetComponent<UIImageButton>().normalSprite = "star2_on";
					SubMenuButtonTwo.GetComponent<UIImageButton>().pressedSprite = "star2_on";
					SubMenuButtonTwo.GetComponent<UIImageButton>().hoverSprite = "star2_on";
					SubMenuButtonTwo.GetComponent<UIImageButton>().disabledSprite = "star2_on";
										
					SubMenuButtonThree.GetComponentInChildren<UISprite>().spriteName = "star3_on";
					SubMenuButtonThree.GetComponent<UIImageButton>().normalSprite = "star3_on";
					SubMenuButtonThree.GetComponent<UIImageButton>().pressedSprite = "star3_on";
					SubMenuButtonThree.GetComponent<UIImageButton>().hoverSprite = "star3_on";
					SubMenuButtonThree.GetComponent<UIImageButton>().disabledSprite = "star3_on";
					
					
					break;
					
					// Sprite names are used exactly as written: "stripe1" for button one and
					// "stripes2"/"stripes3" for the other two.
					case 4:
					
					SubMenuButtonOne.GetComponentInChildren<UISprite>().spriteName = "stripe1_on";
					SubMenuButtonOne.GetComponent<UIImageButton>().normalSprite = "stripe1_on";
					SubMenuButtonOne.GetComponent<UIImageButton>().pressedSprite = "stripe1_on";
					SubMenuButtonOne.GetComponent<UIImageButton>().hoverSprite = "stripe1_on";
					SubMenuButtonOne.GetComponent<UIImageButton>().disabledSprite = "stripe1_on";
										
					SubMenuButtonTwo.GetComponentInChildren<UISprite>().spriteName = "stripes2_on";
					SubMenuButtonTwo.GetComponent<UIImageButton>().normalSprite = "stripes2_on";
					SubMenuButtonTwo.GetComponent<UIImageButton>().pressedSprite = "stripes2_on";
					SubMenuButtonTwo.GetComponent<UIImageButton>().hoverSprite = "stripes2_on";
					SubMenuButtonTwo.GetComponent<UIImageButton>().disabledSprite = "stripes2_on";
										
					SubMenuButtonThree.GetComponentInChildren<UISprite>().spriteName = "stripes3_on";
					SubMenuButtonThree.GetComponent<UIImageButton>().normalSprite = "stripes3_on";
					SubMenuButtonThree.GetComponent<UIImageButton>().pressedSprite = "stripes3_on";
					SubMenuButtonThree.GetComponent<UIImageButton>().hoverSprite = "stripes3_on";
					SubMenuButtonThree.GetComponent<UIImageButton>().disabledSprite = "stripes3_on";
					
					break;
					
					
					// Category 5 paints the same three buttons as category 4. Which set shows
					// depends only on DisplayFlagAddOns at the moment of the call.
					case 5:
					SubMenuButtonOne.GetComponentInChildren<UISprite>().spriteName = "lightning1_on";
					SubMenuButtonOne.GetComponent<UIImageButton>().normalSprite = "lightning1_on";
					SubMenuButtonOne.GetComponent<UIImageButton>().pressedSprite = "lightning1_on";
					SubMenuButtonOne.GetComponent<UIImageButton>().hoverSprite = "lightning1_on";
					SubMenuButtonOne.GetComponent<UIImageButton>().disabledSprite = "lightning1_on";
					
					SubMenuButtonTwo.GetComponentInChildren<UISprite>().spriteName = "lightning2_on";
					SubMenuButtonTwo.GetComponent<UIImageButton>().normalSprite = "lightning2_on";
					SubMenuButtonTwo.GetComponent<UIImageButton>().pressedSprite = "lightning2_on";
					SubMenuButtonTwo.GetComponent<UIImageButton>().hoverSprite = "lightning2_on";
					SubMenuButtonTwo.GetComponent<UIImageButton>().disabledSprite = "lightning2_on";
										
					SubMenuButtonThree.GetComponentInChildren<UISprite>().spriteName = "lightning3_on";
					SubMenuButtonThree.GetComponent<UIImageButton>().normalSprite = "lightning3_on";
					SubMenuButtonThree.GetComponent<UIImageButton>().pressedSprite = "lightning3_on";
					SubMenuButtonThree.GetComponent<UIImageButton>().hoverSprite = "lightning3_on";
					SubMenuButtonThree.GetComponent<UIImageButton>().disabledSprite = "lightning3_on";
					
					break;

						
				}
			     
				
				
	}
	
	
	/// <summary>
	/// Sets the text of the buy-all button's UILabel from a per-category counter in
	/// StoreDataControl. Category 1 reads the flags counter, 3 the stars counter, 4 the stripes
	/// counter and 5 the thunders counter. A counter of 0 gives "125" and a counter of 1 gives
	/// "75". Any other counter value, category 2, or an unknown category leaves the label text
	/// unchanged.
	/// </summary>
	private void SetBuyAllButton(int category)
	{	
		
		// activeInHierarchy is false when the button or any of its parents is inactive. A hidden
		// buy-all button therefore keeps its old text until this method runs again while it is
		// shown.
		if(StoreAirCraftMenu.AirBuyAllButton.activeInHierarchy)
		{
		switch(category)
		{
		case 1:
		// For example, category 1 with StoreDataNumberFlags equal to 1 makes the label read "75".
		switch( StoreDataControl.StoreDataNumberFlags )
				{
					case 0:
					StoreAirCraftMenu.AirBuyAllButton.GetComponentInChildren<UILabel>().text = "125";
					
					
					break;
					case 1:
					StoreAirCraftMenu.AirBuyAllButton.GetComponentInChildren<UILabel>().text = "75";
					
					
					break;
		
				}
		break;
		
		
		case 3:
		// Same two-value table for stars, read from StoreDataNumberStars.
		switch( StoreDataControl.StoreDataNumberStars )
				{
					case 0:
					StoreAirCraftMenu.AirBuyAllButton.GetComponentInChildren<UILabel>().text = "125";
					
					
					break;
					case 1:
					StoreAirCraftMenu.AirBuyAllButton.GetComponentInChildren<UILabel>().text = "75";
					
					
					break;
		
				}
		
		break;
		
		case 4:
		// Category 4 reads StoreDataNumberStripes, the same category number ResetSubMenu uses for
		// the stripe artwork.
		switch( StoreDataControl.StoreDataNumberStripes )
				{
					case 0:
					StoreAirCraftMenu.AirBuyAllButton.GetComponentInChildren<UILabel>().text = "125";
					
					
					break;
					case 1:
					StoreAirCraftMenu.AirBuyAllButton.GetComponentInChildren<UILabel>().text = "75";
					
					
					break;
		
				}
		
		break;
		
		case 5:
		// Category 5 reads StoreDataNumberThunders, which pairs with the lightning artwork of
		// DisplayFlagAddOns 5.
		switch( StoreDataControl.StoreDataNumberThunders )
				{
					case 0:
					StoreAirCraftMenu.AirBuyAllButton.GetComponentInChildren<UILabel>().text = "125";
					
					
					break;
					case 1:
					StoreAirCraftMenu.AirBuyAllButton.GetComponentInChildren<UILabel>().text = "75";
					
					
					break;
		
				}
			break;
		
		
				}
		}
		
	}
	
	/// <summary>
	/// Shows the buy button and gives it one of three sprite sets. The handlers pass 0 when the
	/// picked item is not owned, 1 when it is owned but not current, and 2 when it is owned and
	/// current. In each set the pressed sprite has its own name, while normal, hover and disabled
	/// share one.
	/// </summary>
	private void Equiped_UnEquiped(int state)
	{
		
			// Activation happens before the switch, so the button appears even for a state the
			// switch does not handle; such a state keeps the button's old sprites.
			StoreAirCraftMenu.AirBuyButton.SetActive(true);
			
			switch(state)
				{ 
					// State 0 is the only set whose pressed sprite ends in "_off" while the others
					// end in "_on".
					case 0:
					StoreAirCraftMenu.AirBuyButton.GetComponentInChildren<UISprite>().spriteName = "buy_button_on";
					StoreAirCraftMenu.AirBuyButton.GetComponent<UIImageButton>().pressedSprite = "buy_button_off";
					StoreAirCraftMenu.AirBuyButton.GetComponent<UIImageButton>().normalSprite = "buy_button_on";
					StoreAirCraftMenu.AirBuyButton.GetComponent<UIImageButton>().disabledSprite = "buy_button_on";
					StoreAirCraftMenu.AirBuyButton.GetComponent<UIImageButton>().hoverSprite = "buy_button_on";
					break;
					
					
					// State 1 sprite set.
					case 1:
					StoreAirCraftMenu.AirBuyButton.GetComponentInChildren<UISprite>().spriteName = "ebn";
					StoreAirCraftMenu.AirBuyButton.GetComponent<UIImageButton>().pressedSprite = "ebp";
					StoreAirCraftMenu.AirBuyButton.GetComponent<UIImageButton>().normalSprite = "ebn";
					StoreAirCraftMenu.AirBuyButton.GetComponent<UIImageButton>().disabledSprite = "ebn";
					StoreAirCraftMenu.AirBuyButton.GetComponent<UIImageButton>().hoverSprite = "ebn";
					break;
							
					
					// State 2 sprite set.
					case 2:
					StoreAirCraftMenu.AirBuyButton.GetComponentInChildren<UISprite>().spriteName = "uebn";
					StoreAirCraftMenu.AirBuyButton.GetComponent<UIImageButton>().pressedSprite = "uebp";
					StoreAirCraftMenu.AirBuyButton.GetComponent<UIImageButton>().normalSprite = "uebn";
					StoreAirCraftMenu.AirBuyButton.GetComponent<UIImageButton>().disabledSprite = "uebn";
					StoreAirCraftMenu.AirBuyButton.GetComponent<UIImageButton>().hoverSprite = "uebn";
					break;



					
				}
        
		
	}
	
	
	/// <summary>
	/// Handler for the first sub-menu button. ResetSubMenu repaints all three buttons first, then
	/// button one gets its "_off" artwork to mark it as picked. If the reset ran after the repaint,
	/// button one would show "_on" again.
	/// </summary>
	public void SubMenuOne()
	{   	
		
		// StoreDetails keeps which of the three slots was last picked; the other two handlers
		// write 2 and 3.
		StoreDetails.DisplayFlagAddOnsSubMenu = 1;
		// Also runs IniciateButtons, so the static button fields are filled before this method
		// touches SubMenuButtonOne below.
		ResetSubMenu();
		
			
				// ResetSubMenu does not change DisplayFlagAddOns, so this switch sees the same
				// category the reset painted.
				switch( StoreDetails.DisplayFlagAddOns )
				{ 
				 case 1:
					SubMenuButtonOne.GetComponentInChildren<UISprite>().spriteName = "usa_flag_of";
					SubMenuButtonOne.GetComponent<UIImageButton>().normalSprite = "usa_flag_of";
					SubMenuButtonOne.GetComponent<UIImageButton>().normalSprite = "usa_flag_of";
					SubMenuButtonOne.GetComponent<UIImageButton>().pressedSprite = "usa_flag_of";
					SubMenuButtonOne.GetComponent<UIImageButton>().hoverSprite = "usa_flag_of";
					SubMenuButtonOne.GetComponent<UIImageButton>().disabledSprite = "usa_flag_of";
					
					
					// Recorded whether or not the item is owned. It is kept apart from
					// CurrentFlagId, which this code only compares against.
					StoreCurrentStatus.PartialFlagId = 1;
					
					// Ownership arrays are zero-based while ids start at 1, so flag id 1 is read
					// from StoreDataFlag[0]. A value of 1 counts as owned; any other value gives
					// state 0. If the flag is owned and CurrentFlagId is also 1, state 2 is
					// chosen; otherwise state 1.
					if(StoreDataControl.StoreDataFlag[0] == 1)
					{
						if(StoreCurrentStatus.CurrentFlagId == 1)
						{
							Equiped_UnEquiped(2);
						}else Equiped_UnEquiped(1);
					}else Equiped_UnEquiped(0);
					
					// Flags call DisplayFlag, stars call DisplayStar, and both stripes and
					// lightning call DisplayThunder. Every handler passes 1.
					AddonProto.DisplayFlag(1);
					
					

						break;
						
						// No partial id, buy button or display call for category 2, only a log
						// line.
						case 2:
					
					Debug.Log("Refer to JetColor panel 1");
					break;
						
						
				
						case 3:
					SubMenuButtonOne.GetComponentInChildren<UISprite>().spriteName = "star1_off";
					SubMenuButtonOne.GetComponent<UIImageButton>().normalSprite = "star1_off";
					SubMenuButtonOne.GetComponent<UIImageButton>().normalSprite = "star1_off";
					SubMenuButtonOne.GetComponent<UIImageButton>().pressedSprite = "star1_off";
					SubMenuButtonOne.GetComponent<UIImageButton>().hoverSprite = "star1_off";
					SubMenuButtonOne.GetComponent<UIImageButton>().disabledSprite = "star1_off";
					
					
					// First star: partial id 1, ownership in StoreDataStar[0], compared with
					// CurrentStarId.
					StoreCurrentStatus.PartialStarId = 1;
					
					if(StoreDataControl.StoreDataStar[0] == 1)
					{
						if(StoreCurrentStatus.CurrentStarId == 1)
						{
							Equiped_UnEquiped(2);
						}else Equiped_UnEquiped(1);
					}else Equiped_UnEquiped(0);
					
					AddonProto.DisplayStar(1);
					
						break;
						
						// Stripes reuse the lightning fields rather than fields of their own.
						case 4:
					SubMenuButtonOne.GetComponentInChildren<UISprite>().spriteName = "stripe1_off";
					SubMenuButtonOne.GetComponent<UIImageButton>().normalSprite = "stripe1_off";
					SubMenuButtonOne.GetComponent<UIImageButton>().normalSprite = "stripe1_off";
					SubMenuButtonOne.GetComponent<UIImageButton>().pressedSprite = "stripe1_off";
					SubMenuButtonOne.GetComponent<UIImageButton>().hoverSprite = "stripe1_off";
					SubMenuButtonOne.GetComponent<UIImageButton>().disabledSprite = "stripe1_off";
					
					// Stripe slot one is partial lightning id 1 and reads StoreDataLightning[0].
					// So stripes take ids 1 to 3 and indexes 0 to 2 of that shared array.
					StoreCurrentStatus.PartialLightningId = 1;
					
					if(StoreDataControl.StoreDataLightning[0] == 1)
					{
						if(StoreCurrentStatus.CurrentLightningId == 1)
						{
							Equiped_UnEquiped(2);
						}else Equiped_UnEquiped(1);
					}else Equiped_UnEquiped(0);
					
					
					// Stripes and lightning both call DisplayThunder, so only PartialLightningId
					// tells the two categories apart.
					AddonProto.DisplayThunder(1);
					
					Debug.Log("Stripe Called 1");
					
						break;	
						
						// Lightning items come after the three stripes in the same array.
						case 5:
					SubMenuButtonOne.GetComponentInChildren<UISprite>().spriteName = "lightning1_off";
					SubMenuButtonOne.GetComponent<UIImageButton>().normalSprite = "lightning1_off";
					SubMenuButtonOne.GetComponent<UIImageButton>().normalSprite = "lightning1_off";
					SubMenuButtonOne.GetComponent<UIImageButton>().pressedSprite = "lightning1_off";
					SubMenuButtonOne.GetComponent<UIImageButton>().hoverSprite = "lightning1_off";
					SubMenuButtonOne.GetComponent<UIImageButton>().disabledSprite = "lightning1_off";
					
					
					// Slot n of category 5 is id n + 3 at index n + 2. For example, slot one gives
					// id 4 at StoreDataLightning[3], and slot three gives id 6 at index 5.
					StoreCurrentStatus.PartialLightningId = 4;
					
					if(StoreDataControl.StoreDataLightning[3] == 1)
					{
						if(StoreCurrentStatus.CurrentLightningId == 4)
						{
							Equiped_UnEquiped(2);
						}else Equiped_UnEquiped(1);
					}else Equiped_UnEquiped(0);
					
					Debug.Log("Lightning Called 1");
					
					AddonProto.DisplayThunder(1);
					break;	
					
					
				
				
				}
			    
			

	}
	
	/// <summary>
	/// Same steps as SubMenuOne for the second button. It writes slot 2, puts "_off" artwork on
	/// button two, and uses id 2 for flags, stars and stripes or id 5 for lightning.
	/// </summary>
	public void SubMenuTwo()
	{	
		

		// Written before ResetSubMenu, as in the other two handlers.
		StoreDetails.DisplayFlagAddOnsSubMenu = 2;
		ResetSubMenu();
		
				switch( StoreDetails.DisplayFlagAddOns )
				{ 
				 case 1:
					
					SubMenuButtonTwo.GetComponentInChildren<UISprite>().spriteName = "aus_flag_off";
					SubMenuButtonTwo.GetComponent<UIImageButton>().normalSprite = "aus_flag_off";
					SubMenuButtonTwo.GetComponent<UIImageButton>().normalSprite = "aus_flag_off";
					SubMenuButtonTwo.GetComponent<UIImageButton>().pressedSprite = "aus_flag_off";
					SubMenuButtonTwo.GetComponent<UIImageButton>().hoverSprite = "aus_flag_off";
					SubMenuButtonTwo.GetComponent<UIImageButton>().disabledSprite = "aus_flag_off";
					
					
					// Flag id 2 is read from StoreDataFlag[1] and compared with CurrentFlagId
					// equal to 2.
					StoreCurrentStatus.PartialFlagId = 2;
					
					if(StoreDataControl.StoreDataFlag[1] == 1)
					{
						if(StoreCurrentStatus.CurrentFlagId == 2)
						{
							Equiped_UnEquiped(2);
						}else Equiped_UnEquiped(1);
					}else Equiped_UnEquiped(0);
					AddonProto.DisplayFlag(1);
					

						break;
						
						case 2:
					
					Debug.Log("Refer to JetColor panel");
					break;
						
						
				
						case 3:
					SubMenuButtonTwo.GetComponentInChildren<UISprite>().spriteName = "star2_off";
					SubMenuButtonTwo.GetComponent<UIImageButton>().normalSprite = "star2_off";
					SubMenuButtonTwo.GetComponent<UIImageButton>().normalSprite = "star2_off";
					SubMenuButtonTwo.GetComponent<UIImageButton>().pressedSprite = "star2_off";
					SubMenuButtonTwo.GetComponent<UIImageButton>().hoverSprite = "star2_off";
					SubMenuButtonTwo.GetComponent<UIImageButton>().disabledSprite = "star2_off";
					
					StoreCurrentStatus.PartialStarId = 2;
					
					// Second star: index 1, compared with CurrentStarId equal to 2.
					if(StoreDataControl.StoreDataStar[1] == 1)
					{
						if(StoreCurrentStatus.CurrentStarId == 2)
						{
							Equiped_UnEquiped(2);
						}else Equiped_UnEquiped(1);
					}else Equiped_UnEquiped(0);
					
					AddonProto.DisplayStar(1);
					
						break;
						
						case 4:
					
					SubMenuButtonTwo.GetComponentInChildren<UISprite>().spriteName = "stripes2_off";
					SubMenuButtonTwo.GetComponent<UIImageButton>().normalSprite = "stripes2_off";
					SubMenuButtonTwo.GetComponent<UIImageButton>().normalSprite = "stripes2_off";
					SubMenuButtonTwo.GetComponent<UIImageButton>().pressedSprite = "stripes2_off";
					SubMenuButtonTwo.GetComponent<UIImageButton>().hoverSprite = "stripes2_off";
					SubMenuButtonTwo.GetComponent<UIImageButton>().disabledSprite = "stripes2_off";
					
					// Second stripe: id 2 at StoreDataLightning[1].
					StoreCurrentStatus.PartialLightningId = 2;
					
					if(StoreDataControl.StoreDataLightning[1] == 1)
					{
						if(StoreCurrentStatus.CurrentLightningId == 2)
						{
							Equiped_UnEquiped(2);
						}else Equiped_UnEquiped(1);
					}else Equiped_UnEquiped(0);
					AddonProto.DisplayThunder(1);
					Debug.Log("Stripe Called 2");
					
						break;	
						
						case 5:
					SubMenuButtonTwo.GetComponentInChildren<UISprite>().spriteName = "lightning2_off";
					SubMenuButtonTwo.GetComponent<UIImageButton>().normalSprite = "lightning2_off";
					SubMenuButtonTwo.GetComponent<UIImageButton>().normalSprite = "lightning2_off";
					SubMenuButtonTwo.GetComponent<UIImageButton>().pressedSprite = "lightning2_off";
					SubMenuButtonTwo.GetComponent<UIImageButton>().hoverSprite = "lightning2_off";
					SubMenuButtonTwo.GetComponent<UIImageButton>().disabledSprite = "lightning2_off";
					
					// Second lightning item: id 5 at StoreDataLightning[4], that is 2 + 3 for the
					// id and 2 + 2 for the index.
					StoreCurrentStatus.PartialLightningId = 5;
					
					if(StoreDataControl.StoreDataLightning[4] == 1)
					{
						if(StoreCurrentStatus.CurrentLightningId == 5)
						{
							Equiped_UnEquiped(2);
						}else Equiped_UnEquiped(1);
					}else Equiped_UnEquiped(0);
					AddonProto.DisplayThunder(1);
					Debug.Log("Lightning Called 2");
					break;	
					
					
				
				
				}
			    




	}
	
	/// <summary>
	/// Same steps for the third button. It writes slot 3, puts "_off" artwork on button three, and
	/// uses id 3, or id 6 for lightning.
	/// </summary>
	public void SubMenuThree()
	{
		

		StoreDetails.DisplayFlagAddOnsSubMenu = 3;
		ResetSubMenu();
		
				switch( StoreDetails.DisplayFlagAddOns )
				{ 
				 case 1:
					
					SubMenuButtonThree.GetComponentInChildren<UISprite>().spriteName = "england_flag_off";
					SubMenuButtonThree.GetComponent<UIImageButton>().normalSprite = "england_flag_off";
					SubMenuButtonThree.GetComponent<UIImageButton>().normalSprite = "england_flag_off";
					SubMenuButtonThree.GetComponent<UIImageButton>().pressedSprite = "england_flag_off";
					SubMenuButtonThree.GetComponent<UIImageButton>().hoverSprite = "england_flag_off";
					SubMenuButtonThree.GetComponent<UIImageButton>().disabledSprite = "england_flag_off";
					
					
					// Flag id 3 reads StoreDataFlag[2], the highest flag index any handler reads.
					// StoreDataFlag and StoreDataStar therefore need at least three entries.
					StoreCurrentStatus.PartialFlagId = 3;
					
					if(StoreDataControl.StoreDataFlag[2] == 1)
					{
						if(StoreCurrentStatus.CurrentFlagId == 3)
						{
							Equiped_UnEquiped(2);
						}else Equiped_UnEquiped(1);
					}else Equiped_UnEquiped(0);
					AddonProto.DisplayFlag(1);
					

						break;
						
				case 2:
					
					Debug.Log("Refer to JetColor panel");
					break;
					
						
				
						case 3:
					SubMenuButtonThree.GetComponentInChildren<UISprite>().spriteName = "star3_off";
					SubMenuButtonThree.GetComponent<UIImageButton>().normalSprite = "star3_off";
					SubMenuButtonThree.GetComponent<UIImageButton>().normalSprite = "star3_off";
					SubMenuButtonThree.GetComponent<UIImageButton>().pressedSprite = "star3_off";
					SubMenuButtonThree.GetComponent<UIImageButton>().hoverSprite = "star3_off";
					SubMenuButtonThree.GetComponent<UIImageButton>().disabledSprite = "star3_off";
					
					
					StoreCurrentStatus.PartialStarId = 3;
					
					// Third star: index 2, compared with CurrentStarId equal to 3.
					if(StoreDataControl.StoreDataStar[2] == 1)
					{
						if(StoreCurrentStatus.CurrentStarId == 3)
						{
							Equiped_UnEquiped(2);
						}else Equiped_UnEquiped(1);
					}else Equiped_UnEquiped(0);
					
					AddonProto.DisplayStar(1);
					
						break;
						
						case 4:
					SubMenuButtonThree.GetComponentInChildren<UISprite>().spriteName = "stripes3_off";
					SubMenuButtonThree.GetComponent<UIImageButton>().normalSprite = "stripes3_off";
					SubMenuButtonThree.GetComponent<UIImageButton>().normalSprite = "stripes3_off";
					SubMenuButtonThree.GetComponent<UIImageButton>().pressedSprite = "stripes3_off";
					SubMenuButtonThree.GetComponent<UIImageButton>().hoverSprite = "stripes3_off";
					SubMenuButtonThree.GetComponent<UIImageButton>().disabledSprite = "stripes3_off";
					
					// Third stripe: id 3 at index 2, the last stripe slot before the lightning
					// items begin at index 3.
					StoreCurrentStatus.PartialLightningId = 3;
					
					if(StoreDataControl.StoreDataLightning[2] == 1)
					{
						if(StoreCurrentStatus.CurrentLightningId == 3)
						{
							Equiped_UnEquiped(2);
						}else Equiped_UnEquiped(1);
					}else Equiped_UnEquiped(0);
					AddonProto.DisplayThunder(1);
					Debug.Log("Stripe Called 3");
					
						break;	
						
						case 5:
					SubMenuButtonThree.GetComponentInChildren<UISprite>().spriteName = "lightning3_off";
					SubMenuButtonThree.GetComponent<UIImageButton>().normalSprite = "lightning3_off";
					SubMenuButtonThree.GetComponent<UIImageButton>().normalSprite = "lightning3_off";
					SubMenuButtonThree.GetComponent<UIImageButton>().pressedSprite = "lightning3_off";
					SubMenuButtonThree.GetComponent<UIImageButton>().hoverSprite = "lightning3_off";
					SubMenuButtonThree.GetComponent<UIImageButton>().disabledSprite = "lightning3_off";
					
					
					// Third lightning item: id 6 at StoreDataLightning[5], the highest index read.
					// The shared array needs at least six entries, or this throws an
					// IndexOutOfRangeException.
					StoreCurrentStatus.PartialLightningId = 6;
					
					if(StoreDataControl.StoreDataLightning[5] == 1)
					{
						if(StoreCurrentStatus.CurrentLightningId == 6)
						{
							Equiped_UnEquiped(2);
						}else Equiped_UnEquiped(1);
					}else Equiped_UnEquiped(0);
					// Lightning also calls DisplayThunder with 1, so the preview relies on
					// PartialLightningId 6 written above.
					AddonProto.DisplayThunder(1);
					Debug.Log("Lightning Called 3");
					
					break;	
					
					
				
				
				}
			    

	}
}
