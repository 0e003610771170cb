/*
 * Drives the aircraft add-ons page of a store UI, where five tab buttons switch between the flag,
 * jet colour, star, stripe and lightning categories. These are numbered 1 to 5 in
 * StoreDetails.DisplayFlagAddOns, SetByeStatus and SetBuyAllButton. Opening a category runs
 * ResetAddOns to destroy any other category instance, loads a fresh prefab from Resources, renames
 * it, and uses IniciateBuyButtons to re-point the static buy and buy-all buttons at it. Each
 * opener then picks the highlighted slot from the equipped id in StoreCurrentStatus or from the
 * ownership arrays in StoreDataControl. It sets the buy button's sprite state, places the buy
 * button with or without the buy-all button, and refreshes the per-slot price labels. Start does
 * the same setup for flags, using a Flag instance already present in the scene instead of
 * instantiating one.
 */
using UnityEngine;

public class StoreAirCraftMenu : MonoBehaviour                
{
    /// <summary>
    /// Tab buttons for the five categories, assigned in the Inspector. The open tab is greyed with
    /// UpdateColor(false, true) and its BoxCollider is disabled so it stops taking clicks.
    /// ResetAddOns restores all five before the next opener disables its own.
    /// </summary>
    public GameObject RefFlagButton;
    public GameObject RefJetColorButton;
    public GameObject RefLightningButton;
    public GameObject RefStarsButton;
    public GameObject RefStripesButton;
    
    /// <summary>
    /// Supplies helmet and goggle attachment positions and a per-character scale. Start calls
    /// pos.Start() before setHelmet and setGoggle query it.
    /// </summary>
    StorePosition pos = new StorePosition();

    /// <summary>
    /// Renders the aircraft preview. It is looked up by the scene name "Prototype" in Start, so
    /// every method that calls Proto relies on Start having run.
    /// </summary>
    private StorePrototype Proto;
    
    /// <summary>
    /// AirCraftPanel and PrototypePanel are shown for flags, stars, stripes and lightning.
    /// JetColorButtonFunction shows JetColorPanel in place of PrototypePanel.
    /// </summary>
    private GameObject AirCraftPanel;
    private GameObject JetColorPanel;
    private GameObject PrototypePanel;

    private GameObject SelectedItem;

    /// <summary>
    /// The buy and buy-all buttons of the category instance most recently opened, re-pointed by
    /// IniciateBuyButtons. Because they are static, every instance of this class shares the same
    /// pair, and whichever category was opened last decides which buttons Equiped_UnEquiped and
    /// SetBuyAllButton change.
    /// </summary>
    public static GameObject AirBuyButton;
    public static GameObject AirBuyAllButton;

    private void Start()
    {
        // Must come before setHelmet and setGoggle further down, which read positions and scales
        // from pos.
        pos.Start();
        Proto = GameObject.Find("Prototype").GetComponent<StorePrototype>();
        // GameObject.Find only returns active objects, so these panels must be active at this
        // point. JetColorPanel is found here before it is hidden below, because it could not be
        // found once inactive.
        AirCraftPanel = GameObject.Find("AirCraftAddOnsDisplay/AirCraftDisplay");
        JetColorPanel = GameObject.Find("AirCraftAddOnsDisplay/JetColorsDisplay");
        PrototypePanel = GameObject.Find("Center/Prototype");
        PrototypePanel.SetActive(true);
        AirCraftPanel.SetActive(true);
        JetColorPanel.SetActive(false);
        // Flags are the category shown first, so the flag tab is greyed and made unclickable.
        RefFlagButton.GetComponent<UIButton>().UpdateColor(false, true);
        RefFlagButton.GetComponent<BoxCollider>().enabled = false;
        // Uses the Flag instance already under AirCraftDisplay in the scene; nothing is
        // instantiated here.
        IniciateBuyButtons("AirCraftAddOnsDisplay/AirCraftDisplay/Flag/");


        // Chooses the buy button state. State 0 is used when flag slot 0 is not owned. Otherwise
        // state 1 is used unless flag 1 is the equipped one, which gives state 2. Example: slot 0
        // owned and CurrentFlagId 2 gives state 1. SetFlagButton, later in Start, replaces this
        // with state 2 whenever CurrentFlagId is 1, 2 or 3.
        if (StoreDataControl.StoreDataFlag[0] == 1)
        {
            if (StoreCurrentStatus.CurrentFlagId != 1)
            {
                Equiped_UnEquiped(1);
            }
            else
            {
                Equiped_UnEquiped(2);
            }

        }
        else
        {
            Equiped_UnEquiped(0);
        }

        // When every flag is owned, the buy-all button is hidden and the buy button is moved to x
        // = 220. SetFlagButton, called further down, sets x again to -220 or -320, and that later
        // value is the one that remains.
        if (StoreDataControl.StoreDataAllFlags == 1)
        {
            AirBuyAllButton.SetActive(false);
            AirBuyButton.transform.localPosition = new Vector3(220f, AirBuyButton.transform.localPosition.y, AirBuyButton.transform.localPosition.z);
        }
        // Marks flags (category 1) as the open category in the shared StoreDetails state.
        StoreDetails.DisplayFlagAddOns = 1;


        // Writes helmet and goggle placement into StoreCurrentStatus before the Proto display
        // calls below.
        setHelmet();
        setGoggle();

        Proto.DisplayPrototype();
        Proto.DisplayFlag(1);
        // Order matters here. SetBuyAllButton only changes the label while the buy-all button is
        // active, and SetFlagButton has just set that active state.
        SetFlagButton();
        SetBuyAllButton(1);
        SetByeStatus(1);

    }

