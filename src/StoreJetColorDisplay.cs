/*
 * Drives the store screen for picking a jet colour: eight swatch buttons (ids 0 to 7), a preview
 * texture, a price widget, and Buy and Buy-all buttons. Start and each public ColorSelectionN
 * handler follow one order. ResetColorButton gives every swatch its "_on" sprites, and the chosen
 * swatch then gets "_off". Equiped_UnEquiped picks the Buy look, and the Buy-all button is shown
 * or hidden with Buy moved to match. DisplayJetColor then swaps the preview, and SetBuyAllButton
 * and BuyStatus update the labels. State is shared through static fields of StoreDetails,
 * StoreCurrentStatus and StoreDataControl; colour id N reads flag StoreDataJetColor[N-1], and id 0
 * has no flag.
 */
using UnityEngine;
using Prime31;

public class StoreJetColorDisplay: MonoBehaviour {
	
	/// <summary>
	/// Swatch buttons for colour ids 1 to 7, with Jet_0 below for id 0. Each needs a UIImageButton
	/// and a child UISprite, whose sprite names follow "colorN_on" for an unselected swatch and
	/// "colorN_off" for the selected one.
	/// </summary>
	public GameObject Jet_1;
	public GameObject Jet_2;
	public GameObject Jet_3;
	public GameObject Jet_4;
	public GameObject Jet_5;
	public GameObject Jet_6;
	public GameObject Jet_7;
	public GameObject Jet_0;
	
	/// <summary>
	/// Preview object whose UITexture receives the texture that DisplayJetColor loads from
	/// Resources.
	/// </summary>
	public GameObject JetPlane;
	/// <summary>
	/// Price widget, shown while a colour from 1 to 7 is displayed and hidden for id 0.
	/// </summary>
	public GameObject Price;
	
	/// <summary>
	/// Static, so every instance shares the buttons last found by Start. Both are assigned only in
	/// Start, so Start must run before any ColorSelectionN handler uses them.
	/// </summary>
	public static GameObject Buy;
	public static GameObject AllBuy;
	
