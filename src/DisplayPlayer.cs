/*
 * Shows the player's saved pilot and jet customisation on a set of UI texture objects. On Start,
 * DisplayPrototype reads each saved choice from PlayerPrefs: character, flag, goggle, jet,
 * lightning, helmet and star. For each one it shows or hides the linked object and swaps its
 * UITexture for a texture loaded from Resources. Helmet and goggle also get a local offset picked
 * per character, so they depend on the same CurrentPlayer numbering that DisplayCharacter uses. A
 * missing key reads as 0, which means "none" for accessories, the first portrait for the character
 * and the default texture for the jet.
 */
using UnityEngine;

/// <summary>
/// Each Ref field must be assigned in the Inspector and must carry a UITexture, because every
/// Display method dereferences them with no null check.
/// </summary>
public class DisplayPlayer : MonoBehaviour {

    public GameObject RefCurrentFlag;
    public GameObject RefCurrentJetColor;
    public GameObject RefCurrentGoggle;
    public GameObject RefCurrentCharacter;
    public GameObject RefCurrentThunder;
    public GameObject RefCurrentStar;
    public GameObject RefCurrentHelmet;
    Vector3 viewPos;
    /// <summary>
    /// Only SetPlayerProperties assigns this field; Start and DisplayPrototype never set it.
    /// </summary>
    public GameObject scenePlayer;

    // Use this for initialization
    void Start()
    {
        // Rendering straight from the saved prefs means the object shows the stored look on load
        // without any other caller having to ask for it.
        DisplayPrototype();
	}

    public void SetPlayerProperties()
    {
        // GameObject.Find with a slash path looks for an active object named Player whose parent
        // is Camera. If none exists it returns null, and the next line throws.
        scenePlayer = GameObject.Find("Camera/Player");
        // The string overload attaches the component by type name. Each call adds another
        // instance, so calling this method twice leaves two StoreCurrentStatus components on the
        // player.
        scenePlayer.AddComponent("StoreCurrentStatus");
        // The object is reparented first and its localPosition zeroed after, so the zero is
        // measured against the player and the display sits exactly at the player's origin.
        gameObject.transform.parent = scenePlayer.transform;
        gameObject.transform.localPosition = Vector3.zero;
    }
	
    /// <summary>
    /// Displays the prototype (jet customization displayer).
    /// updates the status of all the customization properties of jet
    /// </summary>
    public void DisplayPrototype()
    {
        // Every method gets 0, the only value their switches act on, so each one reads its saved
        // choice from PlayerPrefs. Calling this again re-reads the prefs and refreshes every
        // piece. After the accessories, the first Player_Motion found gets the first AlphaHandler
        // as its handlers, and that assignment throws if the scene has no Player_Motion.
        DisplayCharacter(0);
        DisplayFlag(0);
        DisplayGoggle(0);
        DisplayJet(0);
        DisplayThunder(0);
        DisplayHelmet(0);
        DisplayStar(0);
        Debug.Log("chala kya ");
        ((Player_Motion)FindObjectOfType(typeof(Player_Motion))).handlers = (AlphaHandler)FindObjectOfType(typeof(AlphaHandler));
    }