    /// <summary>
    /// Refreshes the three price slots of one category. For each object PriceN (N = 1 to 3), an
    /// owned slot hides its price texture and Label and shows BuyStatus, and an unowned slot does
    /// the reverse. ItemCatagory uses the same numbering as DisplayFlagAddOns. Category 2 only
    /// logs, and values outside 1 to 5 do nothing.
    /// </summary>
    public void SetByeStatus(int ItemCatagory)
    {

        switch (ItemCatagory)
        {

            case 1: //------------------------------Flag----------

                    for (int i = 0; i < 3; i++)
                    {
                        // GameObject.Find returns null for a missing or inactive object, so the
                        // logging line throws if the open category lacks an active PriceN child.
                        GameObject go = GameObject.Find("AirCraftDisplay/Flag/Price" + (i + 1));

                        Debug.Log(go.name);

                        // A slot counts as owned only when its entry is exactly 1; any other value
                        // shows the price.
                        if (StoreDataControl.StoreDataFlag[i] == 1)
                        {

                            go.GetComponent<UITexture>().enabled = false;
                            // FindChild looks only at direct children by name. BuyStatus is shown
                            // exactly when the texture and Label are hidden.
                            go.transform.FindChild("Label").GetComponent<UILabel>().enabled = false;
                            go.transform.FindChild("BuyStatus").GetComponent<UILabel>().enabled = true;
                        }
                        else
                        {

                            go.GetComponent<UITexture>().enabled = true;
                            go.transform.FindChild("Label").GetComponent<UILabel>().enabled = true;
                            go.transform.FindChild("BuyStatus").GetComponent<UILabel>().enabled = false;
                        }


                    }
                break;
            // Jet colours have no price slots handled here, so this case only writes a log line.
            case 2: //--------------------------jet colour-----------------
                    Debug.Log("Call this module for Jet Colors");
                break;
            case 3: //--------------Star-----------
                    for (int i = 0; i < 3; i++)
                    {
                        GameObject go = GameObject.Find("AirCraftDisplay/Star/Price" + (i + 1));

                        Debug.Log(go.name);

                        if (StoreDataControl.StoreDataStar[i] == 1)
                        {

                            go.GetComponent<UITexture>().enabled = false;
                            go.transform.FindChild("Label").GetComponent<UILabel>().enabled = false;
                            go.transform.FindChild("BuyStatus").GetComponent<UILabel>().enabled = true;
                        }
                        else
                        {

                            go.GetComponent<UITexture>().enabled = true;
                            go.transform.FindChild("Label").GetComponent<UILabel>().enabled = true;
                            go.transform.FindChild("BuyStatus").GetComponent<UILabel>().enabled = false;
                        }


                    }
                break;

            case 4: //--------------------------Stripe-----------------

                    // Stripe slots are read from StoreDataLightning at indices 0 to 2, the same
                    // array the lightning case reads at indices 3 to 5.
                    for (int i = 0; i < 3; i++)
                    {
                        GameObject go = GameObject.Find("AirCraftDisplay/Stripe/Price" + (i + 1));

                        Debug.Log(go.name);

                        if (StoreDataControl.StoreDataLightning[i] == 1)
                        {

                            go.GetComponent<UITexture>().enabled = false;
                            go.transform.FindChild("Label").GetComponent<UILabel>().enabled = false;
                            go.transform.FindChild("BuyStatus").GetComponent<UILabel>().enabled = true;
                        }
                        else
                        {

                            go.GetComponent<UITexture>().enabled = true;
                            go.transform.FindChild("Label").GetComponent<UILabel>().enabled = true;
                            go.transform.FindChild("BuyStatus").GetComponent<UILabel>().enabled = false;
                        }


                    }
                break;
            case 5: //---------------------thunder------------------------

                // Lightning ownership starts at index 3 of StoreDataLightning. Price1 reads index
                // 3, Price2 reads index 4 and Price3 reads index 5, which lines up with the
                // CurrentLightningId values 4 to 6 handled in LightningButtonFunction.
                int lightningSlot = 3;

                for (int i = 0; i < 3; i++)
                    {
                        GameObject go = GameObject.Find("AirCraftDisplay/Lightning/Price" + (i + 1));

                        Debug.Log(go.name);

                        if (StoreDataControl.StoreDataLightning[lightningSlot] == 1)
                        {

                            go.GetComponent<UITexture>().enabled = false;
                            go.transform.FindChild("Label").GetComponent<UILabel>().enabled = false;
                            go.transform.FindChild("BuyStatus").GetComponent<UILabel>().enabled = true;
                        }
                        else
                        {

                            go.GetComponent<UITexture>().enabled = true;
                            go.transform.FindChild("Label").GetComponent<UILabel>().enabled = true;
                            go.transform.FindChild("BuyStatus").GetComponent<UILabel>().enabled = false;
                        }
                        lightningSlot += 1;

                    }
                break;
                default:
                    break;
        }
    }

 