	/// <summary>
	/// Builds the opening state from the colour currently in use,
	/// StoreCurrentStatus.CurrentJetColorId, then runs the same preview and label steps as the
	/// handlers.
	/// </summary>
	void Start () {
		
		// Reset every swatch to its unselected sprites first, so only the one switched to "_off"
		// below stands out.
		ResetColorButton();
		
		// GameObject.Find returns only active objects, so both buttons must be active when Start
		// runs; Start hides them only later.
		Buy=GameObject.Find("JetColorsDisplay/BuyButton");
		AllBuy=GameObject.Find("JetColorsDisplay/BuyAllButton");
		
		// Open on the colour in use; its id picks which swatch is marked and which flag BuyStatus
		// reads.
		if (StoreCurrentStatus.CurrentJetColorId != 0)
		{
			// Activated before BuyStatus, which looks up "JetColorsDisplay/Price" with
			// GameObject.Find, a call that sees only active objects.
			Price.SetActive(true);
			StoreDetails.DisplayJetColor=StoreCurrentStatus.CurrentJetColorId;
			// Example: CurrentJetColorId 3 sets DisplayJetColor to 3, gives Jet_3 its "_off"
			// sprites and calls BuyStatus(2).
			switch (StoreDetails.DisplayJetColor)
			{
				case 1:
					Jet_1.GetComponent<UIImageButton>().normalSprite="color1_off";
					Jet_1.GetComponent<UIImageButton>().hoverSprite="color1_off";
					Jet_1.GetComponent<UIImageButton>().disabledSprite="color1_off";
					Jet_1.GetComponent<UIImageButton>().pressedSprite="color1_off";
					Jet_1.GetComponentInChildren<UISprite>().spriteName="color1_off";
						
					// The flag index is the colour id minus one: id 1 reads StoreDataJetColor[0],
					// id 7 reads [6].
					BuyStatus(0);
					
				break;
				case 2:
					Jet_2.GetComponent<UIImageButton>().normalSprite="color2_off";
					Jet_2.GetComponent<UIImageButton>().hoverSprite="color2_off";
					Jet_2.GetComponent<UIImageButton>().disabledSprite="color2_off";
					Jet_2.GetComponent<UIImageButton>().pressedSprite="color2_off";
					Jet_2.GetComponentInChildren<UISprite>().spriteName="color2_off";
						
					BuyStatus(1);
		
				break;
				case 3:
					Jet_3.GetComponent<UIImageButton>().normalSprite="color3_off";
					Jet_3.GetComponent<UIImageButton>().hoverSprite="color3_off";
					Jet_3.GetComponent<UIImageButton>().disabledSprite="color3_off";
					Jet_3.GetComponent<UIImageButton>().pressedSprite="color3_off";
					Jet_3.GetComponentInChildren<UISprite>().spriteName="color3_off";
						
					BuyStatus(2);
					
				break;
				case 4:
					Jet_4.GetComponent<UIImageButton>().normalSprite="color4_off";
					Jet_4.GetComponent<UIImageButton>().hoverSprite="color4_off";
					Jet_4.GetComponent<UIImageButton>().disabledSprite="color4_off";
					Jet_4.GetComponent<UIImageButton>().pressedSprite="color4_off";
					Jet_4.GetComponentInChildren<UISprite>().spriteName="color4_off";
						
					BuyStatus(3);
					
				break;
				case 5:
					Jet_5.GetComponent<UIImageButton>().normalSprite="color5_off";
					Jet_5.GetComponent<UIImageButton>().hoverSprite="color5_off";
					Jet_5.GetComponent<UIImageButton>().disabledSprite="color5_off";
					Jet_5.GetComponent<UIImageButton>().pressedSprite="color5_off";
					Jet_5.GetComponentInChildren<UISprite>().spriteName="color5_off";
						
					BuyStatus(4);
					
				break;
				case 6:
					Jet_6.GetComponent<UIImageButton>().normalSprite="color6_off";
					Jet_6.GetComponent<UIImageButton>().hoverSprite="color6_off";
					Jet_6.GetComponent<UIImageButton>().disabledSprite="color6_off";
					Jet_6.GetComponent<UIImageButton>().pressedSprite="color6_off";
					Jet_6.GetComponentInChildren<UISprite>().spriteName="color6_off";
						
					BuyStatus(5);
					
				break;
				case 7:
					Jet_7.GetComponent<UIImageButton>().normalSprite="color7_off";
					Jet_7.GetComponent<UIImageButton>().hoverSprite="color7_off";
					Jet_7.GetComponent<UIImageButton>().disabledSprite="color7_off";
					Jet_7.GetComponent<UIImageButton>().pressedSprite="color7_off";
					Jet_7.GetComponentInChildren<UISprite>().spriteName="color7_off";
						
					BuyStatus(6);
					
				break;
				// An id outside 1 to 7 leaves every swatch unselected and the price labels
				// untouched, yet Equiped_UnEquiped(2) below still runs.
				default:
				break;
			}
			
			// The colour in use gets state 2, the "uebn"/"uebp" sprites, the same look a
			// ColorSelectionN handler gives it.
			Equiped_UnEquiped(2);
		}
		else 
		{
			// Id 0 has no flag in StoreDataJetColor, so this branch makes no BuyStatus call.
			StoreDetails.DisplayJetColor=0;
			Jet_0.GetComponent<UIImageButton>().normalSprite="color0_off";
			Jet_0.GetComponent<UIImageButton>().hoverSprite="color0_off";
			Jet_0.GetComponent<UIImageButton>().disabledSprite="color0_off";
			Jet_0.GetComponent<UIImageButton>().pressedSprite="color0_off";
			Jet_0.GetComponentInChildren<UISprite>().spriteName="color0_off";
			
			// This call activates Buy; the block below deactivates it again for id 0, so that
			// block must stay after this call.
			Equiped_UnEquiped(0);	
		}
		
		if (StoreCurrentStatus.CurrentJetColorId==0)
		{
			Buy.SetActive(false);
			AllBuy.SetActive(false);
			Price.SetActive(false);
		}
		else if (StoreDataControl.StoreDataAllJetColors==1)
		{
			AllBuy.SetActive(false);
			Buy.transform.localPosition=new Vector3(-185.0f, Buy.transform.localPosition.y, Buy.transform.localPosition.z);
		}
		else 
		{
			AllBuy.SetActive(true);
			Buy.transform.localPosition=new Vector3(-300.0f, Buy.transform.localPosition.y, Buy.transform.localPosition.z);
		}
		
		// Reads StoreDetails.DisplayJetColor, so it must come after that field is set above.
		DisplayJetColor();
		// Runs after Buy-all has been shown or hidden, because it writes the label only while that
		// button is active in the hierarchy.
		SetBuyAllButton();
	}