    /// <summary>
    /// Displays the helmet.
    /// </summary>
    /// <param name="who">Who.</param>
    public void DisplayHelmet(int who)
    {
        // Only who == 0 is handled. Any other value leaves the helmet's active state, texture and
        // position untouched; it is not first activated the way the flag, star, thunder, character
        // and jet objects are.
        switch (who)
        {
            case 0:
                // A player who never picked a helmet has no key, GetInt returns 0, and the helmet
                // is hidden.
                if (PlayerPrefs.GetInt("CurrentHelmet") != 0)
                {
                    RefCurrentHelmet.SetActive(true);
                    // Offsets differ per character because each portrait places the head
                    // differently. CurrentPlayer 0 shows the old man, as DisplayCharacter does. If
                    // it is out of range, no case matches and the object is shown with whatever
                    // texture and position it already had.
                    switch (PlayerPrefs.GetInt("CurrentPlayer"))
                    {
                        case 0:
                        case 1:
                            // Values 1 to 3 load helmet textures and 4 to 6 load hat textures. An
                            // id outside 1 to 6 leaves the object active with its previous texture
                            // and offset. For example, CurrentPlayer 1 with CurrentHelmet 4 places
                            // hats1_on at (20, 85, 0).
                            switch (PlayerPrefs.GetInt("CurrentHelmet"))
                            {
                                case 1:
                                    RefCurrentHelmet.transform.localPosition = new Vector3(25f, 100f, 0);
                                    RefCurrentHelmet.GetComponent<UITexture>().mainTexture = (Texture)Resources.Load("PilotAssets/helmet1_on");
                                    break;
                                case 2:
                                    RefCurrentHelmet.transform.localPosition = new Vector3(25f, 90f, 0);
                                    RefCurrentHelmet.GetComponent<UITexture>().mainTexture = (Texture)Resources.Load("PilotAssets/helmet2_on");
                                    break;
                                case 3:
                                    RefCurrentHelmet.transform.localPosition = new Vector3(23f, 95, 0);
                                    RefCurrentHelmet.GetComponent<UITexture>().mainTexture = (Texture)Resources.Load("PilotAssets/helmet3_on");
                                    break;
                                case 4:
                                    RefCurrentHelmet.transform.localPosition = new Vector3(20f, 85, 0);
                                    RefCurrentHelmet.GetComponent<UITexture>().mainTexture = (Texture)Resources.Load("PilotAssets/hats1_on");
                                    break;
                                case 5:
                                    RefCurrentHelmet.transform.localPosition = new Vector3(20f, 85f, 0);
                                    RefCurrentHelmet.GetComponent<UITexture>().mainTexture = (Texture)Resources.Load("PilotAssets/hats2_on");
                                    break;
                                case 6:
                                    RefCurrentHelmet.transform.localPosition = new Vector3(20f, 100f, 0);
                                    RefCurrentHelmet.GetComponent<UITexture>().mainTexture = (Texture)Resources.Load("PilotAssets/hats3_on");
                                    break;
                                default:
                                    break;
                            }
                            break;
                        case 2:
                            // These are the same six textures with offsets for CurrentPlayer 2.
                            // For example, CurrentHelmet 5 gives hats2_on at (24, 92, 0), while
                            // players 0 and 1 would put it at (20, 85, 0).
                            switch (PlayerPrefs.GetInt("CurrentHelmet"))
                            {
                                case 1:
                                    RefCurrentHelmet.transform.localPosition = new Vector3(20f, 108f, 0);
                                    RefCurrentHelmet.GetComponent<UITexture>().mainTexture = (Texture)Resources.Load("PilotAssets/helmet1_on");
                                    break;
                                case 2:
                                    RefCurrentHelmet.transform.localPosition = new Vector3(25f, 95f, 0);
                                    RefCurrentHelmet.GetComponent<UITexture>().mainTexture = (Texture)Resources.Load("PilotAssets/helmet2_on");
                                    break;
                                case 3:
                                    RefCurrentHelmet.transform.localPosition = new Vector3(20f, 100, 0);
                                    RefCurrentHelmet.GetComponent<UITexture>().mainTexture = (Texture)Resources.Load("PilotAssets/helmet3_on");
                                    break;
                                case 4:
                                    RefCurrentHelmet.transform.localPosition = new Vector3(25f, 90, 0);
                                    RefCurrentHelmet.GetComponent<UITexture>().mainTexture = (Texture)Resources.Load("PilotAssets/hats1_on");
                                    break;
                                case 5:
                                    RefCurrentHelmet.transform.localPosition = new Vector3(24f, 92, 0);
                                    RefCurrentHelmet.GetComponent<UITexture>().mainTexture = (Texture)Resources.Load("PilotAssets/hats2_on");
                                    break;
                                case 6:
                                    RefCurrentHelmet.transform.localPosition = new Vector3(25f, 110f, 0);
                                    RefCurrentHelmet.GetComponent<UITexture>().mainTexture = (Texture)Resources.Load("PilotAssets/hats3_on");
                                    break;
                                default:
                                    break;
                            }
                            break;
                        case 3:
                            // These are the offsets for CurrentPlayer 3. For every helmet id the y
                            // value here is no higher than for the other characters; for example,
                            // helmet 3 sits at (17, 90, 0), against (23, 95, 0) for players 0 and
                            // 1.
                            switch (PlayerPrefs.GetInt("CurrentHelmet"))
                            {
                                case 1:
                                    RefCurrentHelmet.transform.localPosition = new Vector3(20f, 90f, 0);
                                    RefCurrentHelmet.GetComponent<UITexture>().mainTexture = (Texture)Resources.Load("PilotAssets/helmet1_on");
                                    break;
                                case 2:
                                    RefCurrentHelmet.transform.localPosition = new Vector3(25f, 85f, 0);
                                    RefCurrentHelmet.GetComponent<UITexture>().mainTexture = (Texture)Resources.Load("PilotAssets/helmet2_on");
                                    break;
                                case 3:
                                    RefCurrentHelmet.transform.localPosition = new Vector3(17f, 90, 0);
                                    RefCurrentHelmet.GetComponent<UITexture>().mainTexture = (Texture)Resources.Load("PilotAssets/helmet3_on");
                                    break;
                                case 4:
                                    RefCurrentHelmet.transform.localPosition = new Vector3(24f, 80, 0);
                                    RefCurrentHelmet.GetComponent<UITexture>().mainTexture = (Texture)Resources.Load("PilotAssets/hats1_on");
                                    break;
                                case 5:
                                    RefCurrentHelmet.transform.localPosition = new Vector3(25f, 80, 0);
                                    RefCurrentHelmet.GetComponent<UITexture>().mainTexture = (Texture)Resources.Load("PilotAssets/hats2_on");
                                    break;
                                case 6:
                                    RefCurrentHelmet.transform.localPosition = new Vector3(25f, 100f, 0);
                                    RefCurrentHelmet.GetComponent<UITexture>().mainTexture = (Texture)Resources.Load("PilotAssets/hats3_on");
                                    break;
                                default:
                                    break;
                            }
                            break;
                    }
                }
                else
                {
                    RefCurrentHelmet.SetActive(false);
                }
                break;
        }
    }

