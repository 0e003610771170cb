/*
 * Drives the store's right-hand tab menu, where each public Function method switches the centre
 * panel and menu on show. Every handler calls ResetSprite to re-enable all six tab buttons and
 * hide the power-up, coin, character and level views. It then calls Disapper to destroy the
 * aircraft add-on and pilot views, and finally greys out and disables its own button. Views are
 * built from Resources prefabs on first use and kept in static StoreDetails fields, with a 0/1
 * flag per view recording whether it exists, and each handler ends by writing
 * StoreDataControl.Coins into the remaining-coin label.
 */
using UnityEngine;

public class StoreRightMenu : MonoBehaviour
{
	
	/// <summary>
	/// Scene references to the six tab buttons; each needs a UIButton and a BoxCollider, since a
	/// selected tab is shown by recolouring its button and switching its collider off.
	/// </summary>
	public GameObject RefAirCraft;
	public GameObject RefCharacter;
	public GameObject RefLevel;
	public GameObject RefPilot;	
	public GameObject RefPowerUps;
	public GameObject RefCoins;
	
	/// <summary>
	/// Opens with the coin tab looking selected (greyed and unclickable) and sets FlagPrototype to
	/// 1.
	/// </summary>
	void Start ()
	{
		RefCoins.GetComponent<UIButton>().UpdateColor(false,true);
		RefCoins.GetComponent<BoxCollider>().enabled=false;
		StoreDetails.FlagPrototype=1;
		
		// GameObject.Find only returns active objects, so "Prototype" must be active when Start
		// runs; it is cached before being hidden because later handlers toggle it through this
		// reference and could not find it once inactive.
		StoreDetails.StorePrototypePanel=GameObject.Find("Prototype");
		StoreDetails.StorePrototypePanel.SetActive(false);

	}
	
	/// <summary>
	/// Restores every tab button to its enabled look and clickable state and hides the views that
	/// are kept rather than destroyed; a view is only touched when its flag is 1, since before then
	/// its StoreDetails field has not been assigned.
	/// </summary>
	private void ResetSprite()
	{
		RefPowerUps.GetComponent<UIButton>().UpdateColor(true,true);
		RefPowerUps.GetComponent<BoxCollider>().enabled=true;
		if(StoreDetails.FlagPowerUps==1)
		{
			StoreDetails.StorePowerUpPanel.SetActive(false);
			StoreDetails.StorePowerUpMenu.SetActive(false);
		}
		
		
		RefCoins.GetComponent<UIButton>().UpdateColor(true,true);
		RefCoins.GetComponent<BoxCollider>().enabled=true;
		if(StoreDetails.FlagCoins==1)
		{
			StoreDetails.StoreCoinPanel.SetActive(false);
			StoreDetails.StoreCoinMenu.SetActive(false);
		}
		
		// The aircraft and pilot tabs have no view to hide here; Disapper destroys those instead.
		RefAirCraft.GetComponent<UIButton>().UpdateColor(true,true);
		RefAirCraft.GetComponent<BoxCollider>().enabled=true;

		RefCharacter.GetComponent<UIButton>().UpdateColor(true,true);
		RefCharacter.GetComponent<BoxCollider>().enabled=true;
		if(StoreDetails.FlagCharacter==1)
		{
			StoreDetails.StoreCharacterPanel.SetActive(false);
			StoreDetails.StoreCharacterMenu.SetActive(false);
		}
		
		RefLevel.GetComponent<UIButton>().UpdateColor(true,true);
		RefLevel.GetComponent<BoxCollider>().enabled=true;
		if(StoreDetails.FlagLevels==1)
		{
			StoreDetails.StoreLevelPanel.SetActive(false);
			StoreDetails.StoreLevelMenu.SetActive(false);
		}
		
		
		
		RefPilot.GetComponent<UIButton>().UpdateColor(true,true);
		RefPilot.GetComponent<BoxCollider>().enabled=true;
	}
	