	/// <summary>
	/// Activates Buy and sets its five sprite fields to one of three looks. State 0 is for a colour
	/// whose flag is not 1, state 1 for a colour with flag 1 that is not in use, and state 2 for
	/// the colour in use. Any other state still activates Buy but keeps its sprites.
	/// </summary>
	void Equiped_UnEquiped (int state)
	{
		Buy.SetActive(true);
		switch (state)
		{
			case 0:
				Buy.GetComponentInChildren<UISprite>().spriteName="buy_button_on";
				Buy.GetComponent<UIImageButton>().pressedSprite="buy_button_off";
				Buy.GetComponent<UIImageButton>().normalSprite="buy_button_on";
				Buy.GetComponent<UIImageButton>().disabledSprite="buy_button_on";
				Buy.GetComponent<UIImageButton>().hoverSprite="buy_button_on";
			break;

			// Logs "ebn Called" each time this look is applied.
			case 1: 
				Buy.GetComponentInChildren<UISprite>().spriteName="ebn";
				Buy.GetComponent<UIImageButton>().pressedSprite="ebp";
				Buy.GetComponent<UIImageButton>().normalSprite="ebn";
				Buy.GetComponent<UIImageButton>().disabledSprite="ebn";
				Buy.GetComponent<UIImageButton>().hoverSprite="ebn";
				Debug.Log ("ebn Called");
				
				
			break;
			
			case 2: 
				Buy.GetComponentInChildren<UISprite>().spriteName="uebn";
				Buy.GetComponent<UIImageButton>().pressedSprite="uebp";
				Buy.GetComponent<UIImageButton>().normalSprite="uebn";
				Buy.GetComponent<UIImageButton>().disabledSprite="uebn";
				Buy.GetComponent<UIImageButton>().hoverSprite="uebn";
				Debug.Log ("uebn Called");
			break;
			
			default:
			break;
		}
	}
	
	/// <summary>
	/// Writes the Buy-all price label from StoreDataNumberJetColors: 0 gives 275, 3 gives 175 and 5
	/// gives 100, so the price falls as that count rises. Values outside 0 to 5 leave the label as
	/// it was.
	/// </summary>
	void SetBuyAllButton ()
	{		
		// activeInHierarchy is false when AllBuy or any parent is inactive, so a hidden button
		// keeps its old label.
		if (AllBuy.activeInHierarchy==true)
		{
			
			switch (StoreDataControl.StoreDataNumberJetColors)
			{
				case 0:
					AllBuy.GetComponentInChildren<UILabel>().text="275";
				break;

				case 1: 
					AllBuy.GetComponentInChildren<UILabel>().text="250";
				break;
				
				case 2: 
					AllBuy.GetComponentInChildren<UILabel>().text="225";
				break;
				
				case 3: 
					AllBuy.GetComponentInChildren<UILabel>().text="175";
				break;
				
				case 4: 
					AllBuy.GetComponentInChildren<UILabel>().text="125";
				break;
				
				case 5: 
					AllBuy.GetComponentInChildren<UILabel>().text="100";
				break;
			}
		}
	}
	
	void Update () {
	
	}