    /// <summary>
    /// Displays the goggle.
    /// </summary>
    /// <param name="who">Who.</param>
    public void DisplayGoggle(int who)
    {
        // As with the helmet, only who == 0 does anything, and other values leave the goggle as it
        // was.
        switch (who)
        {
            case 0:
                if (PlayerPrefs.GetInt("CurrentGoggle") != 0)
                {
                    RefCurrentGoggle.SetActive(true);
                    switch (PlayerPrefs.GetInt("CurrentPlayer"))    /* Player tyhpe 1 ; 2 or 3 for Old man, Young Man or Young Girl */
                    {
                        case 0:
                        case 1:
                            // Within one character every goggle uses the same offset, so only the
                            // texture changes: (28, 100) for players 0 and 1, (27, 94) for player
                            // 2 and (19, 85) for player 3. An id outside 1 to 3 keeps the previous
                            // texture and offset.
                            switch (PlayerPrefs.GetInt("CurrentGoggle"))
                            {
                                case 1:
                                    RefCurrentGoggle.transform.localPosition = new Vector3(28f, 100, 0);
                                    RefCurrentGoggle.GetComponent<UITexture>().mainTexture = (Texture)Resources.Load("PilotAssets/Goggle1");
                                    break;
                                case 2:
                                    RefCurrentGoggle.transform.localPosition = new Vector3(28f, 100, 0);
                                    RefCurrentGoggle.GetComponent<UITexture>().mainTexture = (Texture)Resources.Load("PilotAssets/Goggle2");
                                    break;
                                case 3:
                                    RefCurrentGoggle.transform.localPosition = new Vector3(28f, 100, 0);
                                    RefCurrentGoggle.GetComponent<UITexture>().mainTexture = (Texture)Resources.Load("PilotAssets/Goggle3");
                                    break;
                                default:
                                    break;
                            }
                            break;
                        case 2:
                            switch (PlayerPrefs.GetInt("CurrentGoggle"))
                            {
                                case 1:
                                    RefCurrentGoggle.transform.localPosition = new Vector3(27f, 94, 0);
                                    RefCurrentGoggle.GetComponent<UITexture>().mainTexture = (Texture)Resources.Load("PilotAssets/Goggle1");
                                    break;
                                case 2:
                                    RefCurrentGoggle.transform.localPosition = new Vector3(27f, 94, 0);
                                    RefCurrentGoggle.GetComponent<UITexture>().mainTexture = (Texture)Resources.Load("PilotAssets/Goggle2");
                                    break;
                                case 3:
                                    RefCurrentGoggle.transform.localPosition = new Vector3(27f, 94, 0);
                                    RefCurrentGoggle.GetComponent<UITexture>().mainTexture = (Texture)Resources.Load("PilotAssets/Goggle3");
                                    break;
                                default:
                                    break;
                            }
                            break;
                        case 3:
                            switch (PlayerPrefs.GetInt("CurrentGoggle"))
                            {
                                case 1:
                                    RefCurrentGoggle.transform.localPosition = new Vector3(19f, 85, 0);
                                    RefCurrentGoggle.GetComponent<UITexture>().mainTexture = (Texture)Resources.Load("PilotAssets/Goggle1");
                                    break;
                                case 2:
                                    RefCurrentGoggle.transform.localPosition = new Vector3(19f, 85, 0);
                                    RefCurrentGoggle.GetComponent<UITexture>().mainTexture = (Texture)Resources.Load("PilotAssets/Goggle2");
                                    break;
                                case 3:
                                    RefCurrentGoggle.transform.localPosition = new Vector3(19f, 85, 0);
                                    RefCurrentGoggle.GetComponent<UITexture>().mainTexture = (Texture)Resources.Load("PilotAssets/Goggle3");
                                    break;
                                default:
                                    break;
                            }
                            break;
                    }
                }
                else
                {
                    RefCurrentGoggle.SetActive(false);
                }
                break;
        }
    }