	/// <summary>
	/// Destroys the aircraft add-on and pilot views, found by the names the handlers gave them, and
	/// resets their flags to 0 so the next visit builds fresh copies from Resources.
	/// </summary>
	private void Disapper()
	{
		if(GameObject.Find("AirCraftAddOnsDisplay")!=null)
		{	
			StoreDetails.FlagAddOns=0;
			// The paired menu object is destroyed too, found by its own name.
			Destroy(GameObject.Find("AirCraftAddOnsDisplay"));
			Destroy(GameObject.Find("AirCraft"));
		}
		
		if(GameObject.Find("PilotDisplay")!=null)
		{
			StoreDetails.FlagPilot=0;
			Destroy(GameObject.Find("PilotDisplay"));
			Destroy(GameObject.Find("Pilot"));
		}
	}
	
	/// <summary>
	/// Order matters: ResetSprite re-enables every button, this one included, so this button is
	/// disabled only afterwards.
	/// </summary>
	public void FunctionPowerUps()
	{
		ResetSprite();
		Disapper();
		
		// Hidden because only the aircraft and pilot tabs show the prototype panel.
		StoreDetails.StorePrototypePanel.SetActive(false);
		
		Debug.Log("powerup called");
		RefPowerUps.GetComponent<UIButton>().UpdateColor(false,true);
		RefPowerUps.GetComponent<BoxCollider>().enabled=false;
		
		
		// First visit instantiates both prefabs, parents them under "Center" and "Menu" and sets
		// the flag; later visits reactivate the copies that ResetSprite hid.
		if(StoreDetails.FlagPowerUps==0)
		{
			StoreDetails.StorePowerUpPanel=Instantiate(Resources.Load("PowerUpDisplay")) as GameObject;
			// Assigning parent keeps the world transform, so local scale is reset to one right
			// after, and the menu's local position to zero.
			StoreDetails.StorePowerUpPanel.transform.parent=GameObject.Find("Center").transform;
			StoreDetails.StorePowerUpPanel.transform.name="PowerUpDisplay";
			StoreDetails.StorePowerUpPanel.transform.localScale=Vector3.one;
			
			StoreDetails.StorePowerUpMenu=Instantiate(Resources.Load("PowerUps")) as GameObject;
			StoreDetails.StorePowerUpMenu.transform.parent=GameObject.Find("Menu").transform;
			StoreDetails.StorePowerUpMenu.transform.name="PowerUps";
			StoreDetails.StorePowerUpMenu.transform.localScale=Vector3.one;
			StoreDetails.StorePowerUpMenu.transform.localPosition=Vector3.zero;
			
			
			StoreDetails.FlagPowerUps=1;
			
		}
		else
		{
			StoreDetails.StorePowerUpPanel.SetActive(true);
			StoreDetails.StorePowerUpMenu.SetActive(true);
		}		
		
		
		// Refreshes the coin balance on screen; every tab handler ends with this.
		StoreDetails.RemainingCoin.GetComponentInChildren<UILabel>().text=StoreDataControl.Coins.ToString();
		Debug.Log("FunctionPowerUps Called");
		
	}
	
	/// <summary>
	/// Same flow as FunctionPowerUps for the coin tab, using its own prefabs, StoreDetails fields
	/// and FlagCoins.
	/// </summary>
	public void FunctionCoins()
	{
		ResetSprite();
		Disapper();
		
		StoreDetails.StorePrototypePanel.SetActive(false);
		Debug.Log("Coins called");
		RefCoins.GetComponent<BoxCollider>().enabled=false;
		RefCoins.GetComponent<UIButton>().UpdateColor(false,true);
		
		if(StoreDetails.FlagCoins==0)
		{
			StoreDetails.StoreCoinPanel=Instantiate(Resources.Load("CoinsDisplay")) as GameObject;
			StoreDetails.StoreCoinPanel.transform.parent=GameObject.Find("Center").transform;
			StoreDetails.StoreCoinPanel.transform.name="CoinsDisplay";
			StoreDetails.StoreCoinPanel.transform.localScale=Vector3.one;
			
			StoreDetails.StoreCoinMenu=Instantiate(Resources.Load("Coins")) as GameObject;
			StoreDetails.StoreCoinMenu.transform.parent=GameObject.Find("Menu").transform;
			StoreDetails.StoreCoinMenu.transform.name="Coins";
			StoreDetails.StoreCoinMenu.transform.localScale=Vector3.one;	
			StoreDetails.StoreCoinMenu.transform.localPosition=Vector3.zero;
			
			
			StoreDetails.FlagCoins=1;
			
		}
		else
		{
			StoreDetails.StoreCoinPanel.SetActive(true);
			StoreDetails.StoreCoinMenu.SetActive(true);
		}		
		
		StoreDetails.RemainingCoin.GetComponentInChildren<UILabel>().text=StoreDataControl.Coins.ToString();
	}
	
