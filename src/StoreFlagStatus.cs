/*
 * On start, marks the saved flag in the add-ons display. It finds that flag's button under
 * AirCraftAddOnsDisplay and swaps the child UISprite and all four UIImageButton states to the
 * flag's "off" sprite, so hovering or pressing cannot bring back another image. It then copies the
 * id into StoreCurrentStatus.PartialFlagId and, in every branch, sets
 * StoreDetails.DisplayFlagAddOns to 1. The buttons must already exist when Start runs, because
 * GameObject.Find returns null and the next call would then throw.
 */
using UnityEngine;

public class StoreFlagStatus : MonoBehaviour {

	#region VARIABLES
	/// <summary>
	/// The selected item.
	/// </summary>
	GameObject SelectedItem;
	#endregion
		
	// Use this for initialization
	void Start () 
	{

		// Ids 3 and 2 match their own buttons; any other value, including the default 0, falls
		// through to Button1 with PartialFlagId = 1, and BUY then acts on flag 1.
		if (StoreCurrentStatus.CurrentFlagId == 3)
		{
			SelectedItem = GameObject.Find ("AirCraftAddOnsDisplay/AirCraftDisplay/Flag/Button3");
			SelectedItem.GetComponentInChildren <UISprite> ().spriteName = "england_flag_off";
			SelectedItem.GetComponent<UIImageButton>().normalSprite="england_flag_off";
			SelectedItem.GetComponent<UIImageButton>().pressedSprite="england_flag_off";
			SelectedItem.GetComponent<UIImageButton>().hoverSprite="england_flag_off";
			SelectedItem.GetComponent<UIImageButton>().disabledSprite="england_flag_off";
			StoreCurrentStatus.PartialFlagId=3;
			StoreDetails.DisplayFlagAddOns=1;
		}

		else if (StoreCurrentStatus.CurrentFlagId == 2)
		{
			SelectedItem = GameObject.Find ("AirCraftAddOnsDisplay/AirCraftDisplay/Flag/Button2");
			SelectedItem.GetComponentInChildren <UISprite> ().spriteName = "aus_flag_off";
			SelectedItem.GetComponent<UIImageButton>().normalSprite="aus_flag_off";
			SelectedItem.GetComponent<UIImageButton>().pressedSprite="aus_flag_off";
			SelectedItem.GetComponent<UIImageButton>().hoverSprite="aus_flag_off";
			SelectedItem.GetComponent<UIImageButton>().disabledSprite="aus_flag_off";
			StoreCurrentStatus.PartialFlagId=2;
			StoreDetails.DisplayFlagAddOns=1;
		}

		else
		{
			SelectedItem = GameObject.Find ("AirCraftAddOnsDisplay/AirCraftDisplay/Flag/Button1");
			SelectedItem.GetComponentInChildren <UISprite> ().spriteName = "usa_flag_of";
			SelectedItem.GetComponent<UIImageButton>().normalSprite="usa_flag_of";
			SelectedItem.GetComponent<UIImageButton>().pressedSprite="usa_flag_of";
			SelectedItem.GetComponent<UIImageButton>().hoverSprite="usa_flag_of";
			SelectedItem.GetComponent<UIImageButton>().disabledSprite="usa_flag_of";
			StoreCurrentStatus.PartialFlagId=1;
			// Only this branch also sets DisplayFlagAddOnsSubMenu to 1; the other two leave it as
			// it was.
			StoreDetails.DisplayFlagAddOnsSubMenu=1;
			StoreDetails.DisplayFlagAddOns=1;
		}
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