	/// <summary>
	/// Gives all eight swatches, ids 0 to 7, their "_on" sprites; each caller then switches only
	/// the chosen swatch to "_off".
	/// </summary>
	void ResetColorButton ()
	{//Reset color button display status
		Jet_0.GetComponent<UIImageButton>().normalSprite="color0_on";
		Jet_0.GetComponent<UIImageButton>().hoverSprite="color0_on";
		Jet_0.GetComponent<UIImageButton>().disabledSprite="color0_on";
		Jet_0.GetComponent<UIImageButton>().pressedSprite="color0_on";
		Jet_0.GetComponentInChildren<UISprite>().spriteName="color0_on";								
		
		Jet_1.GetComponent<UIImageButton>().normalSprite="color1_on";
		Jet_1.GetComponent<UIImageButton>().hoverSprite="color1_on";
		Jet_1.GetComponent<UIImageButton>().disabledSprite="color1_on";
		Jet_1.GetComponent<UIImageButton>().pressedSprite="color1_on";
		Jet_1.GetComponentInChildren<UISprite>().spriteName="color1_on";
		
		Jet_2.GetComponent<UIImageButton>().normalSprite="color2_on";
		Jet_2.GetComponent<UIImageButton>().hoverSprite="color2_on";
		Jet_2.GetComponent<UIImageButton>().disabledSprite="color2_on";
		Jet_2.GetComponent<UIImageButton>().pressedSprite="color2_on";
		Jet_2.GetComponentInChildren<UISprite>().spriteName="color2_on";

		Jet_3.GetComponent<UIImageButton>().normalSprite="color3_on";
		Jet_3.GetComponent<UIImageButton>().hoverSprite="color3_on";
		Jet_3.GetComponent<UIImageButton>().disabledSprite="color3_on";
		Jet_3.GetComponent<UIImageButton>().pressedSprite="color3_on";
		Jet_3.GetComponentInChildren<UISprite>().spriteName="color3_on";

		Jet_4.GetComponent<UIImageButton>().normalSprite="color4_on";
		Jet_4.GetComponent<UIImageButton>().hoverSprite="color4_on";
		Jet_4.GetComponent<UIImageButton>().disabledSprite="color4_on";
		Jet_4.GetComponent<UIImageButton>().pressedSprite="color4_on";
		Jet_4.GetComponentInChildren<UISprite>().spriteName="color4_on";

		Jet_5.GetComponent<UIImageButton>().normalSprite="color5_on";
		Jet_5.GetComponent<UIImageButton>().hoverSprite="color5_on";
		Jet_5.GetComponent<UIImageButton>().disabledSprite="color5_on";
		Jet_5.GetComponent<UIImageButton>().pressedSprite="color5_on";
		Jet_5.GetComponentInChildren<UISprite>().spriteName="color5_on";

		Jet_6.GetComponent<UIImageButton>().normalSprite="color6_on";
		Jet_6.GetComponent<UIImageButton>().hoverSprite="color6_on";
		Jet_6.GetComponent<UIImageButton>().disabledSprite="color6_on";
		Jet_6.GetComponent<UIImageButton>().pressedSprite="color6_on";
		Jet_6.GetComponentInChildren<UISprite>().spriteName="color6_on";

		Jet_7.GetComponent<UIImageButton>().normalSprite="color7_on";
		Jet_7.GetComponent<UIImageButton>().hoverSprite="color7_on";
		Jet_7.GetComponent<UIImageButton>().disabledSprite="color7_on";
		Jet_7.GetComponent<UIImageButton>().pressedSprite="color7_on";
		Jet_7.GetComponentInChildren<UISprite>().spriteName="color7_on";
	}

