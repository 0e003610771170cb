/*
 * Drives a store panel that shows one power-up at a time, with three tier icons, three price
 * labels and a header image. Each public handler first writes the chosen power-up's number (1 to
 * 5) into the shared static StoreDetails.DisplayFlagPowerUps, then sets the price texts and
 * header, and finally calls ChangeSprite. ChangeSprite reads that flag back to load the matching
 * icon textures. ChangeSprite also re-enables every power-up button before disabling the one now
 * shown, so exactly one button is disabled after a valid selection.
 */
using UnityEngine;

public class StorePowerUpMenu : MonoBehaviour
{
	/// <summary>
	/// Buttons for the five power-ups; each has a UIButton and a BoxCollider that are toggled
	/// together to mark which power-up is currently displayed.
	/// </summary>
	private GameObject RefTurboBoostOne, RefTurboBoostTwo, RefShieldOne, RefShieldTwo, RefQuickRepair ;
	/// <summary>
	/// Display widgets: three icon slots with UITexture, three price holders whose child UILabel
	/// carries the text, and the header image.
	/// </summary>
	private GameObject FirstPlace, SecondPlace, ThirdPlace, Price1, Price2, Price3, UpperText ; 
	
	// Use this for initialization
	void Start ()
	{
        // GameObject.Find only returns active objects, so every one of these paths must be active
        // when Start runs, or the GetComponent calls below will throw on null.
        RefTurboBoostOne = GameObject.Find("PowerUps/TurboBoost1");
        RefTurboBoostTwo = GameObject.Find("PowerUps/TurboBoost2");
        RefShieldOne = GameObject.Find("PowerUps/Shield1");
        RefShieldTwo = GameObject.Find("PowerUps/Shield2");
        RefQuickRepair = GameObject.Find("PowerUps/QuickRepair");
        FirstPlace = GameObject.Find("PowerUpDisplay/1Icon");
        SecondPlace = GameObject.Find("PowerUpDisplay/2Icon");
        ThirdPlace = GameObject.Find("PowerUpDisplay/3Icon");
        Price1 = GameObject.Find("PowerUpDisplay/1TBPrice");
        Price2 = GameObject.Find("PowerUpDisplay/2TBPrice");
        Price3 = GameObject.Find("PowerUpDisplay/3TBPrice");
        UpperText = GameObject.Find("PowerUpDisplay/UpperText");

        // Start does not call ChangeSprite; it only marks TurboBoost1 as the shown button and sets
        // the matching flag, so the icon and price widgets keep whatever content they already had
        // until a handler is called.
        RefTurboBoostOne.GetComponent<UIButton> ().UpdateColor (false, true); 
		RefTurboBoostOne.GetComponent<BoxCollider> ().enabled = false;
		// Flag value 1 corresponds to TurboBoost1, matching the button disabled just above.
		StoreDetails.DisplayFlagPowerUps = 1;
	}

	
	// Update is called once per frame
	void Update ()
	{
	}

	/// <summary>
	/// Puts all five buttons back to the enabled colour with colliders on, clearing whichever one a
	/// previous selection had disabled.
	/// </summary>
	void ResetSprite()
	{
		RefTurboBoostOne.GetComponent<UIButton> ().UpdateColor (true, true); 
		RefTurboBoostOne.GetComponent<BoxCollider> ().enabled = true;
		RefTurboBoostTwo.GetComponent<UIButton> ().UpdateColor (true, true); 
		RefTurboBoostTwo.GetComponent<BoxCollider> ().enabled = true;
		RefShieldOne.GetComponent<UIButton> ().UpdateColor (true, true); 
		RefShieldOne.GetComponent<BoxCollider> ().enabled = true;
		RefShieldTwo.GetComponent<UIButton> ().UpdateColor (true, true); 
		RefShieldTwo.GetComponent<BoxCollider> ().enabled = true;
		RefQuickRepair.GetComponent<UIButton> ().UpdateColor (true, true); 
		RefQuickRepair.GetComponent<BoxCollider> ().enabled = true;
	}
	
