/*
 * Renders a preview of the pilot and jet from seven scene objects: flag, helmet, face, jet body,
 * goggles, stripe or lightning decal, and stars. Each public Display method takes a selector: 0
 * draws the item id stored in StoreCurrentStatus's Current fields, and 1 draws the item id in its
 * Partial fields. Each public Display method passes the chosen id to a private helper that loads a
 * texture through Resources.Load. DisplayPrototype redraws everything from the Current ids. Ids of
 * 0 hide optional parts, while the face and jet objects are never hidden.
 */
using UnityEngine;

public class StorePrototype : MonoBehaviour
{
	/// <summary>
	/// Static, so the references are shared by every instance of this component and each Awake
	/// reassigns them.
	/// </summary>
	static private GameObject RefCurrentFlag, RefCurrentJetColor, RefCurrentGoggle,
			RefCurrentCharacter, RefCurrentThunder, RefCurrentStar, RefCurrentHelmet;


	public void Awake()
	{
        // All lookups happen before any SetActive(false) below, because GameObject.Find does not
        // find inactive objects.
        RefCurrentFlag = GameObject.Find("Prototype/Flag");
        RefCurrentHelmet = GameObject.Find("Prototype/Helmet");
        RefCurrentCharacter = GameObject.Find("Prototype/CharacterFace");
        RefCurrentJetColor = GameObject.Find("Prototype/JetPlane");
        RefCurrentGoggle = GameObject.Find("Prototype/Goggles");
        RefCurrentThunder = GameObject.Find("Prototype/JetThunder");
        RefCurrentStar = GameObject.Find("Prototype/JetStars");
		
		// Optional parts start hidden. The face and jet stay active, and the Display methods
		// switch the optional parts back on when an id is set.
		RefCurrentFlag.SetActive (false);
		RefCurrentGoggle.SetActive (false);
		RefCurrentStar.SetActive (false);
		RefCurrentHelmet.SetActive (false);
		RefCurrentThunder.SetActive (false);
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}

	public void DisplayPrototype()
	{	
		// Each call touches only its own object, so the order does not matter. Passing 0 shows the
		// Current selections rather than the Partial ones.
		DisplayCharacter (0);
		DisplayFlag (0);
		DisplayGoggle (0);
		DisplayJet (0);
		DisplayThunder (0);
		DisplayHelmet (0);
		DisplayStar (0);
	}

