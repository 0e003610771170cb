/*
 * Drives the character page of the store. Start looks up the scene objects once and shows the
 * old-man view. Each side button stores its character in the shared
 * StoreDetails.DislayFlagCharacter, and ChooseCharacter then redraws from that value.
 * ChooseCharacter first calls ResetFace to re-enable every button, then greys out and disables the
 * chosen one and swaps the description and face textures. It sets the price and buy button from
 * the ownership array in StoreDataControl and the equipped id in StoreCurrentStatus. The Find
 * calls in Start must run before any button handler, because every other method uses the fields
 * they fill.
 */
using UnityEngine;

public class StoreCharacterMenu : MonoBehaviour
{
	private GameObject CharacterFace;

	private GameObject text;
	
	//Side Menu Buttons
	private GameObject OldManButton;
	private GameObject YoungManButton;
	private GameObject YoungGirlButton;

	private GameObject PriceStatus;
	private GameObject BuyButtonStatus;
	
	// Use this for initialization
	void Start ()
	{

		// These paths are looked up by name in the scene hierarchy; if one is absent its field
		// stays null and the first GetComponent on it throws.
		CharacterFace=GameObject.Find("CharacterDisplay/CharacterFace");

		text=GameObject.Find("CharacterDisplay/UpperText");

		OldManButton=GameObject.Find("Characters/OldMan");
		YoungManButton=GameObject.Find("Characters/YoungMan");
		YoungGirlButton=GameObject.Find("Characters/YoungGirl");

		PriceStatus=GameObject.Find("CharacterDisplay/Price");
		BuyButtonStatus=GameObject.Find("CharacterDisplay/BuyButton");

		// ResetFace uses the three button fields found above, so it can only run after those
		// lookups.
		ResetFace();

		// The starting view repeats the old-man case of ChooseCharacter but leaves
		// DislayFlagCharacter and CurrentCharacterId untouched.
		text.GetComponent<UITexture>().mainTexture=Resources.Load("Text/OldManText") as Texture;
	
		OldManButton.GetComponent<UIButton>().UpdateColor(false,true);
		// Disabling the collider keeps the shown character's button from being pressed again until
		// another character is picked.
		OldManButton.GetComponent<BoxCollider>().enabled=false;

		CharacterFace.GetComponent<UITexture>().mainTexture = Resources.Load("Character/OldMan") as Texture;

		PriceStatus.SetActive(false);
		BuyButtonStatus.SetActive(false);
	}
	
	// Update is called once per frame
	void Update ()
	{

	}

	/// <summary>
	/// Returns all three side buttons to their enabled colour and clickable state so
	/// ChooseCharacter can mark just one as selected; a flag value matching no case leaves all
	/// three in this state with the display unchanged.
	/// </summary>
	void ResetFace()
	{
		OldManButton.GetComponent<UIButton>().UpdateColor(true,true);
		OldManButton.GetComponent<BoxCollider>().enabled=true;

		YoungGirlButton.GetComponent<UIButton>().UpdateColor(true,true);
		YoungGirlButton.GetComponent<BoxCollider>().enabled=true;

		YoungManButton.GetComponent<UIButton>().UpdateColor(true,true);
		YoungManButton.GetComponent<BoxCollider>().enabled=true;

	}