	/// <summary>
	/// Maps StoreDetails.DisplayJetColor to a texture under the Jets resource folder, puts it on
	/// JetPlane and records the id in StoreCurrentStatus.PartialJetColorId. Ids outside 0 to 7
	/// change nothing.
	/// </summary>
	void DisplayJetColor ()
	{
		switch (StoreDetails.DisplayJetColor)
		{
					// Only id 0 also writes CurrentJetColorId, so choosing the default colour
					// makes it the colour in use at once; ids 1 to 7 change only
					// PartialJetColorId.
					case 0:
						// If the resource is missing or is not a Texture, the as cast yields null
						// and the preview is left without a texture.
						JetPlane.GetComponent<UITexture>().mainTexture = Resources.Load("Jets/DefaultJet") as Texture;
						StoreCurrentStatus.PartialJetColorId=0;
						StoreCurrentStatus.CurrentJetColorId=0;	
					break;
						
					case 1:
						JetPlane.GetComponent<UITexture>().mainTexture = Resources.Load("Jets/1LG") as Texture;
						StoreCurrentStatus.PartialJetColorId=1;
					break;
						
					case 2:
						JetPlane.GetComponent<UITexture>().mainTexture = Resources.Load("Jets/2V") as Texture;
						StoreCurrentStatus.PartialJetColorId=2;
					break;
						
					case 3:
						JetPlane.GetComponent<UITexture>().mainTexture = Resources.Load("Jets/3B") as Texture;
						StoreCurrentStatus.PartialJetColorId=3;
					break;
						
					case 4:
						JetPlane.GetComponent<UITexture>().mainTexture = Resources.Load("Jets/4O") as Texture;
						StoreCurrentStatus.PartialJetColorId=4;
					break;
						
					case 5:
						JetPlane.GetComponent<UITexture>().mainTexture = Resources.Load("Jets/5P") as Texture;
						StoreCurrentStatus.PartialJetColorId=5;
					break;
						
					case 6:
						JetPlane.GetComponent<UITexture>().mainTexture = Resources.Load("Jets/6DG") as Texture;
						StoreCurrentStatus.PartialJetColorId=6;
					break;
						
					case 7:
						JetPlane.GetComponent<UITexture>().mainTexture = Resources.Load("Jets/7Y") as Texture;
						StoreCurrentStatus.PartialJetColorId=7;
					break;
						
					default:
					break;
		}
	}

	/// <summary>
	/// Takes a zero-based flag index, the colour id minus one. A flag of 1 hides the price texture
	/// and its "Label" child and shows the "BuyStatus" label; any other value does the reverse. The
	/// index must lie within StoreDataJetColor, or the lookup throws.
	/// </summary>
	void BuyStatus (int IndexColor)
	{
		if (StoreDataControl.StoreDataJetColor[IndexColor]==1)
		{
			// This local hides the Price field and is found by path on each call, so the object
			// must be active for GameObject.Find to return it.
			GameObject Price=GameObject.Find("JetColorsDisplay/Price");
			Price.GetComponent<UITexture>().enabled=false;
			Price.transform.FindChild("Label").GetComponent<UILabel>().enabled=false;
			Price.transform.FindChild("BuyStatus").GetComponent<UILabel>().enabled=true;
		}
		else
		{
			GameObject Price=GameObject.Find("JetColorsDisplay/Price");
			Price.GetComponent<UITexture>().enabled=true;
			Price.transform.FindChild("Label").GetComponent<UILabel>().enabled=true;
			Price.transform.FindChild("BuyStatus").GetComponent<UILabel>().enabled=false;
		}

	}