	/// <summary>
	/// For who 0 with a non-zero CurrentHelmetId, it shows the helmet at CurrentHelmetPosition. Ids
	/// 1 to 3 load helmet textures and 4 to 6 load hat textures. An id outside 1 to 6 leaves the
	/// object active with its previous texture. For example, CurrentHelmetId 5 loads
	/// PilotAssets/hats2_on.
	/// </summary>
	public void DisplayHelmet(int who)
	{
		switch (who)
		{
		case 0:
			// An id of 0 means nothing is equipped, so the helmet object is hidden instead.
			if(StoreCurrentStatus.CurrentHelmetId != 0)
			{
				RefCurrentHelmet.SetActive (true);
				switch(StoreCurrentStatus.CurrentHelmetId)
				{
				case 1:
					RefCurrentHelmet.transform.localPosition = StoreCurrentStatus.CurrentHelmetPosition;
					RefCurrentHelmet.GetComponent<UITexture> ().mainTexture = Resources.Load ("PilotAssets/helmet1_on") as Texture;
					break;
					
				case 2:
					RefCurrentHelmet.transform.localPosition = StoreCurrentStatus.CurrentHelmetPosition;
					RefCurrentHelmet.GetComponent<UITexture> ().mainTexture = Resources.Load ("PilotAssets/helmet2_on") as Texture;
					break;
					
				case 3:
					RefCurrentHelmet.transform.localPosition = StoreCurrentStatus.CurrentHelmetPosition;
					RefCurrentHelmet.GetComponent<UITexture> ().mainTexture = Resources.Load ("PilotAssets/helmet3_on") as Texture;
					break;
					
				case 4:
					RefCurrentHelmet.transform.localPosition = StoreCurrentStatus.CurrentHelmetPosition;
					RefCurrentHelmet.GetComponent<UITexture> ().mainTexture = Resources.Load ("PilotAssets/hats1_on") as Texture;
					break;
					
				case 5:
					RefCurrentHelmet.transform.localPosition = StoreCurrentStatus.CurrentHelmetPosition;
					RefCurrentHelmet.GetComponent<UITexture> ().mainTexture = Resources.Load ("PilotAssets/hats2_on") as Texture;
					break;
					
				case 6:
					RefCurrentHelmet.transform.localPosition = StoreCurrentStatus.CurrentHelmetPosition;
					RefCurrentHelmet.GetComponent<UITexture> ().mainTexture = Resources.Load ("PilotAssets/hats3_on") as Texture;
					break;
					
				default:
					break;
				}
			}
			else
				RefCurrentHelmet.SetActive (false);
			break;
		case 1:
			// The Partial branch activates the helmet without checking for 0; a PartialHelmetId of
			// 0 shows the object with its last texture and position.
			RefCurrentHelmet.SetActive (true);
			switch(StoreCurrentStatus.PartialHelmetId)
			{
			case 1:
				RefCurrentHelmet.transform.localPosition = StoreCurrentStatus.PartialHelmetPosition;
				RefCurrentHelmet.GetComponent<UITexture> ().mainTexture = Resources.Load ("PilotAssets/helmet1_on") as Texture;
				break;
				
			case 2:
				RefCurrentHelmet.transform.localPosition = StoreCurrentStatus.PartialHelmetPosition;
				RefCurrentHelmet.GetComponent<UITexture> ().mainTexture = Resources.Load ("PilotAssets/helmet2_on") as Texture;
				break;
				
			case 3:
				RefCurrentHelmet.transform.localPosition = StoreCurrentStatus.PartialHelmetPosition;
				RefCurrentHelmet.GetComponent<UITexture> ().mainTexture = Resources.Load ("PilotAssets/helmet3_on") as Texture;
				break;
				
			case 4:
				RefCurrentHelmet.transform.localPosition = StoreCurrentStatus.PartialHelmetPosition;
				RefCurrentHelmet.GetComponent<UITexture> ().mainTexture = Resources.Load ("PilotAssets/hats1_on") as Texture;
				break;
				
			case 5:
				RefCurrentHelmet.transform.localPosition = StoreCurrentStatus.PartialHelmetPosition;
				RefCurrentHelmet.GetComponent<UITexture> ().mainTexture = Resources.Load ("PilotAssets/hats2_on") as Texture;
				break;
				
			case 6:
				RefCurrentHelmet.transform.localPosition = StoreCurrentStatus.PartialHelmetPosition;
				RefCurrentHelmet.GetComponent<UITexture> ().mainTexture = Resources.Load ("PilotAssets/hats3_on") as Texture;
				break;
				
			default:
				break;
			}
			break;
		default:
			break;
		}
	}

	/// <summary>
	/// Same scheme as DisplayHelmet but with ids 1 to 3, and it also applies the stored scale for
	/// the chosen side (Current or Partial).
	/// </summary>
	public void DisplayGoggle(int who)
	{
		switch (who)
		{
		case 0:
			if(StoreCurrentStatus.CurrentGoggleId != 0)
			{
				RefCurrentGoggle.SetActive (true);
					switch(StoreCurrentStatus.CurrentGoggleId)
					{
					case 1:
						RefCurrentGoggle.transform.localPosition = StoreCurrentStatus.CurrentGogglePosition;
						RefCurrentGoggle.transform.localScale = StoreCurrentStatus.CurrentGoggleScale;
						RefCurrentGoggle.GetComponent<UITexture> ().mainTexture = Resources.Load ("PilotAssets/Goggle1") as Texture;
						break;
						
					case 2:
						RefCurrentGoggle.transform.localPosition = StoreCurrentStatus.CurrentGogglePosition;
						RefCurrentGoggle.transform.localScale = StoreCurrentStatus.CurrentGoggleScale;
						RefCurrentGoggle.GetComponent<UITexture> ().mainTexture = Resources.Load ("PilotAssets/Goggle2") as Texture;
						break;
						
					case 3:
						RefCurrentGoggle.transform.localPosition = StoreCurrentStatus.CurrentGogglePosition;
						RefCurrentGoggle.transform.localScale = StoreCurrentStatus.CurrentGoggleScale;
						RefCurrentGoggle.GetComponent<UITexture> ().mainTexture = Resources.Load ("PilotAssets/Goggle3") as Texture;
						break;
						
					default:
						break;
					}
				}
			else
			RefCurrentGoggle.SetActive (false);
			break;
		
			
		case 1:
			// As with the helmet, the Partial branch shows the goggles even when PartialGoggleId
			// is 0 or out of range.
			RefCurrentGoggle.SetActive (true);
			switch(StoreCurrentStatus.PartialGoggleId)
			{
			case 1:
				RefCurrentGoggle.transform.localPosition = StoreCurrentStatus.PartialGogglePosition;
				RefCurrentGoggle.transform.localScale = StoreCurrentStatus.PartialGoggleScale;
				RefCurrentGoggle.GetComponent<UITexture> ().mainTexture = Resources.Load ("PilotAssets/Goggle1") as Texture;
				break;
				
			case 2:
				RefCurrentGoggle.transform.localPosition = StoreCurrentStatus.PartialGogglePosition;
				RefCurrentGoggle.transform.localScale = StoreCurrentStatus.PartialGoggleScale;
				RefCurrentGoggle.GetComponent<UITexture> ().mainTexture = Resources.Load ("PilotAssets/Goggle2") as Texture;
				break;
			
			case 3:
				RefCurrentGoggle.transform.localPosition = StoreCurrentStatus.PartialGogglePosition;
				RefCurrentGoggle.transform.localScale = StoreCurrentStatus.PartialGoggleScale;
				RefCurrentGoggle.GetComponent<UITexture> ().mainTexture = Resources.Load ("PilotAssets/Goggle3") as Texture;
				break;
				
			default:
				break;
			}
			break;
			
		default:
			break;
		}
	}

