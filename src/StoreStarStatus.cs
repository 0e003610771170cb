/*
 * On start, picks one of three star buttons in the aircraft add-on display from
 * StoreCurrentStatus.CurrentStarId and sets its child sprite and every UIImageButton state to the
 * matching "_off" sprite, so it looks the same whether hovered, pressed or disabled. The chosen id
 * is copied into PartialStarId and DisplayFlagAddOns is set to 3. The lookups use full paths under
 * "AirCraftAddOnsDisplay", so that view must exist and be active when Start runs.
 */
using UnityEngine;

public class StoreStarStatus : MonoBehaviour
{

	GameObject SelectedItem;
	
	void Start ()
	{	
		if(StoreCurrentStatus.CurrentStarId==StoreDataControl.StarID.Distance_Task_3_star)
		{
			// A slash-separated name makes GameObject.Find walk the hierarchy from the named root
			// down to the button.
			SelectedItem=GameObject.Find("AirCraftAddOnsDisplay/AirCraftDisplay/Star/Button3");
			SelectedItem.GetComponentInChildren<UISprite>().spriteName="star3_off";
			SelectedItem.GetComponent<UIImageButton>().normalSprite = "star3_off";
			SelectedItem.GetComponent<UIImageButton>().pressedSprite = "star3_off";
			SelectedItem.GetComponent<UIImageButton>().hoverSprite = "star3_off";
			SelectedItem.GetComponent<UIImageButton>().disabledSprite = "star3_off";
			
			StoreCurrentStatus.PartialStarId=StoreDataControl.StarID.Distance_Task_3_star;
			StoreDetails.DisplayFlagAddOns=3;
			
		}
		else if(StoreCurrentStatus.CurrentStarId==StoreDataControl.StarID.Distance_Task_2_star)
		{
			SelectedItem=GameObject.Find("AirCraftAddOnsDisplay/AirCraftDisplay/Star/Button2");
			SelectedItem.GetComponentInChildren<UISprite>().spriteName="star2_off";
			SelectedItem.GetComponent<UIImageButton>().normalSprite = "star2_off";
			SelectedItem.GetComponent<UIImageButton>().pressedSprite = "star2_off";
			SelectedItem.GetComponent<UIImageButton>().hoverSprite = "star2_off";
			SelectedItem.GetComponent<UIImageButton>().disabledSprite = "star2_off";
			
			StoreCurrentStatus.PartialStarId=StoreDataControl.StarID.Distance_Task_2_star;
			StoreDetails.DisplayFlagAddOns=3;
		}
		else
		{
			// Any id other than the 3- and 2-star values lands here, selecting the first button
			// and recording the 1-star id.
			Debug.Log("Star Called");
			SelectedItem=GameObject.Find("AirCraftAddOnsDisplay/AirCraftDisplay/Star/Button1");
			SelectedItem.GetComponentInChildren<UISprite>().spriteName="star1_off";
			SelectedItem.GetComponent<UIImageButton>().normalSprite = "star1_off";
			SelectedItem.GetComponent<UIImageButton>().pressedSprite = "star1_off";
			SelectedItem.GetComponent<UIImageButton>().hoverSprite = "star1_off";
			SelectedItem.GetComponent<UIImageButton>().disabledSprite = "star1_off";
			
			StoreCurrentStatus.PartialStarId=StoreDataControl.StarID.Distance_Task_1_star;
			StoreDetails.DisplayFlagAddOns=3;
		}
	}
	
	void Update ()
	{
	}
}
