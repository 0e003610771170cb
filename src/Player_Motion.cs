/*
 * Moves the player in a tap-to-climb side runner: holding a tap raises and tilts it, and letting
 * go makes it sink. Update also runs each mode's clock, the death slide, the two-phase world
 * transition and the post-revive grace window. Behaviour branches on homeScreenScript.Mode. Mode 1
 * counts time and playerLife and raises Speed every 25 s. The other modes count classicLife and,
 * after 20 s of play, start a transition that ends in ChangeLevel swapping the gameplay UI prefab
 * for the next world. OnTriggerEnter and floor falls take lives; at zero the code opens the revive
 * panel through QuickRepair or ends the run through Fire. The static int count links these paths
 * (0 revive available, 1 revive spent, 2 dying), and Time.timeScale serves as the play/pause
 * switch throughout.
 */
using System;
using UnityEngine;
using System.Collections.Generic;


/// <summary>
/// Every public scene reference below must be assigned in the Inspector (the panels, pauseBtn,
/// handlers, playerCol, finalSmoke, _hitSource, timer), and a Player_Anim must exist in the scene.
/// Awake, OnEnable, Update and the hit handler use them directly.
/// </summary>
public class Player_Motion : MonoBehaviour
{

    /// <summary>
    /// While pausePanel, QuickRevive or gameOverPanel is active in the hierarchy, Update skips all
    /// movement, timing and transition logic. Showing any of them therefore acts as a pause
    /// alongside Time.timeScale.
    /// </summary>
    public GameObject gameOverPanel, pauseBtn, pausePanel, QuickRevive;
    private GameObject _iceLevel;
    /// <summary>
    /// Set to true each time mode 1 steps up Speed; nothing in this class sets it back to false.
    /// </summary>
    public static bool speedInc;
    /// <summary>
    /// Lives for mode 1 only. OnTriggerEnter decrements it on damaging hits, and a revive sets it
    /// to 1.
    /// </summary>
    private int playerLife = 3;
    /// <summary>
    /// Run phase shared by every instance: 0 while the revive can still be offered, 1 once it has
    /// been used, 2 after Fire, which makes Update play the death slide. OnEnable puts 1 or 2 back
    /// to 0 when a fresh run starts, and so does the end of the slide.
    /// </summary>
    static int count;
    public AlphaHandler handlers;
    /// <summary>
    /// Off-state life sprites, found in Start only to hide them at the beginning of a run; later
    /// updates look the sprites up by name instead.
    /// </summary>
    GameObject[] lifeoff = new GameObject[3];
    private GameObject _fog;
    public AudioSource _hitSource;
    /// <summary>
    /// Elapsed play time for mode 1, mode 0 and the remaining mode, in that order. When all three
    /// are 0, OnEnable and OnApplicationPause treat no run as under way.
    /// </summary>
    public static float time = 0, timeClassic = 0, timeChallenge = 0;
    /// <summary>
    /// World the next ChangeLevel call loads. Values 2 to 7 step through six gameplay UI prefabs;
    /// any other value loads the mountain UI and sets it back to 2. Being static, it keeps its
    /// value when this component is recreated.
    /// </summary>
    public static int level = 2;
    /// <summary>
    /// Lives for modes 0 and 2. ChangeLevel also reads it so the next world's UI shows the same
    /// lives as lost.
    /// </summary>
    public static int classicLife = 3;
    private float delay = 0.0f;
    /// <summary>
    /// startGame gates movement and the mode clocks; stop is cleared in Start and resetAfterHit;
    /// atop is set when the player reaches the ceiling.
    /// </summary>
    public static bool startGame, stop, atop;
    private bool vineCollide = false;
    public UILabel timer;
    public BoxCollider playerCol;
    Player_Anim pl;
    private string a;
    public GUIText _guitext;
    /// <summary>
    /// gameTimer counts toward the next speed step (mode 1) or the next transition (other modes).
    /// transitionTimer and transitionTimer1 time the two transition phases, and enableTimer times
    /// the post-revive grace window.
    /// </summary>
    float gameTimer = 0.0f, transitionTimer = 0.0f, transitionTimer1 = 0.0f, enableTimer = 0.0f;
    bool once = true;
    public float Speed;
    /// <summary>
    /// Raised by 1 each time ChangeLevel wraps back to the mountain world; Awake copies it into
    /// multiplier, replacing the 0.2 default.
    /// </summary>
    public static float transVal;
    /// <summary>
    /// Durations in seconds: delay1 (25) between mode 1 speed steps, delay2 (20) of play before a
    /// transition in the other modes, delay3 and delay4 (3.5 each) for the two transition phases,
    /// delay6 (2) for the grace window. delay3 is also the point at which the boost ride's timerX
    /// wraps back to 0.
    /// </summary>
    float delay1 = 25.0F, delay2 = 20.0F, delay3 = 3.5f, delay4 = 3.5f, delay6 = 2.0f;
    /// <summary>
    /// Grows by 0.01 every frame of transition phase one and returns to 2.2 when phase two ends. At
    /// 60 fps the 3.5 s phase is about 210 frames, so it peaks near 2.2 + 210 × 0.01 = 4.3.
    /// </summary>
    public float SpeedClassic = 2.2f;
    public bool transition;
    public static bool classicStartGame;
    public static bool afterTransition;
    PowerSelect ps;
    /// <summary>
    /// Count of completed passes through all worlds, raised by ChangeLevel when it wraps;
    /// resetTimer uses it to shift its random time window.
    /// </summary>
    public static int waveIndex;
    public float multiplier = 0.2f;
    public static int speedLevelIndex;
    StorePrototype sp;
    GUIStyle style = new GUIStyle();
    Vector3 viewPos;
    GameObject levelTrans;
    GameObject fog, fog1;
    Vector3 levelTransPos;
    /// <summary>
    /// fogMode and fogMode1 guard LevelFog and LevelFog1, so each spawning body runs only while its
    /// guard is 1; each method sets its guard to 2 once it has spawned.
    /// </summary>
    int fogMode = 1, fogMode1 = 1, counter = 5;
    int afterTransitionCount;
    float normalTimer = 0;
    private GameObject boostEffect, boostEffect1;
    private bool fallEffect;
    /// <summary>
    /// Filled in Start with four factors: 1, 1.2, 1.4 and 1.6.
    /// </summary>
    public List<float> layerSpeed = new List<float>();
    float delay7 = 2.0f;
    public AudioClip aud;
    public GameObject finalSmoke;
    private float messTimer;
    /// <summary>
    /// Set when ChangeLevel completes a full pass through the worlds. Update then shows the speed
    /// message for delay7 (2 s) and clears the flag.
    /// </summary>
    private static bool RoundCleared;
    /// <summary>
    /// gameOverDelay (2.1 s) is how long the death slide runs before the game-over panel appears.
    /// timerX and innerTimer time the turbo and camera shake that run while a transition boost
    /// effect exists.
    /// </summary>
    float gameOverDelay = 2.1f, timerX = 0, innerTimer = 0.0f;
    float gameOverTimer = 0;
    /// <summary>
    /// Start position of the death slide in local coordinates. Update moves it 2.5 right and 2 down
    /// each frame, so after about 126 frames (2.1 s at 60 fps) it ends near (-170, -202).
    /// </summary>
    float slideY = 50f, slideX = -485f;
    float elevationAngle;
    float depressionAngle;
    PowerUpControl puc;
    /// <summary>
    /// Cleared by Awake, and by Update when the grace window closes.
    /// </summary>
    public static bool ReviveGrace;
    /// <summary>
    /// True while the death slide runs, which blocks the start taps in every mode. OnEnable clears
    /// it only for a fresh run.
    /// </summary>
    private static bool gameOver;
    /// <summary>
    /// Set by LevelFog and LevelFog1 when a shield power-up is active as a transition begins; not
    /// cleared in this class.
    /// </summary>
    public static bool remainingShield;
    QuickRepairScript qrs;