	public void FunctionAirCraft()
    {
		ResetSprite();
		
		RefAirCraft.GetComponent<BoxCollider>().enabled=false;
		RefAirCraft.GetComponent<UIButton>().UpdateColor(false,true);
		// The aircraft tab shows the prototype panel alongside its add-on view.
		StoreDetails.StorePrototypePanel.SetActive(true);
		// Disapper runs only when no add-on view exists, so a pilot view is destroyed on the way
		// in while an existing add-on view is left as is; ResetSprite never hides it, so there is
		// no reactivation branch.
		if(StoreDetails.FlagAddOns==0)
		{
			Disapper();
			StoreDetails.StoreAddOnsPanel=Instantiate(Resources.Load("AirCraftAddOnsDisplay")) as GameObject;
			StoreDetails.StoreAddOnsPanel.transform.parent=GameObject.Find("Center").transform;
			StoreDetails.StoreAddOnsPanel.transform.name="AirCraftAddOnsDisplay";
			StoreDetails.StoreAddOnsPanel.transform.localScale=Vector3.one;
			StoreDetails.StoreAddOnsPanel.transform.localPosition=Vector3.zero;
						
			StoreDetails.StoreAddOnsMenu=Instantiate(Resources.Load("AirCraft")) as GameObject;
			StoreDetails.StoreAddOnsMenu.transform.parent=GameObject.Find("Menu").transform;
			StoreDetails.StoreAddOnsMenu.transform.name="AirCraft";
			StoreDetails.StoreAddOnsMenu.transform.localScale=Vector3.one;
			StoreDetails.StoreAddOnsMenu.transform.localPosition=Vector3.zero;
			StoreDetails.FlagAddOns=1;
		}
				
		StoreDetails.RemainingCoin.GetComponentInChildren<UILabel>().text=StoreDataControl.Coins.ToString();
    }
	/// <summary>
	/// Character tab: same flow as FunctionPowerUps with the character prefabs and FlagCharacter.
	/// </summary>
	public void FunctionCharacter()
    {
		ResetSprite();
		Disapper();
		StoreDetails.StorePrototypePanel.SetActive(false);
		RefCharacter.GetComponent<BoxCollider>().enabled=false;
		RefCharacter.GetComponent<UIButton>().UpdateColor(false,true);
		if(StoreDetails.FlagCharacter==0)
		{
			StoreDetails.StoreCharacterPanel=Instantiate(Resources.Load("CharacterDisplay")) as GameObject;
			StoreDetails.StoreCharacterPanel.transform.parent=GameObject.Find("Center").transform;
			StoreDetails.StoreCharacterPanel.transform.name="CharacterDisplay";
			StoreDetails.StoreCharacterPanel.transform.localScale=Vector3.one;
			
			StoreDetails.StoreCharacterMenu=Instantiate(Resources.Load("Characters")) as GameObject;
			StoreDetails.StoreCharacterMenu.transform.parent=GameObject.Find("Menu").transform;
			StoreDetails.StoreCharacterMenu.transform.name="Characters";
			StoreDetails.StoreCharacterMenu.transform.localScale=Vector3.one;	
			StoreDetails.StoreCharacterMenu.transform.localPosition=Vector3.zero;
			
			
			StoreDetails.FlagCharacter=1;
			
		}
		else
		{
			StoreDetails.StoreCharacterPanel.SetActive(true);
			StoreDetails.StoreCharacterMenu.SetActive(true);
		}
		
		StoreDetails.RemainingCoin.GetComponentInChildren<UILabel>().text=StoreDataControl.Coins.ToString();
		Debug.Log("FunctionCharacter Called");
    }
	/// <summary>
	/// Level tab: same flow with the level prefabs and FlagLevels.
	/// </summary>
	public void FunctionLevel()
    {
		ResetSprite();
		Disapper();
		StoreDetails.StorePrototypePanel.SetActive(false);
		RefLevel.GetComponent<BoxCollider>().enabled=false;
		RefLevel.GetComponent<UIButton>().UpdateColor(false,true);
		if(StoreDetails.FlagLevels==0)
		{
			StoreDetails.StoreLevelPanel=Instantiate(Resources.Load("LevelDisplay")) as GameObject;
			StoreDetails.StoreLevelPanel.transform.parent=GameObject.Find("Center").transform;
			StoreDetails.StoreLevelPanel.transform.name="LevelDisplay";
			StoreDetails.StoreLevelPanel.transform.localScale=Vector3.one;
			
			StoreDetails.StoreLevelMenu=Instantiate(Resources.Load("Level")) as GameObject;
			StoreDetails.StoreLevelMenu.transform.parent=GameObject.Find("Menu").transform;
			StoreDetails.StoreLevelMenu.transform.name="Level";
			StoreDetails.StoreLevelMenu.transform.localScale=Vector3.one;	
			StoreDetails.StoreLevelMenu.transform.localPosition=Vector3.zero;

			
			StoreDetails.FlagLevels=1;
			
		}
		else
		{
			StoreDetails.StoreLevelPanel.SetActive(true);
			StoreDetails.StoreLevelMenu.SetActive(true);
		}
		
		
		
		StoreDetails.RemainingCoin.GetComponentInChildren<UILabel>().text=StoreDataControl.Coins.ToString();		
		Debug.Log("FunctionLevel Called");
    }
	/// <summary>
	/// Mirrors FunctionAirCraft: the prototype panel is shown, and Disapper runs only when no pilot
	/// view exists, so add-on views are destroyed on entry while an existing pilot view stays.
	/// </summary>
	public void FunctionPilot()
    {
		ResetSprite();
		RefPilot.GetComponent<BoxCollider>().enabled=false;
		RefPilot.GetComponent<UIButton>().UpdateColor(false,true);
		StoreDetails.StorePrototypePanel.SetActive(true);
		if(StoreDetails.FlagPilot==0)
		{
			Disapper();
			StoreDetails.StorePilotPanel=Instantiate(Resources.Load("PilotDisplay")) as GameObject;
			StoreDetails.StorePilotPanel.transform.parent=GameObject.Find("Center").transform;
			StoreDetails.StorePilotPanel.transform.name="PilotDisplay";
			StoreDetails.StorePilotPanel.transform.localScale=Vector3.one;
			StoreDetails.StorePilotPanel.transform.localPosition=Vector3.zero;
			
			StoreDetails.StorePilotMenu=Instantiate(Resources.Load("Pilot")) as GameObject;
			StoreDetails.StorePilotMenu.transform.parent=GameObject.Find("Menu").transform;
			StoreDetails.StorePilotMenu.transform.name="Pilot";
			StoreDetails.StorePilotMenu.transform.localScale=Vector3.one;	
			StoreDetails.StorePilotMenu.transform.localPosition=Vector3.zero;			
			
			StoreDetails.FlagPilot=1;
			
		}
		
		StoreDetails.RemainingCoin.GetComponentInChildren<UILabel>().text=StoreDataControl.Coins.ToString();
		Debug.Log("FunctionPilot Called");
		
    }
	
	void Update ()
	{
	
	}
}