	void ChooseCharacter()  // single function to switch between the characters
	{
		ResetFace();

		
		switch(StoreDetails.DislayFlagCharacter)
		{
		case (int)StoreDetails.CharacterNames.oldMan:
			
			text.GetComponent<UITexture>().mainTexture=Resources.Load("Text/OldManText") as Texture;

			OldManButton.GetComponent<UIButton>().UpdateColor(false,true);
			OldManButton.GetComponent<BoxCollider>().enabled=false;
			
			CharacterFace.GetComponent<UITexture>().mainTexture = Resources.Load("Character/OldMan") as Texture;
			// Only the old-man case writes the shown character into CurrentCharacterId; the other
			// two cases just read it.
			StoreCurrentStatus.CurrentCharacterId = StoreDetails.DislayFlagCharacter;

			// The old man never shows a price or buy button.
			PriceStatus.SetActive(false);
			BuyButtonStatus.SetActive(false);

			break;

		case (int)StoreDetails.CharacterNames.youngMan:
			
			text.GetComponent<UITexture>().mainTexture=Resources.Load("Text/YoungManText") as Texture;

			YoungManButton.GetComponent<UIButton>().UpdateColor(false,true);
			YoungManButton.GetComponent<BoxCollider>().enabled=false;
			
			CharacterFace.GetComponent<UITexture>().mainTexture = Resources.Load("Character/YoungMan") as Texture;
			
			// The ownership array is indexed by the character value minus one; any entry other
			// than 1 counts as not owned and shows the price and buy sprites.
			if(StoreDataControl.StoreDataPlayer[StoreDetails.DislayFlagCharacter-1] != 1)
			{

				PriceStatus.SetActive(true);
				BuyButtonStatus.SetActive(true);
				// The child sprite is set directly so the new look shows at once, while the
				// UIImageButton fields hold the sprite for each button state.
				BuyButtonStatus.GetComponentInChildren<UISprite>().spriteName="buy_button_on";
				BuyButtonStatus.GetComponent<UIImageButton>().pressedSprite = "buy_button_off";
				BuyButtonStatus.GetComponent<UIImageButton>().normalSprite = "buy_button_on";
				BuyButtonStatus.GetComponent<UIImageButton>().disabledSprite = "buy_button_on";
				BuyButtonStatus.GetComponent<UIImageButton>().hoverSprite = "buy_button_on";

			}
			else
			{
				// When owned, the button stays visible with the "ebn" set if this character is not
				// the equipped one, and the "uebn" set if it is.
				BuyButtonStatus.SetActive(true);
				
				if(StoreCurrentStatus.CurrentCharacterId!=StoreDetails.DislayFlagCharacter)
				{
					BuyButtonStatus.GetComponentInChildren<UISprite>().spriteName="ebn";
					BuyButtonStatus.GetComponent<UIImageButton>().pressedSprite = "ebp";
					BuyButtonStatus.GetComponent<UIImageButton>().normalSprite = "ebn";
					BuyButtonStatus.GetComponent<UIImageButton>().disabledSprite = "ebn";
					BuyButtonStatus.GetComponent<UIImageButton>().hoverSprite = "ebn";
				}
				else
				{
					BuyButtonStatus.GetComponentInChildren<UISprite>().spriteName="uebn";
					BuyButtonStatus.GetComponent<UIImageButton>().pressedSprite = "uebp";
					BuyButtonStatus.GetComponent<UIImageButton>().normalSprite = "uebn";
					BuyButtonStatus.GetComponent<UIImageButton>().disabledSprite = "uebn";
					BuyButtonStatus.GetComponent<UIImageButton>().hoverSprite = "uebn";
				}

				// An owned character hides the price label.
				PriceStatus.SetActive(false);
			}
			break;
			
		case (int)StoreDetails.CharacterNames.youngGirl:
			
			text.GetComponent<UITexture>().mainTexture=Resources.Load("Text/YoungGirlText") as Texture;

			YoungGirlButton.GetComponent<UIButton>().UpdateColor(false,true);
			YoungGirlButton.GetComponent<BoxCollider>().enabled=false;
			
			CharacterFace.GetComponent<UITexture>().mainTexture = Resources.Load("Character/YoungGirl") as Texture;
			
			// Same ownership test and sprite choices as the young-man case, indexed by the young
			// girl's value minus one.
			if(StoreDataControl.StoreDataPlayer[StoreDetails.DislayFlagCharacter-1] != 1)
			{
				PriceStatus.SetActive(true);
				BuyButtonStatus.SetActive(true);

				BuyButtonStatus.GetComponentInChildren<UISprite>().spriteName="buy_button_on";
				BuyButtonStatus.GetComponent<UIImageButton>().pressedSprite = "buy_button_off";
				BuyButtonStatus.GetComponent<UIImageButton>().normalSprite = "buy_button_on";
				BuyButtonStatus.GetComponent<UIImageButton>().disabledSprite = "buy_button_on";
				BuyButtonStatus.GetComponent<UIImageButton>().hoverSprite = "buy_button_on";
			}
			else
			{
				BuyButtonStatus.SetActive(true);
				
				if(StoreCurrentStatus.CurrentCharacterId!=StoreDetails.DislayFlagCharacter)
				{
					BuyButtonStatus.GetComponentInChildren<UISprite>().spriteName="ebn";
					BuyButtonStatus.GetComponent<UIImageButton>().pressedSprite = "ebp";
					BuyButtonStatus.GetComponent<UIImageButton>().normalSprite = "ebn";
					BuyButtonStatus.GetComponent<UIImageButton>().disabledSprite = "ebn";
					BuyButtonStatus.GetComponent<UIImageButton>().hoverSprite = "ebn";
				}
				else
				{
					BuyButtonStatus.GetComponentInChildren<UISprite>().spriteName="uebn";
					BuyButtonStatus.GetComponent<UIImageButton>().pressedSprite = "uebp";
					BuyButtonStatus.GetComponent<UIImageButton>().normalSprite = "uebn";
					BuyButtonStatus.GetComponent<UIImageButton>().disabledSprite = "uebn";
					BuyButtonStatus.GetComponent<UIImageButton>().hoverSprite = "uebn";
				}
				
				PriceStatus.SetActive(false);
			}
			break;
		}
	}

	//***************Control Functions For The Side Menu Buttons******************

	public void OldMan()
	{

		// Each handler writes the static flag first, since ChooseCharacter picks its case from
		// that flag rather than from a parameter.
		StoreDetails.DislayFlagCharacter = (int)StoreDetails.CharacterNames.oldMan;
		ChooseCharacter();
	}
	
	public void YoungMan()
	{

		StoreDetails.DislayFlagCharacter = (int)StoreDetails.CharacterNames.youngMan;
		ChooseCharacter();
	}
	
	public void YoungGirl()
	{
		
		StoreDetails.DislayFlagCharacter = (int)StoreDetails.CharacterNames.youngGirl;
		ChooseCharacter();
	}

}