    void Awake()
    {
        // The game stays frozen until the first tap in Update sets startGame and restores
        // timeScale 1. Update still runs at timeScale 0, so that tap is read.
        Time.timeScale = 0;
        Player_Motion.time = 0;
        // The per-frame death slide and SpeedClassic steps are sized against this rate.
        Application.targetFrameRate = 60;
        transform.eulerAngles = new Vector3(0, 0, 0);
        transform.eulerAngles = new Vector3(0, 0, 0);
        pauseBtn.SetActive(false);
        multiplier = transVal;
        // Found here rather than in Start because OnEnable runs before Start and already uses pl's
        // material.
        pl = FindObjectOfType(typeof(Player_Anim)) as Player_Anim;
        ReviveGrace = false;
    }

    void OnGUI()
    {
    }
    void OnApplicationPause()
    {
        // Opens the pause panel only when no revive or game-over panel is up and at least one mode
        // clock is non-zero, so a run that has not started is left as it is.
        if (!QuickRevive.activeInHierarchy && !gameOverPanel.activeInHierarchy)
        {
            if (Player_Motion.time != 0 || Player_Motion.timeClassic != 0 || Player_Motion.timeChallenge != 0)
            {
                pausePanel.SetActive(true);
                Time.timeScale = 0;
            }
        }
    }
    void Start()
    {
      // Keeps the player's current viewport y and depth but pins x to 0.15, 15% in from the left
      // edge. viewPos is reused to put the player back at this spot after a revive and throughout
      // both transition phases.
      viewPos =  GameObject.Find("Camera").camera.WorldToViewportPoint(transform.position);
        viewPos = new Vector3(0.15f, viewPos.y, viewPos.z);
        transform.position = GameObject.Find("Camera").camera.ViewportToWorldPoint(viewPos);
        // NewTrs is the transition fog that LevelFog spawns and Update later destroys by the name
        // NewTrs(Clone). TurboBoost1 is the boost effect attached to the player in both transition
        // phases.
        levelTrans = Resources.Load("NewTrs") as GameObject;
        boostEffect = Resources.Load("TurboBoost1") as GameObject;
        finalSmoke.SetActive(false);
        puc = FindObjectOfType(typeof(PowerUpControl)) as PowerUpControl;
        qrs = FindObjectOfType(typeof(QuickRepairScript)) as QuickRepairScript;
        transform.eulerAngles = new Vector3(0, 0, 0); 
        stop = false;
        atop = false;
        playerCol.isTrigger = false;
        pauseBtn.SetActive(false);
        ps = FindObjectOfType(typeof(PowerSelect)) as PowerSelect;
        // _iceLevel is the first world ChangeLevel loads, since level starts at 2.
        _iceLevel = Resources.Load("IceGamePlayUI") as GameObject;
        _fog = Resources.Load("FogModeUI") as GameObject;
        layerSpeed.Add(1);
        layerSpeed.Add(1.2f);
        layerSpeed.Add(1.4f);
        layerSpeed.Add(1.6f);
        // Each life slot has an on and an off sprite under life1 to life3; a run starts with every
        // off sprite hidden.
        lifeoff[0] = GameObject.Find("life1/life1off");
        lifeoff[1] = GameObject.Find("life2/life2off");
        lifeoff[2] = GameObject.Find("life3/life3off");
        lifeoff[0].GetComponent<UISprite>().enabled = false;
        lifeoff[1].GetComponent<UISprite>().enabled = false;
        lifeoff[2].GetComponent<UISprite>().enabled = false;
    }

    void OnEnable()
    {
        // Runs on every activation of the player object, including after the game-over branch of
        // Update has deactivated it.
        QuickRepairScript.QuickStore = false;
        transform.eulerAngles = new Vector3(0, 0, 0);
        pauseBtn.SetActive(false);
        // Restores full opacity while keeping the start RGB, undoing any alpha change left on the
        // material.
        pl.mat.SetColor("_Color", new Color(pl.startColor.r, pl.startColor.g, pl.startColor.b, 1));
        // All three clocks at zero marks a fresh run. Only then are the revive state, the shield
        // and boost protection flags, the collider and gameOver reset.
        if (Player_Motion.time == 0 && Player_Motion.timeClassic == 0 && Player_Motion.timeChallenge == 0)
        {
            // Setting count back to 0 lets the revive be offered again in the new run.
            if (count == 2 || count == 1)
            {
                count = 0;
            }
            PowerUpControl.protectedState3 = false; PowerUpControl.protectedState5 = false; PowerUpControl.protectedBoost1 = false; PowerUpControl.protectedBoost2 = false;
            EnableCol();
            gameOver = false;
        }
        Debug.Log("yes its active all the time");
    }