	public void DisplayFlag(int who)
	{
		// Activated up front, then hidden again only when who is 0 and CurrentFlagId is 0. Any
		// other who value leaves the flag visible with its previous texture.
		RefCurrentFlag.SetActive (true);
		switch (who)
		{
		case 0:
			if(StoreCurrentStatus.CurrentFlagId != 0)
			{
				Flag(StoreCurrentStatus.CurrentFlagId);
			}
			else
			RefCurrentFlag.SetActive (false);
			break;
			
		case 1:
			Flag(StoreCurrentStatus.PartialFlagId);
			break;

		default:
			break;
		}
	}
	
	/// <summary>
	/// Maps ids 1 to 3 to Flags/1 to Flags/3; any other id keeps the current texture. A missing
	/// asset would give a null texture, since Resources.Load returns null and the as cast keeps it.
	/// </summary>
	void Flag(int id)
	{
		switch(id)			
		{				
		case 1:				
			RefCurrentFlag.GetComponent<UITexture> ().mainTexture = Resources.Load ("Flags/1") as Texture;
			break;
					
		case 2:			
			RefCurrentFlag.GetComponent<UITexture> ().mainTexture = Resources.Load ("Flags/2") as Texture;
			break;
					
		case 3:			
			RefCurrentFlag.GetComponent<UITexture> ().mainTexture = Resources.Load ("Flags/3") as Texture;
			break;
				
		default:
				break;
		}
	}
	
	public void DisplayStar(int who)
	{

		// Same activate-then-maybe-hide pattern as DisplayFlag, driven by CurrentStarId or
		// PartialStarId.
		RefCurrentStar.SetActive (true);
		switch (who)
		{
		case 0:
			if(StoreCurrentStatus.CurrentStarId != 0)
			{
				Star(StoreCurrentStatus.CurrentStarId);
			}
			else
			RefCurrentStar.SetActive (false);
			break;

		case 1:
				Star(StoreCurrentStatus.PartialStarId);
			break;
		default:
			break;
		}
	}
	
	void Star(int id)
	{
		switch(id)			
		{				
		case 1:				
			RefCurrentStar.GetComponent<UITexture> ().mainTexture = Resources.Load ("Stars/JetStar1") as Texture;
			break;
			
		case 2:				
			RefCurrentStar.GetComponent<UITexture> ().mainTexture = Resources.Load ("Stars/JetStar2") as Texture;
			break;
			
		case 3:				
			RefCurrentStar.GetComponent<UITexture> ().mainTexture = Resources.Load ("Stars/JetStar3") as Texture;
			break;
			
		default:
			break;
		}
	}

	
	public void DisplayThunder(int who)
	{
		// Uses the Lightning ids, and both stripe and lightning decals share this one object.
		RefCurrentThunder.SetActive (true);
		switch (who)
		{
		case 0:
			if(StoreCurrentStatus.CurrentLightningId != 0)
			{
				Thunder(StoreCurrentStatus.CurrentLightningId);
			}
			else
				RefCurrentThunder.SetActive (false);
			break;
			
		case 1:
			Thunder(StoreCurrentStatus.PartialLightningId);
			break;
			
		default:
			break;
		}
	}
	