	/// <summary>
	/// Click handler for swatch 1; ColorSelection2 to ColorSelection7 repeat these steps with their
	/// own id and flag index.
	/// </summary>
	public void ColorSelection1 ()
	{
		StoreDetails.DisplayJetColor=1;
		
		ResetColorButton();

		// Activated before BuyStatus at the end, whose Find lookup needs an active price object.
		Price.SetActive(true);
		Jet_1.GetComponent<UIImageButton>().normalSprite="color1_off";
		Jet_1.GetComponent<UIImageButton>().hoverSprite="color1_off";
		Jet_1.GetComponent<UIImageButton>().disabledSprite="color1_off";
		Jet_1.GetComponent<UIImageButton>().pressedSprite="color1_off";
		Jet_1.GetComponentInChildren<UISprite>().spriteName="color1_off";
		
		// Example: with flag [0] at 1 and CurrentJetColorId 4, the state is 1; with
		// CurrentJetColorId 1 it is 2; with the flag at 0 it is 0.
		if (StoreDataControl.StoreDataJetColor[0]==1)
		{				
				if (StoreCurrentStatus.CurrentJetColorId==1)
				{
					Equiped_UnEquiped(2);
				} 
				else 
				{
					Equiped_UnEquiped(1);
				}		
		}
		else
		{
			Equiped_UnEquiped(0);
		}
		
		// Applied again on every selection, because ColorSelection0 hides the Buy-all button.
		if (StoreDataControl.StoreDataAllJetColors==1)
		{
			AllBuy.SetActive(false);
			Buy.transform.localPosition=new Vector3(-185.0f, Buy.transform.localPosition.y, Buy.transform.localPosition.z);
		}
		else 
		{
			AllBuy.SetActive(true);
			Buy.transform.localPosition=new Vector3(-300.0f, Buy.transform.localPosition.y, Buy.transform.localPosition.z);
		}

		// Sets PartialJetColorId to 1 but leaves CurrentJetColorId unchanged.
		DisplayJetColor();
		SetBuyAllButton();
		// Runs last, after Price was activated at the top of the handler.
		BuyStatus(0);
	}

	/// <summary>
	/// Handler for the default swatch, id 0. It has no flag, so Buy, Buy-all and Price are all
	/// hidden, and neither SetBuyAllButton nor BuyStatus is called.
	/// </summary>
	public void ColorSelection0 ()
	{
		StoreDetails.DisplayJetColor=0;
		
		ResetColorButton();
		
		Jet_0.GetComponent<UIImageButton>().normalSprite="color0_off";
		Jet_0.GetComponent<UIImageButton>().hoverSprite="color0_off";
		Jet_0.GetComponent<UIImageButton>().disabledSprite="color0_off";
		Jet_0.GetComponent<UIImageButton>().pressedSprite="color0_off";
		Jet_0.GetComponentInChildren<UISprite>().spriteName="color0_off";	
		
		Buy.SetActive(false);
		AllBuy.SetActive(false);
		Price.SetActive(false);
				
		// Case 0 loads the default texture and sets both PartialJetColorId and CurrentJetColorId
		// to 0.
		DisplayJetColor();
	}

	/// <summary>
	/// Same steps as ColorSelection1 for id 2, reading flag index 1.
	/// </summary>
	public void ColorSelection2 ()
	{
		StoreDetails.DisplayJetColor=2;
		
		ResetColorButton();
	
		Price.SetActive(true);
		Jet_2.GetComponent<UIImageButton>().normalSprite="color2_off";
		Jet_2.GetComponent<UIImageButton>().hoverSprite="color2_off";
		Jet_2.GetComponent<UIImageButton>().disabledSprite="color2_off";
		Jet_2.GetComponent<UIImageButton>().pressedSprite="color2_off";
		Jet_2.GetComponentInChildren<UISprite>().spriteName="color2_off";
		
		if (StoreDataControl.StoreDataJetColor[1]==1)
		{
				if (StoreCurrentStatus.CurrentJetColorId==2)
				{
					Equiped_UnEquiped(2);
				} 
				else 
				{
					Equiped_UnEquiped(1);
				}		
		}
		else
		{
			Equiped_UnEquiped(0);
		}
		
		if (StoreDataControl.StoreDataAllJetColors==1)
		{
			AllBuy.SetActive(false);
			Buy.transform.localPosition=new Vector3(-185.0f, Buy.transform.localPosition.y, Buy.transform.localPosition.z);
		}
		else 
		{
			AllBuy.SetActive(true);
			Buy.transform.localPosition=new Vector3(-300.0f, Buy.transform.localPosition.y, Buy.transform.localPosition.z);
		}

		DisplayJetColor();
		SetBuyAllButton();
		BuyStatus(1);
	}

