/*
 * Drives a store screen with two level tabs: a single-level view showing the icon of the level
 * after the last one reached, and an all-levels view with lock overlays and a price label. Start
 * caches scene objects into static fields and opens the single-level tab. It also marks earlier
 * levels as unlocked in StoreDataControl and PlayerPrefs. AllLevelsFunction and OneLevelFunction
 * switch tabs and record the open tab in StoreDetails.DisplayFlagLevel. Every branch keys off
 * StoreDataControl.StoreDataLastLevel, where 7 means all levels are done and a completion panel is
 * shown instead.
 */
using UnityEngine;

public class StoreLevelsMenu : MonoBehaviour
{
	GameObject AllLevelObject;
	GameObject OneLevelObject;
	public static GameObject Level;
	public static GameObject LevelCompleteDisplayObject;
	public static GameObject LevelOneDisplayObject;
	public static GameObject LevelAllDisplayObject;
	public static GameObject Lock2;
	public static GameObject Lock3;
	public static GameObject Lock4;
	public static GameObject Lock5;
	public static GameObject Lock6;
	public static GameObject Lock7;
	public static GameObject Price;

	void Start()
	{
		// All lookups run before any SetActive(false) below, because GameObject.Find does not
		// return inactive objects; the locks and price sit under LevelAllDisplay, which is hidden
		// a few lines down, so finding them later would return null.
		AllLevelObject = GameObject.Find("Level/AllLevel");
		OneLevelObject = GameObject.Find("Level/OneLevel");
		LevelOneDisplayObject = GameObject.Find("LevelDisplay/LevelOneDisplay");
		LevelAllDisplayObject = GameObject.Find("LevelDisplay/LevelAllDisplay");
		LevelCompleteDisplayObject = GameObject.Find("LevelDisplay/LevelCompleteDisplay");
		Lock2 = GameObject.Find("LevelDisplay/LevelAllDisplay/Lock2");
		Lock3 = GameObject.Find("LevelDisplay/LevelAllDisplay/Lock3");
		Lock4 = GameObject.Find("LevelDisplay/LevelAllDisplay/Lock4");
		Lock5 = GameObject.Find("LevelDisplay/LevelAllDisplay/Lock5");
		Lock6 = GameObject.Find("LevelDisplay/LevelAllDisplay/Lock6");
		Lock7 = GameObject.Find("LevelDisplay/LevelAllDisplay/Lock7");
		Price = GameObject.Find("LevelDisplay/LevelAllDisplay/Price");
		Level = GameObject.Find("LevelDisplay/LevelOneDisplay/OneLevel");
		LevelCompleteDisplayObject.SetActive(false);
		LevelAllDisplayObject.SetActive(false);
		LevelOneDisplayObject.SetActive(true);
		// 1 marks the single-level tab as open; AllLevelsFunction sets 2.
		StoreDetails.DisplayFlagLevel = 1;
		OneLevelObject.GetComponent<UIButton>().UpdateColor(false,true);;
		// With its collider off, the open tab's button cannot be clicked again until
		// ResetLevelButtons turns it back on.
		OneLevelObject.GetComponent<BoxCollider>().enabled = false;
		displaylavel();
	}
	
	void Update()
	{
	
	}

	void displaylavel()
	{
		// For a last level n from 1 to 6, marks levels 2 through n as unlocked in both the array
		// (indices 1 to n-1) and the PlayerPrefs keys Level2 to Leveln, then shows icon n+1. For
		// example, 3 sets indices 1 and 2, writes Level2 and Level3, and loads LevelIcons/4. Any
		// value outside 1 to 7 changes nothing and leaves the icon as it was.
		switch(StoreDataControl.StoreDataLastLevel)
		{
		case 1:
			Level.GetComponent<UITexture> ().mainTexture = Resources.Load ("LevelIcons/2") as Texture;
			break;
		case 2:
			StoreDataControl.StoreDataLevel [1] = 1;
			PlayerPrefs.SetInt ("Level2", 1);
			Level.GetComponent<UITexture> ().mainTexture = Resources.Load ("LevelIcons/3") as Texture;
			break;
		case 3:
			StoreDataControl.StoreDataLevel [1] = 1;
			PlayerPrefs.SetInt ("Level2", 1);
			StoreDataControl.StoreDataLevel [2] = 1;
			PlayerPrefs.SetInt ("Level3", 1);
			Level.GetComponent<UITexture> ().mainTexture = Resources.Load ("LevelIcons/4") as Texture;
			break;
		case 4:
			StoreDataControl.StoreDataLevel [1] = 1;
			PlayerPrefs.SetInt ("Level2", 1);
			StoreDataControl.StoreDataLevel [2] = 1;
			PlayerPrefs.SetInt ("Level3", 1);
			StoreDataControl.StoreDataLevel [3] = 1;
			PlayerPrefs.SetInt ("Level4", 1);
			Level.GetComponent<UITexture> ().mainTexture = Resources.Load ("LevelIcons/5") as Texture;
			break;
		case 5:
			StoreDataControl.StoreDataLevel [1] = 1;
			PlayerPrefs.SetInt ("Level2", 1);
			StoreDataControl.StoreDataLevel [2] = 1;
			PlayerPrefs.SetInt ("Level3", 1);
			StoreDataControl.StoreDataLevel [3] = 1;
			PlayerPrefs.SetInt ("Level4", 1);
			StoreDataControl.StoreDataLevel [4] = 1;
			PlayerPrefs.SetInt ("Level5", 1);
			Level.GetComponent<UITexture> ().mainTexture = Resources.Load ("LevelIcons/6") as Texture;
			break;
		case 6:
			StoreDataControl.StoreDataLevel [1] = 1;
			PlayerPrefs.SetInt ("Level2", 1);
			StoreDataControl.StoreDataLevel [2] = 1;
			PlayerPrefs.SetInt ("Level3", 1);
			StoreDataControl.StoreDataLevel [3] = 1;
			PlayerPrefs.SetInt ("Level4", 1);
			StoreDataControl.StoreDataLevel [4] = 1;
			PlayerPrefs.SetInt ("Level5", 1);
			StoreDataControl.StoreDataLevel [5] = 1;
			PlayerPrefs.SetInt ("Level6", 1);	
			Level.GetComponent<UITexture> ().mainTexture = Resources.Load ("LevelIcons/7") as Texture;
			break;
		case 7:
			// Every level is done, so the completion panel replaces the single-level view.
			LevelCompleteDisplayObject.SetActive(true);
			LevelOneDisplayObject.SetActive(false);
			break;
		}
	}