	/// <summary>
	/// Ids 1 to 3 load stripe textures and 4 to 6 load lightning textures. For example, id 5 loads
	/// Lightning/JetLightning2. Other ids leave the texture unchanged.
	/// </summary>
	void Thunder(int id)
	{
		switch(id)			
		{				
		case 1:				
			RefCurrentThunder.GetComponent<UITexture> ().mainTexture = Resources.Load ("Stripes/JetStripes1") as Texture;
			break;
			
		case 2:				
			RefCurrentThunder.GetComponent<UITexture> ().mainTexture = Resources.Load ("Stripes/JetStripes2") as Texture;
			break;
			
		case 3:				
			RefCurrentThunder.GetComponent<UITexture> ().mainTexture = Resources.Load ("Stripes/JetStripes3") as Texture;
			break;
			
		case 4:				
			RefCurrentThunder.GetComponent<UITexture> ().mainTexture = Resources.Load ("Lightning/JetLightning1") as Texture;
			break;
			
		case 5:				
			RefCurrentThunder.GetComponent<UITexture> ().mainTexture = Resources.Load ("Lightning/JetLightning2") as Texture;
			break;
			
		case 6:				
			RefCurrentThunder.GetComponent<UITexture> ().mainTexture = Resources.Load ("Lightning/JetLightning3") as Texture;
			break;
			
		default:
			break;
		}
	}

	public void DisplayCharacter(int who)
	{
		// The face is never hidden; it stays active for every who value.
		RefCurrentCharacter.SetActive (true);
		switch (who)
		{
		case 0:
			// Both branches end up calling Character with CurrentCharacterId, because the else
			// branch runs only when that id is 1.
			if(StoreCurrentStatus.CurrentCharacterId!=1)
			{
				Character(StoreCurrentStatus.CurrentCharacterId);
			}
			else
				Character(1);
			break;
			
		case 1:
			Character(StoreCurrentStatus.partialCharacterId);
			break;
			
		default:
			break;
		}
	}
	
	/// <summary>
	/// Ids 1 to 3 select one of three face textures; other ids, including 0, keep the existing
	/// texture.
	/// </summary>
	void Character(int id)
	{
		switch(id)			
		{				
		case 1:				
			RefCurrentCharacter.GetComponent<UITexture> ().mainTexture = Resources.Load ("Character/OldMan") as Texture;
			break;
			
		case 2:				
			RefCurrentCharacter.GetComponent<UITexture> ().mainTexture = Resources.Load ("Character/YoungMan") as Texture;
			break;
			
		case 3:				
			RefCurrentCharacter.GetComponent<UITexture> ().mainTexture = Resources.Load ("Character/YoungGirl") as Texture;
			break;
			
		default:
			break;
		}
	}
	
	public void DisplayJet(int who)
	{
		// Never hidden. For who 0, both branches pass CurrentJetColorId through, and an id of 0
		// reaches JetColor's default case.
		RefCurrentJetColor.SetActive (true);
		switch (who)
		{
		case 0:
			if(StoreCurrentStatus.CurrentJetColorId != 0)
			{
				JetColor(StoreCurrentStatus.CurrentJetColorId);
			}
			else
				JetColor(0);
			break;
			
		case 1:
			JetColor(StoreCurrentStatus.PartialJetColorId);
			break;
		
		default:
			break;
		}
	}
	
	/// <summary>
	/// Ids 1 to 7 load a coloured jet. Unlike the other helpers, every other id falls back to
	/// Jets/DefaultJet, so an id of 0 or 9 both show the default jet.
	/// </summary>
	void JetColor(int id)
	{
		switch(id)			
		{				
		case 1:				
			RefCurrentJetColor.GetComponent<UITexture> ().mainTexture = Resources.Load ("Jets/1LG") as Texture;
			break;
		
		case 2:				
			RefCurrentJetColor.GetComponent<UITexture> ().mainTexture = Resources.Load ("Jets/2V") as Texture;
			break;
		
		case 3:				
			RefCurrentJetColor.GetComponent<UITexture> ().mainTexture = Resources.Load ("Jets/3B") as Texture;
			break;
		
		case 4:				
			RefCurrentJetColor.GetComponent<UITexture> ().mainTexture = Resources.Load ("Jets/4O") as Texture;
			break;
		
		case 5:				
			RefCurrentJetColor.GetComponent<UITexture> ().mainTexture = Resources.Load ("Jets/5P") as Texture;
			break;
		
		case 6:				
			RefCurrentJetColor.GetComponent<UITexture> ().mainTexture = Resources.Load ("Jets/6DG") as Texture;
			break;
		
		case 7:				
			RefCurrentJetColor.GetComponent<UITexture> ().mainTexture = Resources.Load ("Jets/7Y") as Texture;
			break;
		
		default:
			RefCurrentJetColor.GetComponent<UITexture> ().mainTexture = Resources.Load ("Jets/DefaultJet") as Texture;
			break;
		}
	}
}