    /// <summary>
    /// Update writes the rounded clock into timer every frame of play and hides or shows it during
    /// transitions, so it must refer to a live label before a run starts.
    /// </summary>
    public void getTimerLabel(UILabel label)
    {
         timer = label;
    }
    void Update()
    {
        // All gameplay below runs only while none of the three panels is open. The boost ride
        // block and the Escape key sit outside this gate.
        if (!pausePanel.activeInHierarchy && !QuickRevive.activeInHierarchy && !gameOverPanel.activeInHierarchy)
        {
            if (startGame == true)
            {
                pauseBtn.SetActive(true);
                // Holding moves the player up at 1.1 units per second with a 15 degree nose-up
                // tilt; releasing sinks it at the same rate with a -10 degree tilt.
                if (Input.GetMouseButtonDown(0) || Input.GetMouseButton(0))
                {
                    if (this.gameObject.transform.position.y < Screen.height)
                    {
                        transform.Translate(Vector3.up * Time.deltaTime * 1.1f);
                        transform.eulerAngles = new Vector3(0, 0, 15);
                    }
                }
                else
                {
                    transform.Translate(Vector3.down * Time.deltaTime * 1.1f);
                    transform.eulerAngles = new Vector3(0, 0, -10);
                }
                // Falling below local y -340 hits the floor. With any shield or boost protection
                // the player is held one unit above it at -339, so the check does not fire again
                // next frame. Without protection the fall costs every life at once.
                if (transform.localPosition.y < -340)
                {
                    if (PowerUpControl.protectedState3 || PowerUpControl.protectedState5 || PowerUpControl.protectedBoost1 || PowerUpControl.protectedBoost2)
                    {
                        transform.localPosition = new Vector3(transform.localPosition.x, -339, -100);
                        transform.eulerAngles = new Vector3(0, 0, 0);
                    }
                    else
                    {
                        GameObject.Find("life3/life3on").GetComponent<UISprite>().enabled = false;
                        GameObject.Find("life3/life3off").GetComponent<UISprite>().enabled = true;
                        GameObject.Find("life2/life2on").GetComponent<UISprite>().enabled = false;
                        GameObject.Find("life2/life2off").GetComponent<UISprite>().enabled = true;
                        GameObject.Find("life1/life1off").GetComponent<UISprite>().enabled = true;
                        GameObject.Find("life1/life1on").GetComponent<UISprite>().enabled = false;
                        Player_Motion.classicStartGame = false;
                        var pb = GameObject.Find("pauseBtn");
                        Destroy(GameObject.Find("Particle"));
                        // The collider stays off so no further hits land while the revive panel or
                        // the dying sequence is running.
                        DisableCol();
                        // The revive is offered only while count is 0. Once it has been used
                        // (count 1) the run ends through Fire, as a last hit does.
                        if (count == 0)
                        {
                            // QuickRepair opens the revive panel and sets timeScale 0, and from
                            // the next frame the panel gate stops this block. If the panel is
                            // later closed with QuickReviveUsed set, the count == 0 block further
                            // down resumes the run.
                            QuickRepair();
                            if (QuickRepairScript.QuickReviveUsed)
                            {
                                QuickRevive.SetActive(false);
                                Destroy(GameObject.Find("Particle"));
                                transform.eulerAngles = new Vector3(0, 0, 0);

                                // A revive resumes with a single life, stored in classicLife for
                                // modes 0 and 2 and in playerLife for mode 1.
                                if (homeScreenScript.Mode != 1)
                                {
                                    Player_Motion.classicLife = 1;
                                }
                                else
                                {
                                    playerLife = 1;
                                }
                                GameObject.Find("startLabel").GetComponent<UILabel>().text = "Touch to Play";
                                GameObject.Find("Player").transform.position = GameObject.Find("Camera").camera.ViewportToWorldPoint(viewPos);
                                // Whatever this tap check sets, the block ends with count 1 and
                                // timeScale 0. Play resumes when a later tap reaches the mode
                                // handling below and sets timeScale back to 1.
                                if (Input.GetMouseButtonDown(0))
                                {
                                    GameObject.Find("startLabel").GetComponent<UILabel>().text = "";
                                    if (homeScreenScript.Mode == 0)
                                    {
                                        Player_Motion.classicStartGame = true;
                                    }
                                    else
                                    {
                                        Player_Motion.startGame = true;
                                    }
                                    Time.timeScale = 1;
                                }
                                count = 1;
                                QuickRepairScript.QuickReviveUsed = false;
                                Time.timeScale = 0;
                            }
                        }
                        else if (count == 1)
                        {
                            Fire();
                        }
                    }
                }

                // Above local y 300 the player is pinned at 299 and levelled, and atop records
                // that the ceiling was reached.
                if (transform.localPosition.y > 300)
                {
                    transform.Translate(Vector3.down * 0.2f);
                    transform.eulerAngles = new Vector3(0, 0, 0);
                    transform.localPosition = new Vector3(transform.localPosition.x, 299, -100);
                    atop = true;
                }
            }
            else
            {
                // Before a run starts, the first tap starts it, unless the death slide is running
                // and gameOver blocks it.
                if (Input.GetMouseButtonDown(0) && !gameOver)
                {
             
                    startGame = true;
                    Time.timeScale = 1;
                }
            }

            // Mode 1 has no transitions: its clock and speed steps run whenever startGame is set
            // and the slide has not begun.
            if (homeScreenScript.Mode == 1)
            {
                if (startGame == true && !gameOver)
                {
                    Player_Motion.time += Time.deltaTime;
                    // Shown to one decimal, so 12.37 s of play displays as 12.4.
                    timer.text = System.Math.Round(time, 1).ToString();
                    // Every delay1 (25 s), Speed rises by 0.6 and speedLevelIndex by 1; after
                    // three steps Speed is 1.8 above its Inspector value.
                    if (gameTimer <= delay1)
                    {
                        gameTimer += Time.deltaTime;
                    }
                    else
                    {
                        Speed += 0.6f;
                        speedLevelIndex++;
                        speedInc = true;
                        gameTimer = 0;
                    }
                }
                if (Input.GetMouseButtonDown(0) && !gameOver)
                {
                    GameObject.Find("startLabel").GetComponent<UILabel>().text = "";
                    startGame = true;
                    Time.timeScale = 1;
                }
            }
            else if (homeScreenScript.Mode == 0)
            {
                // The mode 0 clock stops during both transition phases, so transitions do not
                // count as play time.
                if (startGame == true && transition == false && afterTransition == false && !gameOver)
                {
                    Player_Motion.timeClassic += Time.deltaTime;
                    timer.text = System.Math.Round(timeClassic, 1).ToString();
                    pauseBtn.SetActive(true);
                    if (gameTimer <= delay2)
                    {
                        gameTimer += Time.deltaTime;
                    }
                    else if (gameTimer > delay2)
                    {
                      // After delay2 (20 s) of counted play, the two-phase transition to the next
                      // world begins.
                      transition = true;
                        afterTransitionCount = 1;
                    }

                }

                // In modes 0 and 2 a tap only raises classicStartGame. The check below turns that
                // into startGame and timeScale 1, and repeats this every frame while
                // classicStartGame stays true.
                if (Input.GetMouseButtonDown(0) && !gameOver)
                {
                    classicStartGame = true;
                }
                if (classicStartGame == true)
                {
                    GameObject.Find("startLabel").GetComponent<UILabel>().text = "";
                    startGame = true;
                    Time.timeScale = 1;
                }
            }
            else
            {
                // The remaining mode uses the same clock and 20 s transition rule as mode 0, but
                // with only one visible life.
                if (startGame == true && transition == false && afterTransition == false && !gameOver)
                {
                    Player_Motion.timeChallenge += Time.deltaTime;
                    timer.text = System.Math.Round(timeChallenge, 1).ToString();
                    pauseBtn.SetActive(true);
                    // Life slots 3 and 2 are forced off every frame, so only slot 1 is ever shown
                    // in this mode.
                    GameObject.Find("life3/life3on").GetComponent<UISprite>().enabled = false;
                    GameObject.Find("life3/life3off").GetComponent<UISprite>().enabled = true;
                    GameObject.Find("life2/life2on").GetComponent<UISprite>().enabled = false;
                    GameObject.Find("life2/life2off").GetComponent<UISprite>().enabled = true;
                    if (gameTimer <= delay2)
                    {
                        gameTimer += Time.deltaTime;
                    }
                    else if (gameTimer > delay2)
                    {
                        transition = true;
                        afterTransitionCount = 1;
                    }
                }

                if (Input.GetMouseButtonDown(0) && !gameOver)
                {
                    classicStartGame = true;
                }
                if (classicStartGame == true)
                {
                    GameObject.Find("startLabel").GetComponent<UILabel>().text = "";
                    startGame = true;
                    Time.timeScale = 1;
                }

                // A single hit takes classicLife from 3 to 2 in OnTriggerEnter. This block treats
                // that as losing the only life: all slots go off and, if the revive is still
                // available, the revive panel opens.
                if (classicLife == 2)
                {
                    Destroy(GameObject.Find("Particle"));
                    GameObject.Find("life3/life3on").GetComponent<UISprite>().enabled = false;
                    GameObject.Find("life3/life3off").GetComponent<UISprite>().enabled = true;
                    GameObject.Find("life2/life2on").GetComponent<UISprite>().enabled = false;
                    GameObject.Find("life2/life2off").GetComponent<UISprite>().enabled = true;
                    GameObject.Find("life1/life1on").GetComponent<UISprite>().enabled = false;
                    GameObject.Find("life1/life1off").GetComponent<UISprite>().enabled = true;
                    if (count == 0)
                    {
                        QuickRepair();
                        if (QuickRepairScript.QuickReviveUsed)
                        {
                            QuickRevive.SetActive(false);
                            Destroy(GameObject.Find("Particle"));
                            transform.eulerAngles = new Vector3(0, 0, 0);

                            if (homeScreenScript.Mode == 2)
                            {
                                Player_Motion.classicLife = 1;
                            }
                            // Slot 1 is switched back on to show the one life the revive restores.
                            GameObject.Find("life1/life1on").GetComponent<UISprite>().enabled = true;
                            GameObject.Find("startLabel").GetComponent<UILabel>().text = "Touch to Play";
                            GameObject.Find("Player").transform.position = GameObject.Find("Camera").camera.ViewportToWorldPoint(viewPos);
                            if (Input.GetMouseButtonDown(0) && !gameOver)
                            {
                                GameObject.Find("startLabel").GetComponent<UILabel>().text = "";
                                if (homeScreenScript.Mode == 2)
                                {
                                    Player_Motion.classicStartGame = true;
                                }
                                Time.timeScale = 1;
                            }
                            count = 1;
                            QuickRepairScript.QuickReviveUsed = false;
                            Time.timeScale = 0;
                        }
                    }
                }
            }
            // Resumes the run after the panel opened by QuickRepair is closed with QuickReviveUsed
            // set while count is still 0. The player is re-centred, count becomes 1 so no second
            // revive is offered, and the flag is cleared. Here only mode 0 writes classicLife;
            // every other mode writes playerLife.
            if (count == 0 && QuickRepairScript.QuickReviveUsed)
            {
                Destroy(GameObject.Find("Particle"));
                transform.eulerAngles = new Vector3(0, 0, 0);

                if (homeScreenScript.Mode == 0)
                {
                    Player_Motion.classicLife = 1;
                }
                else
                {
                    playerLife = 1;
                }
                GameObject.Find("startLabel").GetComponent<UILabel>().text = "Touch to Play";
                GameObject.Find("Player").transform.position = GameObject.Find("Camera").camera.ViewportToWorldPoint(viewPos);
                if (Input.GetMouseButtonDown(0) && !gameOver)
                {
                    GameObject.Find("startLabel").GetComponent<UILabel>().text = "";
                    if (homeScreenScript.Mode == 0)
                    {
                        Player_Motion.classicStartGame = true;
                    }
                    else
                    {
                        Player_Motion.startGame = true;
                    }
                    Time.timeScale = 1;
                }
                count = 1;
                QuickRepairScript.QuickReviveUsed = false;
            }
            // Runs the death slide for gameOverDelay (2.1 s). Fire set timeScale 1, so
            // gameOverTimer can advance. The boost objects, the CameraShaking clone and any turbo
            // speed are cleared, and gameOver blocks the start taps.
            if (count == 2 && gameOverTimer <= gameOverDelay)
            {
                gameOverTimer += Time.deltaTime;
                GameObject.Find("startLabel").GetComponent<UILabel>().text = "";
                Destroy(GameObject.Find("boost3"));
                Destroy(GameObject.Find("boost5"));
                 gameOver = true;
                Destroy(GameObject.Find("CameraShaking(Clone)"));
                if (puc.turboSpeed > 0)
                {
                    puc.turboSpeed = 0;
                }
                slideY -= 2;
                slideX += 2.5f;
                this.gameObject.transform.localPosition = new Vector3(slideX, slideY, transform.localPosition.z);
            }
            else if (gameOverTimer > gameOverDelay)
            {
                gameOverTimer = 0;
                count = 0;
                gameOverPanel.SetActive(true);
                this.gameObject.SetActive(false);
                Time.timeScale = 0;
            }
            // Transition phase one lasts delay3 (3.5 s). LevelFog spawns the fog and boost, and
            // the player is held at viewPos with no collider or timer while SpeedClassic climbs.
            // If classicLife is already 0, Fire ends the run instead.
            if (transition == true)
            {
                if (transitionTimer <= delay3)
                {
                  
                    LevelFog();
                    pauseBtn.SetActive(false);
                    if (classicLife != 0)
                    {
                        playerCol.enabled = false;
                        timer.enabled = false;
                        transitionTimer += Time.deltaTime;
                        SpeedClassic += 0.01f;
                        GameObject.Find("Player").transform.position = GameObject.Find("Camera").camera.ViewportToWorldPoint(viewPos);
                        transform.eulerAngles = new Vector3(0, 0, 0);
                    }
                    else
                    {
                        Fire();
                    }
                }
                else if (transitionTimer > delay3 && classicLife != 0)
                {
                    Destroy(GameObject.Find("level_trs(Clone)"));
                    afterTransition = true;
                    ChangeLevel();
                }
            }
            // Phase two lasts delay4 (3.5 s) in the new world. After it, the collider, timer,
            // pause button and base SpeedClassic (2.2) come back, and both transition timers,
            // fogMode1 and the boost ride's timers reset for the next round.
            if (afterTransition == true)
            {
                if (transitionTimer1 <= delay4)
                {
                    LevelFog1();
                    pauseBtn.SetActive(false);

                    playerCol.enabled = false;
                    timer.enabled = false;
                    transitionTimer1 += Time.deltaTime;
                    GameObject.Find("Player").transform.position = GameObject.Find("Camera").camera.ViewportToWorldPoint(viewPos);
                    transform.eulerAngles = new Vector3(0, 0, 0);
                }
                else if (transitionTimer1 > delay4)
                {
                    // NewTrs(Clone) is the fog instance LevelFog spawned; LevelFog1 also schedules
                    // its destruction after 3.1 s.
                    Destroy(GameObject.Find("NewTrs(Clone)"));
                    Destroy(GameObject.Find("NewTrs(Clone)"));
                    pauseBtn.SetActive(true);
                    timer.enabled = true;
                    SpeedClassic = 2.2f;
                    playerCol.enabled = true;
                    transitionTimer = 0;
                    transitionTimer1 = 0;
                    fogMode1 = 1;
                    timerX = 0;
                    innerTimer = 0;
                    // Both start flags are set, so play continues in the new world without a tap.
                    Player_Motion.startGame = true;
                    Player_Motion.classicStartGame = true;
                    afterTransition = false;
                }
            }

            // ReviveGrace opens a delay6 (2 s) window with no collider. Falling through the floor in
            // that window still ends the run through Fire.
            if (ReviveGrace)
            {
                if (enableTimer <= delay6)
                {
                    enableTimer += Time.deltaTime;
                    DisableCol();
                    if (transform.localPosition.y < -340)
                    {
                        Fire();
                    }
                }
                else
                {
                    EnableCol();
                    ReviveGrace = false;
                }
            }
            // The message is written every frame for delay7 (2 s), and tbControl is held false for
            // that whole time.
            if (RoundCleared)
            {
                if (messTimer <= delay7)
                {
                    messTimer += Time.deltaTime;
                    GameObject.Find("MountainGamePlayUI/Camera/levelLabel").GetComponent<UILabel>().text = "Speed Level Increased";
                    PowerUpControl.tbControl = false;
                }
                else if (messTimer > delay7)
                {
                    GameObject.Find("MountainGamePlayUI/Camera/levelLabel").GetComponent<UILabel>().text = "";
                    Debug.Log("here is don");
                    RoundCleared = false;
                }
            }
        }
        // The boost ride runs while boostEffect1 refers to a live object. Unity compares a
        // destroyed object equal to null, so the ride stops once Destroy(boostEffect1, 3) has
        // taken effect.
        if (boostEffect1 != null)
        {
            if (!pausePanel.activeInHierarchy && !QuickRevive.activeInHierarchy && !gameOverPanel.activeInHierarchy)
            {
                // timerX runs from 0 to 3 s, and turbo 0.05 is written each frame. Once innerTimer
                // passes 2 s, the else below writes 0 straight after, so the speed-up lasts only
                // the first 2 s. Between 3 s and delay3 (3.5 s) nothing changes; after that,
                // timerX wraps to 0 with turbo off.
                if (timerX <= 3)
                {
                    puc.turboSpeed = 0.05f;
                    transform.eulerAngles = new Vector3(0, 0, 0);
                    timerX += Time.deltaTime;
                    if (innerTimer <= 2)
                    {
                        innerTimer += Time.deltaTime;
                        // puc.cameraPresent limits this to one shake. The clone is named
                        // CameraShaking(Clone), the name the death slide destroys, and it removes
                        // itself after its destroyTime of 3.
                        if (!puc.cameraPresent)
                        {
                            if (!pausePanel.activeInHierarchy && !QuickRevive.activeInHierarchy && !gameOverPanel.activeInHierarchy)
                            {
                                GameObject shake = Instantiate(Resources.Load("CameraShaking")) as GameObject;
                                ShakeController shakeController = shake.GetComponent<ShakeController>();
                                shakeController.destroyTime = 3;
                                puc.cameraPresent = true;
                            }
                        }
                    }
                    else
                    {
                        puc.turboSpeed = 0;
                    }
                }
                else if (timerX > delay3)
                {
                    timerX = 0;
                    puc.turboSpeed = 0;
                }
            }
        }
        // Escape toggles the pause panel and timeScale even while the revive or game-over panel is
        // showing, because this check sits outside the panel gate.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            if (!pausePanel.activeInHierarchy)
            {
                pausePanel.SetActive(true);
                Time.timeScale = 0;
            }
            else if (pausePanel.activeInHierarchy)
            {
                pausePanel.SetActive(false);
                Time.timeScale = 1;
            }

        }
    }
    /// <summary>
    /// Phase-one setup. Update calls it every frame of phase one, but it acts only while fogMode is
    /// 1.
    /// </summary>
    void LevelFog()
    {
        if (fogMode == 1)
        {
            // With no lives left it only unfreezes time and removes the shield objects, leaving
            // fogMode at 1; Update's phase one then calls Fire.
            if (classicLife == 0)
            {
                Time.timeScale = 1;
                Destroy(GameObject.Find("Player/shield3"));
                Destroy(GameObject.Find("Player/shield5"));
            }
            else
            {
                Destroy(GameObject.Find("Player/shield3"));
                Destroy(GameObject.Find("Player/shield5"));
                // The fog is placed at a fixed world pose, independent of the player. The boost is
                // parented to the player at local offset (-2.08, 0.1), so it moves with it.
                fog = Instantiate(levelTrans) as GameObject;
                boostEffect1 = Instantiate(boostEffect) as GameObject;
                boostEffect1.name = "boost";
                boostEffect1.transform.parent = this.gameObject.transform;
                boostEffect1.transform.localScale = new Vector3(6.37f, 2.15f, 1f);
                boostEffect1.transform.localPosition = new Vector3(-2.08f, 0.1f, 0);
                boostEffect1.transform.eulerAngles = new Vector3(0, 0, 0);
                fog.transform.position = new Vector3(3f, 0f, -0.29f);
                fog.transform.eulerAngles = new Vector3(1f, 270f, 90f);
                fog.transform.localScale = new Vector3(1, 1, 1);
                // With fogMode at 2, the rest of phase one's calls skip this body.
                fogMode = 2;
                // The shield objects were destroyed above, so remainingShield records that shield
                // 3 was active when the transition began.
                if (PowerUpControl.protectedState3)
                {
                    Player_Motion.remainingShield = true;
                }
            }
        }
    }
    /// <summary>
    /// Phase-two counterpart of LevelFog, also run once per transition through fogMode1. The fog
    /// from phase one and this boost are destroyed after about 3 s, shortly before delay4 ends.
    /// </summary>
    void LevelFog1()
    {
        if (fogMode1 == 1)
        {
            // With no lives left, only time is unfrozen and fogMode1 stays 1.
            if (classicLife == 0)
            {
                Time.timeScale = 1;
            }
            else
            {
                // Unlike LevelFog, either shield power-up sets remainingShield here.
                if (PowerUpControl.protectedState3)
                {
                    Player_Motion.remainingShield = true;
                }
                if (PowerUpControl.protectedState5)
                {
                    Player_Motion.remainingShield = true;
                }
                // boostEffect1 now refers to this new effect, so the boost ride in Update follows
                // it and stops when it is destroyed after 3 s.
                boostEffect1 = Instantiate(boostEffect) as GameObject;
                boostEffect1.name = "boost";
                boostEffect1.transform.parent = this.gameObject.transform;
                boostEffect1.transform.localScale = new Vector3(6.37f, 2.15f, 1f);
                boostEffect1.transform.localPosition = new Vector3(-2.08f, 0.1f, 0);
                boostEffect1.transform.eulerAngles = new Vector3(0, 0, 0);
                Destroy(fog, 3.1f);
                Destroy(boostEffect1, 3);
                fogMode1 = 2;
            }
        }
    }
    /// <summary>
    /// Ends the run. timeScale returns to 1 so the death slide in Update can advance, the death
    /// effect and final smoke start, and the collider goes off. count 2 hands control to the slide,
    /// and clearing both start flags stops the climb and the mode clocks.
    /// </summary>
    public void Fire()
    {
        Time.timeScale = 1;
        pl.StartEffect();
        finalSmoke.SetActive(true);
        DisableCol();
        count = 2;
        startGame = false;
        classicStartGame = false;

    }
    /// <summary>
    /// Undoes a hit's collider shutdown. OnTriggerEnter disables the collider on each damaging hit
    /// and does not turn it back on.
    /// </summary>
    public void resetAfterHit()
    {
        stop = false;
        playerCol.enabled = true;
    }
    /// <summary>
    /// Collider toggles used around deaths, revives and the grace window.
    /// </summary>
    public void DisableCol()
    {
        playerCol.enabled = false;
    }
    public void EnableCol()
    {
        playerCol.enabled = true;
    }

    /// <summary>
    /// Only unprotected contacts count. While any shield or boost flag is set, every trigger is
    /// ignored, including the removal of vines and enemies.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        if (!PowerUpControl.protectedState3 && !PowerUpControl.protectedState5 && !PowerUpControl.protectedBoost1 && !PowerUpControl.protectedBoost2)
        {
            // Contact with anything but Snowman, Boost3 or Boost5 plays the hit sound, whether or
            // not it costs a life.
            if (other.gameObject.name != "Snowman" && other.gameObject.name != "Boost3" && other.gameObject.name != "Boost5")
            {
                _hitSource.Play();
            }
            if (other.gameObject.name == "Vine")
            {
                // Removing the sibling Monkey's FixedJoint and CapsuleCollider frees it from the
                // vine before the vine itself is destroyed.
                Destroy(other.gameObject.transform.parent.FindChild("Monkey").GetComponent<FixedJoint>());
                Destroy(other.gameObject.transform.parent.FindChild("Monkey").GetComponent<CapsuleCollider>());
                Destroy(other.gameObject);
            }
            else if (other.gameObject.name == "Snowman_head")
            {
                // A Rigidbody is added on contact so the head can be knocked away with a rightward
                // force of 300.
                other.gameObject.AddComponent("Rigidbody");
                other.gameObject.rigidbody.AddForce(Vector3.right * 300);
            }

            // These enemies are removed on contact; EnemyCloud also costs a life in the check
            // below.
            if (other.gameObject.name == "EnemyCloud" || other.gameObject.name == "Seagull" || other.gameObject.name == "Bee" || other.gameObject.name == "hawk")
            {
                Destroy(other.gameObject);
            }
            // Damaging contacts switch the collider off at once, so a single obstacle cannot hit
            // twice while it still overlaps the player.
            if (other.gameObject.tag == "obstacle" || other.gameObject.name == "EnemyCloud" || other.gameObject.name == "Cactus" || other.gameObject.name == "Cactus1")
            {
                playerCol.enabled = false;
                pl.StartEffect();
                if (homeScreenScript.Mode == 1)
                {
                    // The slot turned off is the life just lost, playerLife + 1: going from 3 to 2
                    // turns life3 off, and from 2 to 1 turns life2 off.
                    playerLife--;
                    if (playerLife < 3 && playerLife > 0)
                    {
                        GameObject lb = GameObject.Find("life" + (playerLife + 1) + "/life" + (playerLife + 1) + "on");
                        lb.GetComponent<UISprite>().enabled = false;

                        GameObject lb2 = GameObject.Find("life" + (playerLife + 1) + "/life" + (playerLife + 1) + "off");
                        lb2.GetComponent<UISprite>().enabled = true;
                    }
                    // At 0 lives life1 goes off. The run then ends if count is 1 (revive spent) or
                    // opens the revive panel if count is 0; with count 2 neither happens.
                    if (playerLife == 0)
                    { 
                        GameObject lb1 = GameObject.Find("life" + (playerLife + 1) + "/life" + (playerLife + 1) + "on");
                        lb1.GetComponent<UISprite>().enabled = false;

                        GameObject lb11 = GameObject.Find("life" + (playerLife + 1) + "/life" + (playerLife + 1) + "off");
                        lb11.GetComponent<UISprite>().enabled = true;
                        var pb = GameObject.Find("pauseBtn");
                        Destroy(GameObject.Find("Particle"));
                        if (count == 1)
                        {
                            Fire();
                        }
                        if (count == 0)
                        {
                            QuickRepair();
                        }
                    }
                }
                else if (homeScreenScript.Mode == 0)
                {
                    // Mode 0 follows the same rule with classicLife, which ChangeLevel also reads
                    // to set the next world's life sprites.
                    classicLife--;
                    if (classicLife < 3 && classicLife > 0)
                    {
                        GameObject lb = GameObject.Find("life" + (classicLife + 1) + "/life" + (classicLife + 1) + "on");
                        lb.GetComponent<UISprite>().enabled = false;

                        GameObject lb2 = GameObject.Find("life" + (classicLife + 1) + "/life" + (classicLife + 1) + "off");
                        lb2.GetComponent<UISprite>().enabled = true;
                    }
                    if (classicLife == 0)
                    {
                        GameObject lb1 = GameObject.Find("life" + (classicLife + 1) + "/life" + (classicLife + 1) + "on");
                        lb1.GetComponent<UISprite>().enabled = false;

                        GameObject lb11 = GameObject.Find("life" + (classicLife + 1) + "/life" + (classicLife + 1) + "off");
                        lb11.GetComponent<UISprite>().enabled = true;
                        var pb2 = GameObject.Find("pauseBtn");
                        Destroy(GameObject.Find("Particle"));
                        if (count == 1)
                        {
                            Fire();
                        }
                        if (count == 0)
                        {
                            QuickRepair();
                        }
                    }
                }
                else
                {
                    // In the remaining mode the first hit takes classicLife from 3 to 2, which
                    // Update's classicLife == 2 check treats as losing the only life. Reaching 0
                    // here happens after a revive has set it to 1.
                    classicLife--;
                    if (classicLife < 3 && classicLife > 0)
                    {
                        GameObject lb = GameObject.Find("life" + (classicLife + 1) + "/life" + (classicLife + 1) + "on");
                        lb.GetComponent<UISprite>().enabled = false;

                        GameObject lb2 = GameObject.Find("life" + (classicLife + 1) + "/life" + (classicLife + 1) + "off");
                        lb2.GetComponent<UISprite>().enabled = true;
                    }
                    if (classicLife == 0)
                    {
                        // Only the off sprite is enabled here, and the pause button is hidden.
                        // GameObject.Find returns only active objects, so the button must still be
                        // active to be found.
                        Player_Motion.classicStartGame = false;
                        GameObject lb1 = GameObject.Find("life" + (classicLife + 1) + "/life" + (classicLife + 1) + "off");
                        lb1.GetComponent<UISprite>().enabled = true;
                        var pb2 = GameObject.Find("pauseBtn");
                        pb2.SetActive(false);
                        if (count == 1)
                        {
                            Fire();
                        }
                        if (count == 0)
                        {
                            QuickRepair();
                        }
                    }
                }
                // Every damaging contact, in any mode, ends with the handlers' alpha effect.
                StartAlphaEffect();
            }
        }
    }
    /// <summary>
    /// Opens the revive offer. The active QuickRevive panel stops Update's gameplay block, the
    /// handlers are suspended, and time stays frozen until the panel is dealt with.
    /// </summary>
    void QuickRepair()
    {
        QuickRevive.SetActive(true);
        handlers.Suspend();
        Time.timeScale = 0;
    }

    /// <summary>
    /// Restarts play without a tap; ChangeLevel uses it when wrapping back to the mountain world.
    /// </summary>
    void StatusUpdate()
    {
        startGame = true;
        Time.timeScale = 1;
    }

    void StartAlphaEffect()
    {
        handlers.StartEffect();
    }

    /// <summary>
    /// Swaps the current world's gameplay UI for the next one according to level: 2 ice, 3 ocean, 4
    /// volcano, 5 the GamePlayUI prefab, 6 jungle, 7 space, and any other value the mountain world.
    /// Each branch destroys the previous UI by name, instantiates the next prefab, sets
    /// LevelSelect_Script.levelNum to the value level had on entry (1 for the mountain), and
    /// advances level.
    /// </summary>
    void ChangeLevel()
    {
        afterTransition = true;
        if (level == 2)
        {
            Destroy(GameObject.Find("MountainGamePlayUI"));
            LevelSelect_Script.levelNum = 2;

            var ig = Instantiate(_iceLevel) as GameObject;
            // Renaming drops the (Clone) suffix Instantiate adds, so the next call's
            // GameObject.Find by the plain name can destroy it.
            ig.transform.name = "IceGamePlayUI";
            // The start prompt is blanked because play continues through the transition without a
            // new tap.
            ig.transform.FindChild("Camera/startLabel").GetComponent<UILabel>().text = "";
            // Lives already lost show as off in the new world: classicLife 2 turns off slot 3, and
            // classicLife 1 turns off slots 3 and 2.
            if (Player_Motion.classicLife == 2)
            {
                ig.transform.FindChild("GameObject/life3/life3on").GetComponent<UISprite>().enabled = false;
                ig.transform.FindChild("GameObject/life3/life3off").GetComponent<UISprite>().enabled = true; ;
            }
            else if (Player_Motion.classicLife == 1)
            {
                ig.transform.FindChild("GameObject/life3/life3on").GetComponent<UISprite>().enabled = false;
                ig.transform.FindChild("GameObject/life3/life3off").GetComponent<UISprite>().enabled = true;
                ig.transform.FindChild("GameObject/life2/life2on").GetComponent<UISprite>().enabled = false;
                ig.transform.FindChild("GameObject/life2/life2off").GetComponent<UISprite>().enabled = true;
            }
            level += 1;
        }
        else if (level == 3)
        {
            LevelSelect_Script.levelNum = 3;
            Destroy(GameObject.Find("parent"));
            Destroy(GameObject.Find("IceGamePlayUI"));
            var ig = Instantiate(Resources.Load("OceanGamePlayUI") as GameObject) as GameObject;
            ig.transform.name = "OceanGamePlayUI";
            ig.transform.FindChild("Camera/startLabel").GetComponent<UILabel>().text = "";
            if (Player_Motion.classicLife == 2)
            {
                ig.transform.FindChild("GameObject/life3/life3on").GetComponent<UISprite>().enabled = false;
                ig.transform.FindChild("GameObject/life3/life3off").GetComponent<UISprite>().enabled = true; ;
            }
            else if (Player_Motion.classicLife == 1)
            {
                ig.transform.FindChild("GameObject/life3/life3on").GetComponent<UISprite>().enabled = false;
                ig.transform.FindChild("GameObject/life3/life3off").GetComponent<UISprite>().enabled = true;
                ig.transform.FindChild("GameObject/life2/life2on").GetComponent<UISprite>().enabled = false;
                ig.transform.FindChild("GameObject/life2/life2off").GetComponent<UISprite>().enabled = true;
            }
            level += 1;
        }
        else if (level == 4)
        {
            LevelSelect_Script.levelNum = 4;
            Destroy(GameObject.Find("OceanGamePlayUI"));
            var ig = Instantiate(Resources.Load("VolcanoGamePlayUI") as GameObject) as GameObject;
            ig.transform.name = "VolcanoGamePlayUI";
            ig.transform.FindChild("Camera/startLabel").GetComponent<UILabel>().text = "";
            if (Player_Motion.classicLife == 2)
            {
                ig.transform.FindChild("GameObject/life3/life3on").GetComponent<UISprite>().enabled = false;
                ig.transform.FindChild("GameObject/life3/life3off").GetComponent<UISprite>().enabled = true; ;
            }
            else if (Player_Motion.classicLife == 1)
            {
                ig.transform.FindChild("GameObject/life3/life3on").GetComponent<UISprite>().enabled = false;
                ig.transform.FindChild("GameObject/life3/life3off").GetComponent<UISprite>().enabled = true;
                ig.transform.FindChild("GameObject/life2/life2on").GetComponent<UISprite>().enabled = false;
                ig.transform.FindChild("GameObject/life2/life2off").GetComponent<UISprite>().enabled = true;
            }
            level += 1;
        }

        else if (level == 5)
        {
            LevelSelect_Script.levelNum = 5;
            Destroy(GameObject.Find("parent1"));
            Destroy(GameObject.Find("VolcanoGamePlayUI"));
            var ig = Instantiate(Resources.Load("GamePlayUI") as GameObject) as GameObject;
            ig.transform.name = "GamePlayUI";
            ig.transform.FindChild("Camera/startLabel").GetComponent<UILabel>().text = "";
            if (Player_Motion.classicLife == 2)
            {
                ig.transform.FindChild("GameObject/life3/life3on").GetComponent<UISprite>().enabled = false;
                ig.transform.FindChild("GameObject/life3/life3off").GetComponent<UISprite>().enabled = true; ;
            }
            else if (Player_Motion.classicLife == 1)
            {
                ig.transform.FindChild("GameObject/life3/life3on").GetComponent<UISprite>().enabled = false;
                ig.transform.FindChild("GameObject/life3/life3off").GetComponent<UISprite>().enabled = true;
                ig.transform.FindChild("GameObject/life2/life2on").GetComponent<UISprite>().enabled = false;
                ig.transform.FindChild("GameObject/life2/life2off").GetComponent<UISprite>().enabled = true;
            }
            level += 1;
        }
        else if (level == 6)
        {
            LevelSelect_Script.levelNum = 6;

            Destroy(GameObject.Find("GamePlayUI"));
            var ig = Instantiate(Resources.Load("JungleGamePlayUI") as GameObject) as GameObject;
            ig.transform.name = "JungleGamePlayUI";
            ig.transform.FindChild("Camera/startLabel").GetComponent<UILabel>().text = "";
            if (Player_Motion.classicLife == 2)
            {
                ig.transform.FindChild("GameObject/life3/life3on").GetComponent<UISprite>().enabled = false;
                ig.transform.FindChild("GameObject/life3/life3off").GetComponent<UISprite>().enabled = true; ;
            }
            else if (Player_Motion.classicLife == 1)
            {
                ig.transform.FindChild("GameObject/life3/life3on").GetComponent<UISprite>().enabled = false;
                ig.transform.FindChild("GameObject/life3/life3off").GetComponent<UISprite>().enabled = true;
                ig.transform.FindChild("GameObject/life2/life2on").GetComponent<UISprite>().enabled = false;
                ig.transform.FindChild("GameObject/life2/life2off").GetComponent<UISprite>().enabled = true;
            }
            level += 1;
        }
        else if (level == 7)
        {
            LevelSelect_Script.levelNum = 7;
            Destroy(GameObject.Find("JungleGamePlayUI"));
            var ig = Instantiate(Resources.Load("SpaceGamePlayUI") as GameObject) as GameObject;
            ig.transform.name = "SpaceGamePlayUI";
            ig.transform.FindChild("Camera/startLabel").GetComponent<UILabel>().text = "";
            if (Player_Motion.classicLife == 2)
            {
                ig.transform.FindChild("GameObject/life3/life3on").GetComponent<UISprite>().enabled = false;
                ig.transform.FindChild("GameObject/life3/life3off").GetComponent<UISprite>().enabled = true; ;
            }
            else if (Player_Motion.classicLife == 1)
            {
                ig.transform.FindChild("GameObject/life3/life3on").GetComponent<UISprite>().enabled = false;
                ig.transform.FindChild("GameObject/life3/life3off").GetComponent<UISprite>().enabled = true;
                ig.transform.FindChild("GameObject/life2/life2on").GetComponent<UISprite>().enabled = false;
                ig.transform.FindChild("GameObject/life2/life2off").GetComponent<UISprite>().enabled = true;
            }
            // After space, level 1 has no branch of its own, so the next call falls to the final
            // branch and loads the mountain world.
            level = 1;
        }
        else
        {
            // Completes a pass: the mountain UI comes back, transVal and waveIndex rise by 1,
            // RoundCleared shows the speed message, and level returns to 2 so the cycle repeats.
            LevelSelect_Script.levelNum = 1;
            startGame = true;
            Destroy(GameObject.Find("SpaceGamePlayUI"));
            transVal += 1.0f;
            var ig = Instantiate(Resources.Load("MountainGamePlayUI") as GameObject) as GameObject;
            ig.transform.name = "MountainGamePlayUI";
            ig.transform.FindChild("Camera/startLabel").GetComponent<UILabel>().text = "";
            // StatusUpdate sets startGame and timeScale 1 straight away, without waiting for phase
            // two to end.
            StatusUpdate();
            if (Player_Motion.classicLife == 2)
            {
                ig.transform.FindChild("GameObject/life3/life3on").GetComponent<UISprite>().enabled = false;
                ig.transform.FindChild("GameObject/life3/life3off").GetComponent<UISprite>().enabled = true; ;
            }
            else if (Player_Motion.classicLife == 1)
            {
                ig.transform.FindChild("GameObject/life3/life3on").GetComponent<UISprite>().enabled = false;
                ig.transform.FindChild("GameObject/life3/life3off").GetComponent<UISprite>().enabled = true;
                ig.transform.FindChild("GameObject/life2/life2on").GetComponent<UISprite>().enabled = false;
                ig.transform.FindChild("GameObject/life2/life2off").GetComponent<UISprite>().enabled = true;
            }
            waveIndex += 1;
            RoundCleared = true;
            level = 2;
        }
    }

    /// <summary>
    /// Prepares the PowerSelect for the current wave by clearing its SelectLevel flag and drawing a
    /// new random time for it.
    /// </summary>
    public void resetTimer()
    {
        ps.SelectLevel = false;
        // Random.Range on ints excludes the maximum, so waveIndex 0 gives 0 to 139 and waveIndex 2
        // gives 280 to 419.
        ps.time = UnityEngine.Random.Range((140 * Player_Motion.waveIndex), (140*(Player_Motion.waveIndex+1)));
    }
}