    /// <summary>
    /// Sets the buy button to one of three sprite sets. The openers pass 0 when the first slot is
    /// not owned and nothing is equipped, 1 when that slot is owned but nothing of the category is
    /// equipped, and 2 when the highlighted slot holds the equipped item. The sprite names are used
    /// as they stand.
    /// </summary>
    private void Equiped_UnEquiped(int state)
    {
        // Activated on every call, including unknown states, so the buy button reappears even if
        // something hid it earlier.
        AirBuyButton.SetActive(true);
        switch (state)
        {
            case 0:
                // The child UISprite is changed immediately, and all four UIImageButton states are
                // set too, so hover or press does not switch back to an older sprite. Only the
                // pressed sprite differs from the others.
                AirBuyButton.GetComponentInChildren<UISprite>().spriteName="buy_button_on";
                AirBuyButton.GetComponent<UIImageButton>().pressedSprite="buy_button_off";
                
                AirBuyButton.GetComponent<UIImageButton>().normalSprite="buy_button_on";
                AirBuyButton.GetComponent<UIImageButton>().disabledSprite="buy_button_on";
                AirBuyButton.GetComponent<UIImageButton>().hoverSprite="buy_button_on";
                break;
            case 1:
                AirBuyButton.GetComponentInChildren<UISprite>().spriteName="ebn";
                AirBuyButton.GetComponent<UIImageButton>().pressedSprite="ebp";
                
                AirBuyButton.GetComponent<UIImageButton>().normalSprite="ebn";
                AirBuyButton.GetComponent<UIImageButton>().disabledSprite="ebn";
                AirBuyButton.GetComponent<UIImageButton>().hoverSprite="ebn";
                break;
            case 2:
                AirBuyButton.GetComponentInChildren<UISprite>().spriteName="uebn";
                AirBuyButton.GetComponent<UIImageButton>().pressedSprite="uebp";
                
                AirBuyButton.GetComponent<UIImageButton>().normalSprite="uebn";
                AirBuyButton.GetComponent<UIImageButton>().disabledSprite="uebn";
                AirBuyButton.GetComponent<UIImageButton>().hoverSprite="uebn";
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Does nothing when no goggle is equipped (id 0). Otherwise it stores the goggle position from
    /// pos.GetPosition with the character id, a second argument of 2 and the goggle id, and stores
    /// the character's scale from pos.GetScale.
    /// </summary>
    private void setGoggle()
    {
        if (StoreCurrentStatus.CurrentGoggleId != 0)
        {
            StoreCurrentStatus.CurrentGogglePosition = pos.GetPosition(StoreCurrentStatus.CurrentCharacterId,2,StoreCurrentStatus.CurrentGoggleId);
            StoreCurrentStatus.CurrentGoggleScale = pos.GetScale(StoreCurrentStatus.CurrentCharacterId);
            Debug.Log("Position : "+StoreCurrentStatus.CurrentGogglePosition);
        }
    }
    /// <summary>
    /// Helmet ids 1 to 3 query pos.GetPosition(character, 1, id), and ids 4 to 6 query
    /// pos.GetPosition(character, 3, id - 3). For example, id 5 queries (character, 3, 2). Id 0
    /// skips everything, and any other id leaves CurrentHelmetPosition as it was but still logs it.
    /// </summary>
    private void setHelmet()
    {
        if (StoreCurrentStatus.CurrentHelmetId != 0)
        {
            
            switch(StoreCurrentStatus.CurrentHelmetId)
            {
                case 1:
                    StoreCurrentStatus.CurrentHelmetPosition = pos.GetPosition(StoreCurrentStatus.CurrentCharacterId,1,1);
                    break;
                case 2:
                    StoreCurrentStatus.CurrentHelmetPosition = pos.GetPosition(StoreCurrentStatus.CurrentCharacterId,1,2);
                    break;
                case 3:
                    StoreCurrentStatus.CurrentHelmetPosition = pos.GetPosition(StoreCurrentStatus.CurrentCharacterId,1,3);
                    break;
                case 4:
                    StoreCurrentStatus.CurrentHelmetPosition = pos.GetPosition(StoreCurrentStatus.CurrentCharacterId,3,1);
                    break;
                case 5:
                    StoreCurrentStatus.CurrentHelmetPosition = pos.GetPosition(StoreCurrentStatus.CurrentCharacterId,3,2);
                    break;
                case 6:
                    StoreCurrentStatus.CurrentHelmetPosition = pos.GetPosition(StoreCurrentStatus.CurrentCharacterId,3,3);
                    break;
            }
            Debug.Log("Position : "+StoreCurrentStatus.CurrentHelmetPosition);
        }
    }

    /// <summary>
    /// path leads to the open category prefab and ends in a slash. Call it only after the prefab
    /// has been renamed. A fresh Instantiate is named "Flag(Clone)" and the like, so
    /// "…/Flag/BuyButton" would not be found and both fields would become null.
    /// </summary>
    public void IniciateBuyButtons(string path)
    {
        
        // GameObject.Find returns null rather than throwing, so a wrong path only surfaces later,
        // when these buttons are used.
        AirBuyButton         = GameObject.Find(path + "BuyButton");
        AirBuyAllButton      = GameObject.Find(path + "BuyAllButton");
    }

    private void Update()
    {

    }
    
    /// <summary>
    /// Writes the buy-all price label for a category from its StoreDataControl counter. A counter
    /// of 0 gives "125", 1 gives "75", and any other value leaves the label unchanged. Nothing
    /// happens while the button is inactive in the hierarchy, so its active state at call time
    /// decides whether the label changes. Category 2 and unknown categories are ignored.
    /// </summary>
    private void SetBuyAllButton(int category)
    {
        if (AirBuyAllButton.activeInHierarchy)
        {
            if (category == 1)
            {
                
                switch (StoreDataControl.StoreDataNumberFlags)
                {
                    case 0:
                        AirBuyAllButton.GetComponentInChildren<UILabel>().text = "125";
                        break;
                    case 1:
                        AirBuyAllButton.GetComponentInChildren<UILabel>().text = "75";
                        break;

                    default:
                        break;
                }
            }
            else if (category == 3)
            {
                switch (StoreDataControl.StoreDataNumberStars)
                {
                    case 0:
                        AirBuyAllButton.GetComponentInChildren<UILabel>().text = "125";
                        break;
                    case 1:
                        AirBuyAllButton.GetComponentInChildren<UILabel>().text = "75";
                        break;

                    default:
                        break;
                }
            }
            else if (category == 4)
            {
                switch (StoreDataControl.StoreDataNumberStripes)
                {
                    case 0:
                        AirBuyAllButton.GetComponentInChildren<UILabel>().text = "125";
                        break;
                    case 1:
                        AirBuyAllButton.GetComponentInChildren<UILabel>().text = "75";
                        break;

                    default:
                        break;
                }
            }
            else if (category == 5)
            {
                switch (StoreDataControl.StoreDataNumberThunders)
                {
                    case 0:
                        AirBuyAllButton.GetComponentInChildren<UILabel>().text = "125";
                        break;
                    case 1:
                        AirBuyAllButton.GetComponentInChildren<UILabel>().text = "75";
                        break;

                    default:
                        break;
                }
            }
        }
    }
    /// <summary>
    /// Removes whatever category instance is present and re-enables all five tabs. Destroy only
    /// takes effect at the end of the frame, so a destroyed object can still be found by name for
    /// the rest of the calling method.
    /// </summary>
    private void ResetAddOns()
    {
        // Flag is found by its path under AirCraftDisplay. The other three are found by bare name,
        // which matches the first active object with that name anywhere in the scene.
        if(GameObject.Find("AirCraftDisplay/Flag") != null)
            Destroy(GameObject.Find("AirCraftDisplay/Flag"));
        if(GameObject.Find("Lightning") != null)
            Destroy(GameObject.Find("Lightning"));
        if(GameObject.Find("Star") != null)
            Destroy(GameObject.Find("Star"));
        if(GameObject.Find("Stripe") != null)
            Destroy(GameObject.Find("Stripe"));
        
        
        
        
        // Re-enables every tab; the calling opener then greys and disables the tab it opens.
        RefFlagButton.GetComponent<UIButton>().UpdateColor(true, true);
        RefFlagButton.GetComponent<BoxCollider>().enabled = true;
        
        RefJetColorButton.GetComponent<UIButton>().UpdateColor(true, true);
        RefJetColorButton.GetComponent<BoxCollider>().enabled = true;
        
        RefLightningButton.GetComponent<UIButton>().UpdateColor(true, true);
        RefLightningButton.GetComponent<BoxCollider>().enabled = true;
        
        RefStarsButton.GetComponent<UIButton>().UpdateColor(true, true);
        RefStarsButton.GetComponent<BoxCollider>().enabled = true;
        
        RefStripesButton.GetComponent<UIButton>().UpdateColor(true, true);
        RefStripesButton.GetComponent<BoxCollider>().enabled = true;

    }

    /// <summary>
    /// Opens the flag category. Nothing happens when a Flag instance already exists under
    /// AirCraftDisplay, so clicking the open tab again is ignored. Because of that guard, the
    /// instance that ResetAddOns removes always has a different name from the new one, so the
    /// "Flag/ButtonN" lookups below resolve to the new instance even though Destroy is deferred.
    /// </summary>
    public void FlagButtonFunction()
    {
        if (!GameObject.Find("AirCraftDisplay/Flag"))
        {
            
            JetColorPanel.SetActive(false);
            AirCraftPanel.SetActive(true);
            StoreDetails.DisplayFlagAddOns = 1;
            Proto.DisplayJet(1);
            ResetAddOns();
            GameObject Flag = Instantiate(Resources.Load("Flag")) as GameObject;
            // Assigning transform.parent keeps the world scale, so localScale is reset to one
            // afterwards to sit at the parent's own scale.
            Flag.transform.parent = GameObject.Find("AirCraftDisplay").transform;
            // The Instantiate default "Flag(Clone)" is replaced so that the "Flag/ButtonN" lookups
            // below also match.
            Flag.transform.name = "Flag";
            Flag.transform.localScale = Vector3.one;
            IniciateBuyButtons("AirCraftAddOnsDisplay/AirCraftDisplay/Flag/");
            

            // Highlights the equipped flag. A CurrentFlagId of 1 to 3 selects ButtonN with its
            // _off sprite in every state, stores N in PartialFlagId and DisplayFlagAddOnsSubMenu,
            // and sets buy state 2. With nothing equipped, Button1 is preselected and the buy
            // state is 1 if slot 0 is owned, otherwise 0. Example: CurrentFlagId 2 gives Button2,
            // PartialFlagId 2 and state 2.
            if (StoreCurrentStatus.CurrentFlagId == 3)
            {
                
                    // The Flag variable is reused for the button; the instance itself is not
                    // needed after this point.
                    Flag = GameObject.Find("Flag/Button3");
                    Flag.GetComponentInChildren<UISprite>().spriteName = "england_flag_off";
                    Flag.GetComponent<UIImageButton>().normalSprite = "england_flag_off";
                    Flag.GetComponent<UIImageButton>().pressedSprite = "england_flag_off";
                    Flag.GetComponent<UIImageButton>().hoverSprite = "england_flag_off";
                    Flag.GetComponent<UIImageButton>().disabledSprite = "england_flag_off";
                    StoreCurrentStatus.PartialFlagId = 3;
                    StoreDetails.DisplayFlagAddOnsSubMenu = 3;
                    Proto.DisplayFlag(1);
                    Equiped_UnEquiped(2);
                
                    Debug.Log("Uneq called");
                
            }
            else if (StoreCurrentStatus.CurrentFlagId == 2)
                {
                    Flag = GameObject.Find("Flag/Button2");
                    Flag.GetComponentInChildren<UISprite>().spriteName = "aus_flag_off";
                    Flag.GetComponent<UIImageButton>().normalSprite = "aus_flag_off";
                    Flag.GetComponent<UIImageButton>().pressedSprite = "aus_flag_off";
                    Flag.GetComponent<UIImageButton>().hoverSprite = "aus_flag_off";
                    Flag.GetComponent<UIImageButton>().disabledSprite = "aus_flag_off";
                    StoreCurrentStatus.PartialFlagId = 2;
                    StoreDetails.DisplayFlagAddOnsSubMenu = 2;               
                    Proto.DisplayFlag(1);
                    Equiped_UnEquiped(2);
                        Debug.Log("CurrentFlagId" + StoreCurrentStatus.CurrentFlagId);
                }
            else if (StoreCurrentStatus.CurrentFlagId == 1)
                {
                    Flag = GameObject.Find("Flag/Button1");
                    Flag.GetComponentInChildren<UISprite>().spriteName = "usa_flag_of";
                    Flag.GetComponent<UIImageButton>().normalSprite = "usa_flag_of";
                    Flag.GetComponent<UIImageButton>().pressedSprite = "usa_flag_of";
                    Flag.GetComponent<UIImageButton>().hoverSprite = "usa_flag_of";
                    Flag.GetComponent<UIImageButton>().disabledSprite = "usa_flag_of";
                    StoreCurrentStatus.PartialFlagId = 1;
                    StoreDetails.DisplayFlagAddOnsSubMenu = 1;
                    Proto.DisplayFlag(1);
                    Equiped_UnEquiped(2);
                }
            else if (StoreDataControl.StoreDataFlag[0] == 1)
            {
                Flag = GameObject.Find("Flag/Button1");
                Flag.GetComponentInChildren<UISprite>().spriteName = "usa_flag_of";
                Flag.GetComponent<UIImageButton>().normalSprite = "usa_flag_of";
                Flag.GetComponent<UIImageButton>().pressedSprite = "usa_flag_of";
                Flag.GetComponent<UIImageButton>().hoverSprite = "usa_flag_of";
                Flag.GetComponent<UIImageButton>().disabledSprite = "usa_flag_of";
                StoreCurrentStatus.PartialFlagId = 1;
                StoreDetails.DisplayFlagAddOnsSubMenu = 1;
                Equiped_UnEquiped(1);

            }
            else
            {
                Flag = GameObject.Find("Flag/Button1");
                Flag.GetComponentInChildren<UISprite>().spriteName = "usa_flag_of";
                Flag.GetComponent<UIImageButton>().normalSprite = "usa_flag_of";
                Flag.GetComponent<UIImageButton>().pressedSprite = "usa_flag_of";
                Flag.GetComponent<UIImageButton>().hoverSprite = "usa_flag_of";
                Flag.GetComponent<UIImageButton>().disabledSprite = "usa_flag_of";
                StoreCurrentStatus.PartialFlagId = 1;
                StoreDetails.DisplayFlagAddOnsSubMenu = 1;
                Proto.DisplayFlag(1);
                Equiped_UnEquiped(0);

            }


            // Places the buy button at x = -220 on its own once every flag is owned, or at -320
            // beside a visible buy-all button.
            if (StoreDataControl.StoreDataAllFlags == 1)
            {
                AirBuyAllButton.SetActive(false);
                AirBuyButton.transform.localPosition = new Vector3(-220f, AirBuyButton.transform.localPosition.y, AirBuyButton.transform.localPosition.z);

                
            }
            else
            {
                AirBuyAllButton.SetActive(true);
                AirBuyButton.transform.localPosition = new Vector3(-320f, AirBuyButton.transform.localPosition.y, AirBuyButton.transform.localPosition.z);
 

            }
            PrototypePanel.SetActive(true);
            JetColorPanel.SetActive(false);
            RefFlagButton.GetComponent<UIButton>().UpdateColor(false, true);
            RefFlagButton.GetComponent<BoxCollider>().enabled = false;
            // Runs after the buy-all button's active state is set above, so its price label is
            // refreshed whenever the button is visible.
            SetBuyAllButton(1);
            Debug.Log("Called");
            SetByeStatus(1);
        }
    }

    /// <summary>
    /// Called from Start for the scene's existing Flag instance. It sets the submenu to the
    /// equipped flag id (1 to 3) with buy state 2, leaving both unchanged when no flag is equipped.
    /// It then shows or hides buy-all and places the buy button as FlagButtonFunction does, but it
    /// changes no button sprites and no PartialFlagId.
    /// </summary>
    private void SetFlagButton()
    {
        if (StoreCurrentStatus.CurrentFlagId == 3)
        {
            StoreDetails.DisplayFlagAddOnsSubMenu = 3;
            Equiped_UnEquiped(2);

        }
        else if (StoreCurrentStatus.CurrentFlagId == 2)
        {
            StoreDetails.DisplayFlagAddOnsSubMenu = 2;
            Equiped_UnEquiped(2);

        }
        else if (StoreCurrentStatus.CurrentFlagId == 1)
        {
            StoreDetails.DisplayFlagAddOnsSubMenu = 1;
            Equiped_UnEquiped(2);

        }
        if (StoreDataControl.StoreDataAllFlags == 1)
        {
            AirBuyAllButton.SetActive(false);
            AirBuyButton.transform.localPosition = new Vector3(-220f, AirBuyButton.transform.localPosition.y, AirBuyButton.transform.localPosition.z);

            
        }
        else
        {
            AirBuyAllButton.SetActive(true);
            AirBuyButton.transform.localPosition = new Vector3(-320f, AirBuyButton.transform.localPosition.y, AirBuyButton.transform.localPosition.z);
        }
    }

    /// <summary>
    /// Switches to jet colours with no guard and no prefab. It removes the current category
    /// instance, swaps PrototypePanel for JetColorPanel and disables the jet colour tab.
    /// </summary>
    public void JetColorButtonFunction()
    {
        StoreDetails.DisplayFlagAddOns = 2;
        Proto.DisplayJet(1);
        ResetAddOns();
        // The jet colour preview starts from the currently equipped character id.
        StoreCurrentStatus.partialCharacterId = StoreCurrentStatus.CurrentCharacterId;
        PrototypePanel.SetActive(false);
        JetColorPanel.SetActive(true);
        RefJetColorButton.GetComponent<UIButton>().UpdateColor(false, true);
        RefJetColorButton.GetComponent<BoxCollider>().enabled = false;
    }
    /// <summary>
    /// Opens the star category by the same steps as FlagButtonFunction: guard, reset, instantiate
    /// and rename "Star", then re-point the buy buttons. The slot is highlighted from CurrentStarId
    /// 1 to 3, and otherwise Button1 is used with buy state 1 or 0 depending on StoreDataStar[0].
    /// </summary>
    public void StarsButtonFunction()
    {
        if (!GameObject.Find("AirCraftDisplay/Star"))
        {

            JetColorPanel.SetActive(false);
            AirCraftPanel.SetActive(true);

            Proto.DisplayJet(1);
            StoreDetails.DisplayFlagAddOns = 3;
            ResetAddOns();
            GameObject Star = Instantiate(Resources.Load("Star")) as GameObject;
            Star.transform.parent = GameObject.Find("AirCraftDisplay").transform;
            Star.transform.name = "Star";
            Star.transform.localScale = Vector3.one;
            IniciateBuyButtons("AirCraftAddOnsDisplay/AirCraftDisplay/Star/");


            if (StoreCurrentStatus.CurrentStarId == 3)
            {
                Star = GameObject.Find("Star/Button3");
                Star.GetComponentInChildren<UISprite>().spriteName = "star3_off";
                Star.GetComponent<UIImageButton>().normalSprite = "star3_off";
                Star.GetComponent<UIImageButton>().pressedSprite = "star3_off";
                Star.GetComponent<UIImageButton>().hoverSprite = "star3_off";
                Star.GetComponent<UIImageButton>().disabledSprite = "star3_off";
                StoreCurrentStatus.PartialStarId = 3;
                StoreDetails.DisplayFlagAddOnsSubMenu = 3;
                Proto.DisplayFlag(1);
                Equiped_UnEquiped(2);


            }
            else if (StoreCurrentStatus.CurrentStarId == 2)
            {



                StoreDetails.DisplayFlagAddOnsSubMenu = 2;                
                Star = GameObject.Find("Star/Button2");
                Star.GetComponentInChildren<UISprite>().spriteName = "star2_off";
                Star.GetComponent<UIImageButton>().normalSprite = "star2_off";
                Star.GetComponent<UIImageButton>().pressedSprite = "star2_off";
                Star.GetComponent<UIImageButton>().hoverSprite = "star2_off";
                Star.GetComponent<UIImageButton>().disabledSprite = "star2_off";
                StoreCurrentStatus.PartialStarId = 2;
                Proto.DisplayFlag(1);
                Equiped_UnEquiped(2);

            }
            else if (StoreCurrentStatus.CurrentStarId == 1)
            {
                Star = GameObject.Find("Star/Button1");
                Star.GetComponentInChildren<UISprite>().spriteName = "star1_off";
                Star.GetComponent<UIImageButton>().normalSprite = "star1_off";
                Star.GetComponent<UIImageButton>().pressedSprite = "star1_off";
                Star.GetComponent<UIImageButton>().hoverSprite = "star1_off";
                Star.GetComponent<UIImageButton>().disabledSprite = "star1_off";
                StoreCurrentStatus.PartialStarId = 1;

                StoreDetails.DisplayFlagAddOnsSubMenu = 1;
                Proto.DisplayFlag(1);
                Equiped_UnEquiped(2);


            }

            else if (StoreDataControl.StoreDataStar[0] == 1)
            {

                Star = GameObject.Find("Star/Button1");
                Star.GetComponentInChildren<UISprite>().spriteName = "star1_off";
                Star.GetComponent<UIImageButton>().normalSprite = "star1_off";
                Star.GetComponent<UIImageButton>().pressedSprite = "star1_off";
                Star.GetComponent<UIImageButton>().hoverSprite = "star1_off";
                Star.GetComponent<UIImageButton>().disabledSprite = "star1_off";
                StoreCurrentStatus.PartialStarId = 1;
                StoreDetails.DisplayFlagAddOnsSubMenu = 1;

                Equiped_UnEquiped(1);
                
            }
            else
            {
                Star = GameObject.Find("Star/Button1");
                Star.GetComponentInChildren<UISprite>().spriteName = "star1_off";
                Star.GetComponent<UIImageButton>().normalSprite = "star1_off";
                Star.GetComponent<UIImageButton>().pressedSprite = "star1_off";
                Star.GetComponent<UIImageButton>().hoverSprite = "star1_off";
                Star.GetComponent<UIImageButton>().disabledSprite = "star1_off";
                StoreCurrentStatus.PartialStarId = 1;
                StoreDetails.DisplayFlagAddOnsSubMenu = 1;

                Equiped_UnEquiped(0);
            }

            PrototypePanel.SetActive(true);
            // Runs before the StoreDataAllStars block below sets the buy-all button's active
            // state, so it acts on the active state the new instance came with.
            SetBuyAllButton(3);
            // Runs on every path, after the Proto.DisplayFlag(1) call made by the branches for an
            // equipped star.
            Proto.DisplayStar(1);
            SetByeStatus(3);

            // Places the buy button at -220 alone when all stars are owned, or at -320 next to the
            // buy-all button.
            if (StoreDataControl.StoreDataAllStars == 1)
            {
                AirBuyAllButton.SetActive(false);
                AirBuyButton.transform.localPosition = new Vector3(-220f, AirBuyButton.transform.localPosition.y, AirBuyButton.transform.localPosition.z);


            }
            else
            {
                AirBuyAllButton.SetActive(true);
                AirBuyButton.transform.localPosition = new Vector3(-320f, AirBuyButton.transform.localPosition.y, AirBuyButton.transform.localPosition.z);


            }

            RefStarsButton.GetComponent<UIButton>().UpdateColor(false, true);
            RefStarsButton.GetComponent<BoxCollider>().enabled = false;
        }
    }

    /// <summary>
    /// Opens the stripe category. Stripes share CurrentLightningId and PartialLightningId with
    /// LightningButtonFunction. Ids 1 to 3 select Stripe/Button1 to Button3, while ids 4 to 6
    /// belong to lightning and fall through to the Button1 defaults here.
    /// </summary>
    public void StripesButtonFunction()
    {
        if (!GameObject.Find("AirCraftDisplay/Stripe"))
        {

            PrototypePanel.SetActive(true);
            AirCraftPanel.SetActive(true);
            JetColorPanel.SetActive(false);
            Proto.DisplayJet(1);
            StoreDetails.DisplayFlagAddOns = 4;
            ResetAddOns();

            GameObject Stripe = Instantiate(Resources.Load("Stripe")) as GameObject;
            Stripe.transform.parent = GameObject.Find("AirCraftDisplay").transform;
            Stripe.transform.name = "Stripe";
            Stripe.transform.localScale = Vector3.one;
            IniciateBuyButtons("AirCraftAddOnsDisplay/AirCraftDisplay/Stripe/");
 

            if (StoreCurrentStatus.CurrentLightningId == 3)
            {
                Stripe = GameObject.Find("Stripe/Button3");
                Stripe.GetComponentInChildren<UISprite>().spriteName = "stripes3_off";
                Stripe.GetComponent<UIImageButton>().normalSprite = "stripes3_off";
                Stripe.GetComponent<UIImageButton>().pressedSprite = "stripes3_off";
                Stripe.GetComponent<UIImageButton>().hoverSprite = "stripes3_off";
                Stripe.GetComponent<UIImageButton>().disabledSprite = "stripes3_off";
                StoreCurrentStatus.PartialLightningId = 3;
                StoreDetails.DisplayFlagAddOnsSubMenu = 3;
                Proto.DisplayThunder(1);
                Equiped_UnEquiped(2);
            }
            else if (StoreCurrentStatus.CurrentLightningId == 2)
            {

                Stripe = GameObject.Find("Stripe/Button2");
                Stripe.GetComponentInChildren<UISprite>().spriteName = "stripes2_off";
                Stripe.GetComponent<UIImageButton>().normalSprite = "stripes2_off";
                Stripe.GetComponent<UIImageButton>().pressedSprite = "stripes2_off";
                Stripe.GetComponent<UIImageButton>().hoverSprite = "stripes2_off";
                Stripe.GetComponent<UIImageButton>().disabledSprite = "stripes2_off";
                StoreCurrentStatus.PartialLightningId = 2;
                StoreDetails.DisplayFlagAddOnsSubMenu = 2;
                Proto.DisplayThunder(1);
                Equiped_UnEquiped(2);
            }
            else if (StoreCurrentStatus.CurrentLightningId == 1)
            {

                Stripe = GameObject.Find("Stripe/Button1");
                Stripe.GetComponentInChildren<UISprite>().spriteName = "stripe1_off";
                Stripe.GetComponent<UIImageButton>().normalSprite = "stripe1_off";
                Stripe.GetComponent<UIImageButton>().pressedSprite = "stripe1_off";
                Stripe.GetComponent<UIImageButton>().hoverSprite = "stripe1_off";
                Stripe.GetComponent<UIImageButton>().disabledSprite = "stripe1_off";
                StoreCurrentStatus.PartialLightningId = 1;
                StoreDetails.DisplayFlagAddOnsSubMenu = 1;
                Proto.DisplayThunder(1);
                Equiped_UnEquiped(2);
            }

            else if (StoreDataControl.StoreDataLightning[0] == 1)
            {
                Stripe = GameObject.Find("Stripe/Button1");
                Stripe.GetComponentInChildren<UISprite>().spriteName = "stripe1_off";
                Stripe.GetComponent<UIImageButton>().normalSprite = "stripe1_off";
                Stripe.GetComponent<UIImageButton>().pressedSprite = "stripe1_off";
                Stripe.GetComponent<UIImageButton>().hoverSprite = "stripe1_off";
                Stripe.GetComponent<UIImageButton>().disabledSprite = "stripe1_off";
                StoreCurrentStatus.PartialLightningId = 1;
                StoreDetails.DisplayFlagAddOnsSubMenu = 1;
                Proto.DisplayThunder(1);

                Equiped_UnEquiped(1);

            }
            else
            {
                Stripe = GameObject.Find("Stripe/Button1");
                Stripe.GetComponentInChildren<UISprite>().spriteName = "stripe1_off";
                Stripe.GetComponent<UIImageButton>().normalSprite = "stripe1_off";
                Stripe.GetComponent<UIImageButton>().pressedSprite = "stripe1_off";
                Stripe.GetComponent<UIImageButton>().hoverSprite = "stripe1_off";
                Stripe.GetComponent<UIImageButton>().disabledSprite = "stripe1_off";
                StoreCurrentStatus.PartialLightningId = 1;
                StoreDetails.DisplayFlagAddOnsSubMenu = 1;


                Equiped_UnEquiped(0);
            }
            // Runs for every path, so the DisplayThunder(1) calls inside the branches above are
            // repeated here.
            Proto.DisplayThunder(1);
            // As with stars, this comes before the StoreDataAllStripes block that sets the buy-all
            // button's active state.
            SetBuyAllButton(4);
            if (StoreDataControl.StoreDataAllStripes == 1)
            {
                AirBuyAllButton.SetActive(false);
                AirBuyButton.transform.localPosition = new Vector3(-220f, AirBuyButton.transform.localPosition.y, AirBuyButton.transform.localPosition.z);


            }
            else
            {
                AirBuyAllButton.SetActive(true);
                AirBuyButton.transform.localPosition = new Vector3(-320f, AirBuyButton.transform.localPosition.y, AirBuyButton.transform.localPosition.z);


            }
            // Category 4 reads stripe ownership from StoreDataLightning indices 0 to 2.
            SetByeStatus(4);
            RefStripesButton.GetComponent<UIButton>().UpdateColor(false, true);
            RefStripesButton.GetComponent<BoxCollider>().enabled = false;
        }
    }

    /// <summary>
    /// Opens the lightning category. Lightning ids 4 to 6 in CurrentLightningId map to Button1 to
    /// Button3 and DisplayFlagAddOnsSubMenu 1 to 3 by subtracting 3. For example, id 5 selects
    /// Button2 with submenu 2 and keeps PartialLightningId 5. With nothing equipped, Button1 is
    /// preselected with PartialLightningId 4 and buy state 1 or 0, depending on
    /// StoreDataLightning[3].
    /// </summary>
    public void LightningButtonFunction()
    {
        if (!GameObject.Find("AirCraftDisplay/Lightning"))
        {

            StoreDetails.DisplayFlagAddOns = 5;
            Proto.DisplayJet(1);
            ResetAddOns();

            GameObject Lightning = Instantiate(Resources.Load("Lightning")) as GameObject;
            Lightning.transform.parent = GameObject.Find("AirCraftDisplay").transform;
            Lightning.transform.name = "Lightning";
            Lightning.transform.localScale = Vector3.one;
            IniciateBuyButtons("AirCraftAddOnsDisplay/AirCraftDisplay/Lightning/");

            if (StoreCurrentStatus.CurrentLightningId == 6)
            {
                Lightning = GameObject.Find("Lightning/Button3");
                Lightning.GetComponentInChildren<UISprite>().spriteName = "lightning3_off";
                Lightning.GetComponent<UIImageButton>().normalSprite = "lightning3_off";
                Lightning.GetComponent<UIImageButton>().pressedSprite = "lightning3_off";
                Lightning.GetComponent<UIImageButton>().hoverSprite = "lightning3_off";
                Lightning.GetComponent<UIImageButton>().disabledSprite = "lightning3_off";
                StoreCurrentStatus.PartialLightningId = 6;
                StoreDetails.DisplayFlagAddOnsSubMenu = 3;
                Proto.DisplayThunder(1);
                Equiped_UnEquiped(2);

            }
            else if (StoreCurrentStatus.CurrentLightningId == 5)
            {
                Lightning = GameObject.Find("Lightning/Button2");
                Lightning.GetComponentInChildren<UISprite>().spriteName = "lightning2_off";
                Lightning.GetComponent<UIImageButton>().normalSprite = "lightning2_off";
                Lightning.GetComponent<UIImageButton>().pressedSprite = "lightning2_off";
                Lightning.GetComponent<UIImageButton>().hoverSprite = "lightning2_off";
                Lightning.GetComponent<UIImageButton>().disabledSprite = "lightning2_off";
                StoreCurrentStatus.PartialLightningId = 5;
                StoreDetails.DisplayFlagAddOnsSubMenu = 2;
                Proto.DisplayThunder(1);
                Equiped_UnEquiped(2);

            }
            else if (StoreCurrentStatus.CurrentLightningId == 4)
            {
                Lightning = GameObject.Find("Lightning/Button1");
                Lightning.GetComponentInChildren<UISprite>().spriteName = "lightning1_off";
                Lightning.GetComponent<UIImageButton>().normalSprite = "lightning1_off";
                Lightning.GetComponent<UIImageButton>().pressedSprite = "lightning1_off";
                Lightning.GetComponent<UIImageButton>().hoverSprite = "lightning1_off";
                Lightning.GetComponent<UIImageButton>().disabledSprite = "lightning1_off";
                StoreCurrentStatus.PartialLightningId = 4;
                StoreDetails.DisplayFlagAddOnsSubMenu = 1;
                Proto.DisplayThunder(1);
                Equiped_UnEquiped(2);

            }
            else if (StoreDataControl.StoreDataLightning[3] == 1)
            {

                Lightning = GameObject.Find("Lightning/Button1");
                Lightning.GetComponentInChildren<UISprite>().spriteName = "lightning1_off";
                Lightning.GetComponent<UIImageButton>().normalSprite = "lightning1_off";
                Lightning.GetComponent<UIImageButton>().pressedSprite = "lightning1_off";
                Lightning.GetComponent<UIImageButton>().hoverSprite = "lightning1_off";
                Lightning.GetComponent<UIImageButton>().disabledSprite = "lightning1_off";
                StoreCurrentStatus.PartialLightningId = 4;
                StoreDetails.DisplayFlagAddOnsSubMenu = 1;
                Proto.DisplayThunder(1);
                Equiped_UnEquiped(1);

            }
            else
            {
                Lightning = GameObject.Find("Lightning/Button1");
                Lightning.GetComponentInChildren<UISprite>().spriteName = "lightning1_off";
                Lightning.GetComponent<UIImageButton>().normalSprite = "lightning1_off";
                Lightning.GetComponent<UIImageButton>().pressedSprite = "lightning1_off";
                Lightning.GetComponent<UIImageButton>().hoverSprite = "lightning1_off";
                Lightning.GetComponent<UIImageButton>().disabledSprite = "lightning1_off";
                StoreCurrentStatus.PartialLightningId = 4;
                StoreDetails.DisplayFlagAddOnsSubMenu = 1;
                

                Equiped_UnEquiped(0);
                

            }
            // The panels are set here, after the slot branches, whereas the other openers set them
            // before instantiating.
            PrototypePanel.SetActive(true);
            AirCraftPanel.SetActive(true);
            JetColorPanel.SetActive(false);
            Proto.DisplayThunder(1);
            
            // Places the buy button at -220 alone when all lightning items are owned, or at -320
            // beside a visible buy-all button.
            if (StoreDataControl.StoreDataAllThunders == 1)
            {
                AirBuyAllButton.SetActive(false);
                AirBuyButton.transform.localPosition = new Vector3(-220f, AirBuyButton.transform.localPosition.y, AirBuyButton.transform.localPosition.z);


            }
            else
            {
                AirBuyAllButton.SetActive(true);
                AirBuyButton.transform.localPosition = new Vector3(-320f, AirBuyButton.transform.localPosition.y, AirBuyButton.transform.localPosition.z);


            }
            // Category 5 reads lightning ownership from StoreDataLightning indices 3 to 5.
            SetByeStatus(5);
            RefLightningButton.GetComponent<UIButton>().UpdateColor(false, true);
            RefLightningButton.GetComponent<BoxCollider>().enabled = false;
            // Called last, after the buy-all button's active state is set above, so its label is
            // refreshed whenever the button is visible.
            SetBuyAllButton(5);
        }

    }
}