    /// <summary>
    /// Displaies the flag.
    /// </summary>
    /// <param name="who">Who.</param>
    public void DisplayFlag(int who)
    {
        // The flag is activated before the switch, so a non-zero who leaves it visible with
        // whatever texture it already had. With who 0 the else branch hides it again when no flag
        // is saved.
        RefCurrentFlag.SetActive(true);
        switch (who)
        {
            case 0:
                // A saved 0 or a missing key hides the flag, and any other id goes to Flag.
                if (PlayerPrefs.GetInt("CurrentFlag") != 0)
                    Flag(PlayerPrefs.GetInt("CurrentFlag"));
                else
                {
                    RefCurrentFlag.SetActive(false);
                }
                break;
        }
    }

    /// <summary>
    /// Flag the specified id.
    /// </summary>
    /// <param name="id">Identifier.</param>
    void Flag(int id)
    {
        // Ids 1 to 3 load Flags/1 to Flags/3, and other ids change nothing, so an unknown saved id
        // shows the flag with its previous texture. If a path is absent, Resources.Load returns
        // null and the texture becomes null.
        switch (id)
        {
            case 1:
                RefCurrentFlag.GetComponent<UITexture>().mainTexture = (Texture)Resources.Load("Flags/1");
                break;
            case 2:
                RefCurrentFlag.GetComponent<UITexture>().mainTexture = (Texture)Resources.Load("Flags/2");
                break;
            case 3:
                RefCurrentFlag.GetComponent<UITexture>().mainTexture = (Texture)Resources.Load("Flags/3");
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Displaies the star.
    /// </summary>
    /// <param name="who">Who.</param>
    public void DisplayStar(int who)
    {
        // This follows the same activate-then-maybe-hide pattern as DisplayFlag, keyed on
        // CurrentStar.
        RefCurrentStar.SetActive(true);
        switch (who)
        {
            case 0:
                if (PlayerPrefs.GetInt("CurrentStar") != 0)
                {
                    Star(PlayerPrefs.GetInt("CurrentStar"));
                }
                else
                {
                    RefCurrentStar.SetActive(false);
                }
                break;
        }
    }

    /// <summary>
    /// Star the specified id.
    /// </summary>
    /// <param name="id">Identifier.</param>
    void Star(int id)
    {
        // With no default case, ids outside 1 to 3 leave the star's current texture in place while
        // the object stays active.
        switch (id)
        {
            case 1:
                RefCurrentStar.GetComponent<UITexture>().mainTexture = (Texture)Resources.Load("Stars/JetStar1");
                break;
            case 2:
                RefCurrentStar.GetComponent<UITexture>().mainTexture = (Texture)Resources.Load("Stars/JetStar2");
                break;
            case 3:
                RefCurrentStar.GetComponent<UITexture>().mainTexture = (Texture)Resources.Load("Stars/JetStar3");
                break;
        }
    }

    /// <summary>
    /// Displaies the thunder.
    /// </summary>
    /// <param name="who">Who.</param>
    public void DisplayThunder(int who)
    {
        // This reads the CurrentLightning key, and a value of 0 hides the object.
        RefCurrentThunder.SetActive(true);
        switch (who)
        {
            case 0:
                if (PlayerPrefs.GetInt("CurrentLightning") != 0)
                {
                    Thunder(PlayerPrefs.GetInt("CurrentLightning"));
                }
                else
                {
                    RefCurrentThunder.SetActive(false);
                }
                break;
        }
    }

    /// <summary>
    /// Thunder the specified id.
    /// </summary>
    /// <param name="id">Identifier.</param>
    void Thunder(int id)
    {
        // One object carries both stripe and lightning decals: ids 1 to 3 pick stripes and 4 to 6
        // pick lightning, so only one of the two can show at a time. For example, a saved id of 5
        // loads Lightning/JetLightning2.
        switch (id)
        {
            case 1:
                RefCurrentThunder.GetComponent<UITexture>().mainTexture = (Texture)Resources.Load("Stripes/JetStripes1");
                break;
            case 2:
                RefCurrentThunder.GetComponent<UITexture>().mainTexture = (Texture)Resources.Load("Stripes/JetStripes2");
                break;
            case 3:
                RefCurrentThunder.GetComponent<UITexture>().mainTexture = (Texture)Resources.Load("Stripes/JetStripes3");
                break;
            case 4:
                RefCurrentThunder.GetComponent<UITexture>().mainTexture = (Texture)Resources.Load("Lightning/JetLightning1");
                break;
            case 5:
                RefCurrentThunder.GetComponent<UITexture>().mainTexture = (Texture)Resources.Load("Lightning/JetLightning2");
                break;
            case 6:
                RefCurrentThunder.GetComponent<UITexture>().mainTexture = (Texture)Resources.Load("Lightning/JetLightning3");
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Displaies the character.
    /// </summary>
    /// <param name="who">Who.</param>
    public void DisplayCharacter(int who)
    {
        // The character is always shown, because no saved value leads to SetActive(false).
        RefCurrentCharacter.SetActive(true);
        switch (who)
        {
            case 0:
                // A saved 0 or a missing key falls back to id 1. This is the same portrait that
                // the helmet and goggle code positions for player 0, which shares its offsets with
                // player 1.
                if (PlayerPrefs.GetInt("CurrentPlayer") != 0)
                {
                    Character(PlayerPrefs.GetInt("CurrentPlayer"));
                }
                else
                {
                    Character(1);
                }
                break;
        }
    }

    /// <summary>
    /// Character the specified id.
    /// </summary>
    /// <param name="id">Identifier.</param>
    void Character(int id)
    {
        // For an id outside 1 to 3 the portrait keeps its old texture, and the helmet and goggle
        // switches find no character case either, so they keep their old placement.
        switch (id)
        {
            case 1:
                RefCurrentCharacter.GetComponent<UITexture>().mainTexture = (Texture)Resources.Load("Character/OldMan");
                break;
            case 2:
                RefCurrentCharacter.GetComponent<UITexture>().mainTexture = (Texture)Resources.Load("Character/YoungMan");
                break;
            case 3:
                RefCurrentCharacter.GetComponent<UITexture>().mainTexture = (Texture)Resources.Load("Character/YoungGirl");
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Displaies the jet.
    /// </summary>
    /// <param name="who">Who.</param>
    public void DisplayJet(int who)
    {
        // The jet is always shown; no saved value hides it.
        RefCurrentJetColor.SetActive(true);
        switch (who)
        {
            case 0:
                // Both branches give the same result for 0, because JetColor's default case
                // handles it. Any saved id outside 1 to 7 also ends on DefaultJet.
                if (PlayerPrefs.GetInt("CurrentJet") != 0)
                {
                    JetColor(PlayerPrefs.GetInt("CurrentJet"));
                }
                else
                {
                    JetColor(0);
                }
                break;
        }
    }

    /// <summary>
    /// Jets the color.
    /// </summary>
    /// <param name="id">Identifier.</param>
    void JetColor(int id)
    {
        // Unlike the other loaders, the default case here loads a texture, so the jet never keeps
        // a texture left over from an unmatched id.
        switch (id)
        {
            case 1:
                RefCurrentJetColor.GetComponent<UITexture>().mainTexture = (Texture)Resources.Load("Jets/1LG");
                break;
            case 2:
                RefCurrentJetColor.GetComponent<UITexture>().mainTexture = (Texture)Resources.Load("Jets/2V");
                break;
            case 3:
                RefCurrentJetColor.GetComponent<UITexture>().mainTexture = (Texture)Resources.Load("Jets/3B");
                break;
            case 4:
                RefCurrentJetColor.GetComponent<UITexture>().mainTexture = (Texture)Resources.Load("Jets/4O");
                break;
            case 5:
                RefCurrentJetColor.GetComponent<UITexture>().mainTexture = (Texture)Resources.Load("Jets/5P");
                break;
            case 6:
                RefCurrentJetColor.GetComponent<UITexture>().mainTexture = (Texture)Resources.Load("Jets/6DG");
                break;
            case 7:
                RefCurrentJetColor.GetComponent<UITexture>().mainTexture = (Texture)Resources.Load("Jets/7Y");
                break;
            default:
                RefCurrentJetColor.GetComponent<UITexture>().mainTexture = (Texture)Resources.Load("Jets/DefaultJet");
                break;
        }
    }
	
	// Update is called once per frame
	void Update () {
	
	}
}