	void ChangeSprite()
	{
		// Resetting first is what keeps only one button disabled; without it, buttons from earlier
		// selections would stay disabled.
		ResetSprite();
		// The mapping is 1 TurboBoost1, 2 TurboBoost2, 3 Shield1, 4 Shield2, 5 QuickRepair. Each
		// case loads three textures for the tier slots and disables its own button.
		switch(StoreDetails.DisplayFlagPowerUps)
		{
			case 1:
			FirstPlace.GetComponent<UITexture> ().mainTexture = Resources.Load ("PowerUps/TB11") as Texture;
			SecondPlace.GetComponent<UITexture> ().mainTexture = Resources.Load ("PowerUps/TB12") as Texture;
			ThirdPlace.GetComponent<UITexture> ().mainTexture = Resources.Load ("PowerUps/TB13") as Texture;
			RefTurboBoostOne.GetComponent<UIButton> ().UpdateColor (false, true); 
			RefTurboBoostOne.GetComponent<BoxCollider> ().enabled = false;
			break;
			
			case 2:
			FirstPlace.GetComponent<UITexture> ().mainTexture = Resources.Load ("PowerUps/TB21") as Texture;
			SecondPlace.GetComponent<UITexture> ().mainTexture = Resources.Load ("PowerUps/TB22") as Texture;
			ThirdPlace.GetComponent<UITexture> ().mainTexture = Resources.Load ("PowerUps/TB23") as Texture;
			RefTurboBoostTwo.GetComponent<UIButton> ().UpdateColor (false, true); 
			RefTurboBoostTwo.GetComponent<BoxCollider> ().enabled = false;
			break;
			
			case 3:
			FirstPlace.GetComponent<UITexture> ().mainTexture = Resources.Load ("PowerUps/SH11") as Texture;
			SecondPlace.GetComponent<UITexture> ().mainTexture = Resources.Load ("PowerUps/SH12") as Texture;
			ThirdPlace.GetComponent<UITexture> ().mainTexture = Resources.Load ("PowerUps/SH13") as Texture;
			RefShieldOne.GetComponent<UIButton> ().UpdateColor (false, true); 
			RefShieldOne.GetComponent<BoxCollider> ().enabled = false;
			break;
			
			case 4:
			FirstPlace.GetComponent<UITexture> ().mainTexture = Resources.Load ("PowerUps/SH21") as Texture;
			SecondPlace.GetComponent<UITexture> ().mainTexture = Resources.Load ("PowerUps/SH22") as Texture;
			ThirdPlace.GetComponent<UITexture> ().mainTexture = Resources.Load ("PowerUps/SH23") as Texture;
			RefShieldTwo.GetComponent<UIButton> ().UpdateColor (false, true); 
			RefShieldTwo.GetComponent<BoxCollider> ().enabled = false;
			break;
			
			case 5:
			FirstPlace.GetComponent<UITexture> ().mainTexture = Resources.Load ("PowerUps/QR1") as Texture;
			SecondPlace.GetComponent<UITexture> ().mainTexture = Resources.Load ("PowerUps/QR2") as Texture;
			ThirdPlace.GetComponent<UITexture> ().mainTexture = Resources.Load ("PowerUps/QR3") as Texture;
			RefQuickRepair.GetComponent<UIButton> ().UpdateColor (false, true); 
			RefQuickRepair.GetComponent<BoxCollider> ().enabled = false;
			break;
			
			
		// Any other flag value changes no textures and leaves all five buttons enabled, because
		// ResetSprite already ran.
		default:
				Debug.Log("Unnecessarily BuyFirst function Called ");
				break;
		}
	}

	public void QuickRepair()
	{	
		// The flag must be set before ChangeSprite at the end, since ChangeSprite decides what to
		// show only from this value.
		StoreDetails.DisplayFlagPowerUps = 5;	
		// Cheaper tiers (50/125/200) use x positions -365 and -150; the 100/250/400 tiers use -375
		// and -157. Price3 is never moved, only relabelled.
		Price1.transform.localPosition = new Vector3(-365, 0, 0);
		Price1.GetComponentInChildren<UILabel>().text = "50"	;
		Price2.transform.localPosition = new Vector3(-150, 0, 0);
		Price2.GetComponentInChildren<UILabel>().text = "125"	;
		Price3.GetComponentInChildren<UILabel>().text = "200"	;
		UpperText.GetComponent<UITexture> ().mainTexture = Resources.Load ("Text/quick") as Texture;

		
		// Called last so the icons and button states follow the flag and price changes made above.
		ChangeSprite ();
	}

	public void TurboBoost1()
	{	
		StoreDetails.DisplayFlagPowerUps = 1;
				
		Price1.transform.localPosition = new Vector3(-365, 0, 0);
		Price1.GetComponentInChildren<UILabel>().text = "50"	;
		Price2.transform.localPosition = new Vector3(-150, 0, 0);
		Price2.GetComponentInChildren<UILabel>().text = "125"	;
		Price3.GetComponentInChildren<UILabel>().text = "200"	;
		UpperText.GetComponent<UITexture> ().mainTexture = Resources.Load ("Text/turbo3") as Texture;
		
		ChangeSprite ();
	}
	
	public void TurboBoost2()
	{
		StoreDetails.DisplayFlagPowerUps = 2;
		// Wider prices such as "100" and "250" get slightly more negative x offsets than the
		// 50/125 layout.
		Price1.transform.localPosition = new Vector3(-375, 0, 0);
		Price1.GetComponentInChildren<UILabel>().text = "100";
		Price2.transform.localPosition = new Vector3(-157, 0, 0);
		Price2.GetComponentInChildren<UILabel>().text = "250";
		Price3.GetComponentInChildren<UILabel>().text = "400";
		UpperText.GetComponent<UITexture> ().mainTexture = Resources.Load ("Text/turbo7") as Texture;

		ChangeSprite ();
	}
	
	public void Shield1()
	{	
		StoreDetails.DisplayFlagPowerUps = 3;	
		Price1.transform.localPosition = new Vector3(-365, 0, 0);
		Price1.GetComponentInChildren<UILabel>().text = "50"	;
		Price2.transform.localPosition = new Vector3(-150, 0, 0);
		Price2.GetComponentInChildren<UILabel>().text = "125"	;
		Price3.GetComponentInChildren<UILabel>().text = "200"	;
		UpperText.GetComponent<UITexture> ().mainTexture = Resources.Load ("Text/shield3") as Texture;

		ChangeSprite ();
	}
	
	public void Shield2()
	{	
		StoreDetails.DisplayFlagPowerUps = 4;	
		Price1.transform.localPosition = new Vector3(-375, 0, 0);
		Price1.GetComponentInChildren<UILabel>().text = "100";
		Price2.transform.localPosition = new Vector3(-157, 0, 0);
		Price2.GetComponentInChildren<UILabel>().text = "250";
		Price3.GetComponentInChildren<UILabel>().text = "400";
		UpperText.GetComponent<UITexture> ().mainTexture = Resources.Load ("Text/shield7") as Texture;

		ChangeSprite ();
	}
}
