/*
 * Follows the star-status pattern for the stripe row: on start, picks button 3, 2 or 1 under
 * "AirCraftAddOnsDisplay/AirCraftDisplay/Stripe" from StoreCurrentStatus.CurrentLightningId. It
 * sets the child UISprite and every UIImageButton state to the matching off sprite, copies the id
 * into PartialLightningId and sets DisplayFlagAddOns to 4. The add-on display must already be
 * instantiated and active.
 */
using UnityEngine;

public class StoreStripesStatus : MonoBehaviour
{

	GameObject SelectedItem;
	
	void Start ()
	{
		if(StoreCurrentStatus.CurrentLightningId==StoreDataControl.LightId.Boost_Distance_Task_3_times)
		{
			SelectedItem=GameObject.Find("AirCraftAddOnsDisplay/AirCraftDisplay/Stripe/Button3");
			// Setting all four button states as well as the visible sprite keeps hover or press
			// from swapping the image back.
			SelectedItem.GetComponentInChildren<UISprite>().spriteName="stripes3_off";
			SelectedItem.GetComponent<UIImageButton>().normalSprite = "stripes3_off";
			SelectedItem.GetComponent<UIImageButton>().pressedSprite = "stripes3_off";
			SelectedItem.GetComponent<UIImageButton>().hoverSprite = "stripes3_off";
			SelectedItem.GetComponent<UIImageButton>().disabledSprite = "stripes3_off";
			
			StoreCurrentStatus.PartialLightningId=StoreDataControl.LightId.Boost_Distance_Task_3_times;
			StoreDetails.DisplayFlagAddOns=4;
		}
		else if(StoreCurrentStatus.CurrentLightningId==StoreDataControl.LightId.Boost_Distance_Task_2_times)
		{
			SelectedItem=GameObject.Find("AirCraftAddOnsDisplay/AirCraftDisplay/Stripe/Button2");
			SelectedItem.GetComponentInChildren<UISprite>().spriteName="stripes2_off";			
			SelectedItem.GetComponent<UIImageButton>().normalSprite = "stripes2_off";
			SelectedItem.GetComponent<UIImageButton>().pressedSprite = "stripes2_off";
			SelectedItem.GetComponent<UIImageButton>().hoverSprite = "stripes2_off";
			SelectedItem.GetComponent<UIImageButton>().disabledSprite = "stripes2_off";
			
			StoreCurrentStatus.PartialLightningId=StoreDataControl.LightId.Boost_Distance_Task_2_times;
			StoreDetails.DisplayFlagAddOns=4;
		}
		else
		{
			// Any id that is not the 3- or 2-times value falls through here, selecting the first
			// button and recording the 1-times id.
			SelectedItem=GameObject.Find("AirCraftAddOnsDisplay/AirCraftDisplay/Stripe/Button1");
			SelectedItem.GetComponentInChildren<UISprite>().spriteName="stripe1_off";
			SelectedItem.GetComponent<UIImageButton>().normalSprite = "stripe1_off";
			SelectedItem.GetComponent<UIImageButton>().pressedSprite = "stripe1_off";
			SelectedItem.GetComponent<UIImageButton>().hoverSprite = "stripe1_off";
			SelectedItem.GetComponent<UIImageButton>().disabledSprite = "stripe1_off";
			
			StoreCurrentStatus.PartialLightningId=StoreDataControl.LightId.Boost_Distance_Task_1_times;		
			StoreDetails.DisplayFlagAddOns=4;
		}	
	}
					
	
	void Update ()
	{
		
	}
}
