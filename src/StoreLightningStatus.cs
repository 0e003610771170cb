/*
 * Marks the currently owned lightning item in the aircraft add-ons store when the scene starts.
 * StoreCurrentStatus.CurrentLightningId selects one of three buttons: 6 picks Button3, 5 picks
 * Button2, and any other value picks Button1. The chosen button's id is copied into
 * PartialLightningId, with Button1 recorded as 4 regardless of the current id. Each branch also
 * sets StoreDetails.DisplayFlagAddOns to 5.
 */
using UnityEngine;

public class StoreLightningStatus : MonoBehaviour
{
	GameObject SelectedItem;

	void Start()
	{
		if (StoreCurrentStatus.CurrentLightningId == 6)
		{
			SelectedItem = GameObject.Find("AirCraftAddOnsDisplay/AirCraftDisplay/Lightning/Button3");
			// Setting the sprite and every button state to the same off image keeps the button
			// looking unchanged on hover, press or disable.
			SelectedItem.GetComponentInChildren<UISprite>().spriteName ="lightning3_off";
			SelectedItem.GetComponent<UIImageButton>().normalSprite = "lightning3_off";
			SelectedItem.GetComponent<UIImageButton>().pressedSprite = "lightning3_off";
			SelectedItem.GetComponent<UIImageButton>().hoverSprite = "lightning3_off";
			SelectedItem.GetComponent<UIImageButton>().disabledSprite = "lightning3_off";
			StoreCurrentStatus.PartialLightningId = 6;
			StoreDetails.DisplayFlagAddOns = 5;
		}
		else if (StoreCurrentStatus.CurrentLightningId == 5)
		{
			SelectedItem = GameObject.Find("AirCraftAddOnsDisplay/AirCraftDisplay/Lightning/Button2");
			SelectedItem.GetComponentInChildren<UISprite>().spriteName ="lightning2_off";
			SelectedItem.GetComponent<UIImageButton>().normalSprite = "lightning2_off";
			SelectedItem.GetComponent<UIImageButton>().pressedSprite = "lightning2_off";
			SelectedItem.GetComponent<UIImageButton>().hoverSprite = "lightning2_off";
			SelectedItem.GetComponent<UIImageButton>().disabledSprite = "lightning2_off";
			StoreCurrentStatus.PartialLightningId = 5;
			StoreDetails.DisplayFlagAddOns = 5;
		}
		else
		{
			SelectedItem = GameObject.Find("AirCraftAddOnsDisplay/AirCraftDisplay/Lightning/Button1");
			SelectedItem.GetComponentInChildren<UISprite>().spriteName ="lightning1_off";
			SelectedItem.GetComponent<UIImageButton>().normalSprite = "lightning1_off";
			SelectedItem.GetComponent<UIImageButton>().pressedSprite = "lightning1_off";
			SelectedItem.GetComponent<UIImageButton>().hoverSprite = "lightning1_off";
			SelectedItem.GetComponent<UIImageButton>().disabledSprite = "lightning1_off";
			StoreCurrentStatus.PartialLightningId = 4;
			StoreDetails.DisplayFlagAddOns = 5;
		}
	}

	void Update()
	{
	
	}
}