	/// <summary>
	/// Re-enables both tab buttons so the caller can then disable just the one it selects.
	/// </summary>
	void ResetLevelButtons()
	{
		OneLevelObject.GetComponent<UIButton>().UpdateColor(true,true);;
		OneLevelObject.GetComponent<BoxCollider>().enabled = true;
		AllLevelObject.GetComponent<UIButton>().UpdateColor(true,true);;
		AllLevelObject.GetComponent<BoxCollider>().enabled = true;
	}

	public void AllLevelsFunction()
	{
		ResetLevelButtons();
		StoreDetails.DisplayFlagLevel = 2;
		AllLevelObject.GetComponent<UIButton>().UpdateColor(false,true);;
		AllLevelObject.GetComponent<BoxCollider>().enabled = false;
		LevelAllDisplayObject.SetActive(true);
		LevelOneDisplayObject.SetActive(false);

		// For a last level n, hides Lock2 through Lockn and shows the rest. The price falls as
		// more locks open, from 1600 at n = 1 to 300 at n = 6. For 7 or any other value, the locks
		// and price keep their previous state.
		switch (StoreDataControl.StoreDataLastLevel)
		{
		case 1:
			Lock2.SetActive(true);
			Lock3.SetActive(true);
			Lock4.SetActive(true);
			Lock5.SetActive(true);
			Lock6.SetActive(true);
			Lock7.SetActive(true);
			Price.GetComponent<UILabel>().text ="1600";
			break;
		case 2:
			Lock2.SetActive(false);
			Lock3.SetActive(true);
			Lock4.SetActive(true);
			Lock5.SetActive(true);
			Lock6.SetActive(true);
			Lock7.SetActive(true);
			Price.GetComponent<UILabel>().text ="1400";
			break;
		case 3:
			Lock2.SetActive(false);
			Lock3.SetActive(false);
			Lock4.SetActive(true);
			Lock5.SetActive(true);
			Lock6.SetActive(true);
			Lock7.SetActive(true);
			Price.GetComponent<UILabel>().text ="1100";
			break;
		case 4:
			Lock2.SetActive(false);
			Lock3.SetActive(false);
			Lock4.SetActive(false);
			Lock5.SetActive(true);
			Lock6.SetActive(true);
			Lock7.SetActive(true);
			Price.GetComponent<UILabel>().text ="850";
			break;
		case 5:
			Lock2.SetActive(false);
			Lock3.SetActive(false);
			Lock4.SetActive(false);
			Lock5.SetActive(false);
			Lock6.SetActive(true);
			Lock7.SetActive(true);
			Price.GetComponent<UILabel>().text ="550";
			break;
		case 6:
			Lock2.SetActive(false);
			Lock3.SetActive(false);
			Lock4.SetActive(false);
			Lock5.SetActive(false);
			Lock6.SetActive(false);
			Lock7.SetActive(true);
			Price.GetComponent<UILabel>().text ="300";
			break;
		}
		// Chooses the panel after the switch so that level 7 ends on the completion panel, even
		// though the all-levels panel was just activated above.
		if(StoreDataControl.StoreDataLastLevel == 7)
		{
			LevelCompleteDisplayObject.SetActive(true);
			LevelAllDisplayObject.SetActive(false);
			LevelOneDisplayObject.SetActive(false);
		}
		else
		{
			LevelAllDisplayObject.SetActive(true);
			LevelOneDisplayObject.SetActive(false);		
		}


	}

	public void OneLevelFunction()
	{
		ResetLevelButtons();
		StoreDetails.DisplayFlagLevel = 1;
		OneLevelObject.GetComponent<UIButton>().UpdateColor(false,true);;
		OneLevelObject.GetComponent<BoxCollider>().enabled = false;
		// Uses the same completion check as AllLevelsFunction, so the single-level panel never
		// shows once level 7 is reached.
		if(StoreDataControl.StoreDataLastLevel == 7)
		{
			LevelCompleteDisplayObject.SetActive(true);
			LevelAllDisplayObject.SetActive(false);
			LevelOneDisplayObject.SetActive(false);
		}
		else
		{
			LevelAllDisplayObject.SetActive(false);
			LevelOneDisplayObject.SetActive(true);
		}
	}
}