	/// <summary>
	/// Same steps for id 3, reading flag index 2.
	/// </summary>
	public void ColorSelection3 ()
	{
		StoreDetails.DisplayJetColor=3;
		
		ResetColorButton();

		Price.SetActive(true);
		Jet_3.GetComponent<UIImageButton>().normalSprite="color3_off";
		Jet_3.GetComponent<UIImageButton>().hoverSprite="color3_off";
		Jet_3.GetComponent<UIImageButton>().disabledSprite="color3_off";
		Jet_3.GetComponent<UIImageButton>().pressedSprite="color3_off";
		Jet_3.GetComponentInChildren<UISprite>().spriteName="color3_off";
		
		if (StoreDataControl.StoreDataJetColor[2]==1)
		{
				if (StoreCurrentStatus.CurrentJetColorId==3)
				{
					Equiped_UnEquiped(2);
				} 
				else 
				{
					Equiped_UnEquiped(1);
				}		
		}
		else
		{
			Equiped_UnEquiped(0);
		}
		
		if (StoreDataControl.StoreDataAllJetColors==1)
		{
			AllBuy.SetActive(false);
			Buy.transform.localPosition=new Vector3(-185.0f, Buy.transform.localPosition.y, Buy.transform.localPosition.z);
		}
		else 
		{
			AllBuy.SetActive(true);
			Buy.transform.localPosition=new Vector3(-300.0f, Buy.transform.localPosition.y, Buy.transform.localPosition.z);
		}
		
		DisplayJetColor();
		// Example: with StoreDataAllJetColors at 0 and StoreDataNumberJetColors at 2, Buy-all is
		// active and its label becomes 225.
		SetBuyAllButton();
		BuyStatus(2);
	}

	/// <summary>
	/// Same steps for id 4, reading flag index 3.
	/// </summary>
	public void ColorSelection4 ()
	{
		StoreDetails.DisplayJetColor=4;
		
		ResetColorButton();

		Price.SetActive(true);
		Jet_4.GetComponent<UIImageButton>().normalSprite="color4_off";
		Jet_4.GetComponent<UIImageButton>().hoverSprite="color4_off";
		Jet_4.GetComponent<UIImageButton>().disabledSprite="color4_off";
		Jet_4.GetComponent<UIImageButton>().pressedSprite="color4_off";
		Jet_4.GetComponentInChildren<UISprite>().spriteName="color4_off";
		
		if (StoreDataControl.StoreDataJetColor[3]==1)
		{
				if (StoreCurrentStatus.CurrentJetColorId==4)
				{
					Equiped_UnEquiped(2);
				} 
				else
				{
					Equiped_UnEquiped(1);
				}		
		}
		else
		{
			Equiped_UnEquiped(0);
		}
		
		if (StoreDataControl.StoreDataAllJetColors==1)
		{
			AllBuy.SetActive(false);
			Buy.transform.localPosition=new Vector3(-185.0f, Buy.transform.localPosition.y, Buy.transform.localPosition.z);
		}
		else 
		{
			AllBuy.SetActive(true);
			Buy.transform.localPosition=new Vector3(-300.0f, Buy.transform.localPosition.y, Buy.transform.localPosition.z);
		}

		DisplayJetColor();
		SetBuyAllButton();
		BuyStatus(3);
	}

	/// <summary>
	/// Same steps for id 5, reading flag index 4.
	/// </summary>
	public void ColorSelection5 ()
	{
		StoreDetails.DisplayJetColor=5;
		
		ResetColorButton();

		Price.SetActive(true);
		Jet_5.GetComponent<UIImageButton>().normalSprite="color5_off";
		Jet_5.GetComponent<UIImageButton>().hoverSprite="color5_off";
		Jet_5.GetComponent<UIImageButton>().disabledSprite="color5_off";
		Jet_5.GetComponent<UIImageButton>().pressedSprite="color5_off";
		Jet_5.GetComponentInChildren<UISprite>().spriteName="color5_off";
		
		if (StoreDataControl.StoreDataJetColor[4]==1)
		{
				if (StoreCurrentStatus.CurrentJetColorId==5)
				{
					Equiped_UnEquiped(2);
				} 
				else 
				{
					Equiped_UnEquiped(1);
				}		
		}
		else
		{
			Equiped_UnEquiped(0);
		}
	
		if (StoreDataControl.StoreDataAllJetColors==1)
		{
			AllBuy.SetActive(false);
			Buy.transform.localPosition=new Vector3(-185.0f, Buy.transform.localPosition.y, Buy.transform.localPosition.z);
		}
		else 
		{
			AllBuy.SetActive(true);
			Buy.transform.localPosition=new Vector3(-300.0f, Buy.transform.localPosition.y, Buy.transform.localPosition.z);
		}

		DisplayJetColor();
		SetBuyAllButton();
		BuyStatus(4);
	}

	/// <summary>
	/// Same steps for id 6, reading flag index 5, plus Debug.Log lines that print the id in use.
	/// </summary>
	public void ColorSelection6 ()
	{
		StoreDetails.DisplayJetColor=6;
		
		ResetColorButton();
		
		Price.SetActive(true);
		Jet_6.GetComponent<UIImageButton>().normalSprite="color6_off";
		Jet_6.GetComponent<UIImageButton>().hoverSprite="color6_off";
		Jet_6.GetComponent<UIImageButton>().disabledSprite="color6_off";
		Jet_6.GetComponent<UIImageButton>().pressedSprite="color6_off";
		Jet_6.GetComponentInChildren<UISprite>().spriteName="color6_off";
					
		if (StoreDataControl.StoreDataJetColor[5]==1)
		{
				if (StoreCurrentStatus.CurrentJetColorId==6)
				{
					Equiped_UnEquiped(2);
					Debug.Log ("CurrentJetColorId 6");
				} 
				else 
				{
					Debug.Log ("CurrentJetColorId "+StoreCurrentStatus.CurrentJetColorId);
					Equiped_UnEquiped(1);
				}		
		}
		else
		{
			Equiped_UnEquiped(0);
		}
		
		if (StoreDataControl.StoreDataAllJetColors==1)
		{
			AllBuy.SetActive(false);
			Buy.transform.localPosition=new Vector3(-185.0f, Buy.transform.localPosition.y, Buy.transform.localPosition.z);
		}
		else 
		{
			AllBuy.SetActive(true);
			Buy.transform.localPosition=new Vector3(-300.0f, Buy.transform.localPosition.y, Buy.transform.localPosition.z);
		}
		
		DisplayJetColor();
		SetBuyAllButton();
		BuyStatus(5);
	}

	/// <summary>
	/// Handler for id 7, the last swatch; its flag StoreDataJetColor[6] is the highest index any
	/// handler reads.
	/// </summary>
	public void ColorSelection7 ()
	{
		StoreDetails.DisplayJetColor=7;
		
		ResetColorButton();

		Price.SetActive(true);		
		Jet_7.GetComponent<UIImageButton>().normalSprite="color7_off";
		Jet_7.GetComponent<UIImageButton>().hoverSprite="color7_off";
		Jet_7.GetComponent<UIImageButton>().disabledSprite="color7_off";
		Jet_7.GetComponent<UIImageButton>().pressedSprite="color7_off";
		Jet_7.GetComponentInChildren<UISprite>().spriteName="color7_off";
		
		if (StoreDataControl.StoreDataJetColor[6]==1)
		{
				if (StoreCurrentStatus.CurrentJetColorId==7)
				{
					Debug.Log ("CurrentJetColorId 7");
					Equiped_UnEquiped(2);
				} 
				else 
				{
					Debug.Log ("CurrentJetColorId "+StoreCurrentStatus.CurrentJetColorId);
					Equiped_UnEquiped(1);
				}		
		}
		else
		{
			Equiped_UnEquiped(0);
		}
		
		if (StoreDataControl.StoreDataAllJetColors==1)
		{
			AllBuy.SetActive(false);
			Buy.transform.localPosition=new Vector3(-185.0f, Buy.transform.localPosition.y, Buy.transform.localPosition.z);
		}
		else 
		{
			AllBuy.SetActive(true);
			Buy.transform.localPosition=new Vector3(-300.0f, Buy.transform.localPosition.y, Buy.transform.localPosition.z);
		}
				
		DisplayJetColor();
		SetBuyAllButton();
		BuyStatus(6);
	}
}
