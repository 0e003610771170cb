/*
 * Runs the desert stage's spawning and scrolling. Start schedules three Invoke loops: Generate
 * places a set of large mountains to the right, RandomObs alternates between a flying eagle and a
 * tornado, and ShowObj drops a camel or camp prop. All spawned objects are parented to the
 * GamePlayUI camera and destroyed on a timer. Update slides the current mountains left at the
 * player's speed and runs the level-unlock notice. The loops share the static
 * Player_Motion.speedInc flag, and whichever reads it first shortens its own interval and clears
 * it.
 */
using System.Collections; // Include this if you need IEnumerator
using UnityEngine;

/// <summary>
/// Desert stage: spawns parallax mountains, birds, tornadoes and camel/camp props, scrolls the
/// mountains, and unlocks level 6 after 65 seconds in mode 1.
/// </summary>
public class bigMountainsScript : MonoBehaviour
{
    /// <summary>
    /// Filled in Start in the order camel1, camel2, camp1, camp2; ShowObj picks any of the four
    /// slots.
    /// </summary>
    private GameObject[] _desertmat = new GameObject[4];
    private GameObject bigMountain1;
    private GameObject bigMountain3;
    private GameObject clouds;
    /// <summary>
    /// Replaced with a new array on every Generate call; Update moves whatever it currently holds.
    /// </summary>
    private GameObject[] bigMountain2;
    private GameObject _prototype;
    private float yval;
    private float xval;
    private float xval2;
    private float yval2;
    private float yval3;
    /// <summary>
    /// Set by Generate and cleared by the next CloudsIns, which then places its eagle at height
    /// 200.
    /// </summary>
    private bool bigMounatins;
    /// <summary>
    /// Looked up once in Start; Update reads their speeds every frame, so both components must be
    /// in the scene or Update throws on null.
    /// </summary>
    private Player_Motion pm = null;
    private PowerUpControl puc = null;
    private GameObject camel;
    private float timer;
    private bool startTimer = false;
    private float delay = 2.0f;
    /// <summary>
    /// Seconds between Generate, RandomObs and ShowObj calls; each starts here and changes only
    /// when that loop claims a speed event.
    /// </summary>
    private float varGenerate = 10f;
    private float varRandom = 2f;
    private float varObj=2f;
    void Awake()
    {
    }

    // Use this for initialization
    void Start()
    {
        // Spawn x is taken from the screen width, so mountains appear off screen at any
        // resolution; xval2 is the second mountain, 650 units further right.
        xval = Screen.width * 1.5f;
        xval2 = xval + 650;
        // Generate waits 5 seconds, longer than the 2-second start of the other two loops.
        Invoke("Generate", 5.0f);
        // RandomObs and ShowObj reschedule themselves; Generate does so only while the UI camera
        // exists, so its loop ends once the camera is gone.
        Invoke("RandomObs", 2.0f);
        Invoke("ShowObj", 2.0f);

        _desertmat[0] = Resources.Load("camel1") as GameObject;
        _desertmat[1] = Resources.Load("camel2") as GameObject;
        _desertmat[2] = Resources.Load("camp1") as GameObject;
        _desertmat[3] = Resources.Load("camp2") as GameObject;

        // FindObjectOfType returns a single active instance, so with several present only one is
        // used.
        pm = (Player_Motion)FindObjectOfType(typeof(Player_Motion));
        puc = (PowerUpControl)FindObjectOfType(typeof(PowerUpControl));

    }//End of start         

    void RandomObs()
    {
        // Range(0, 2) gives 0 or 1, so eagles and tornadoes come up equally often.
        int rNum = Random.Range(0, 2);
        if(rNum == 1)
        {
            CloudsIns();
        }
        else
        {
            TornadoIns();
        }
        // Claiming the shared flag here means Generate and ShowObj miss this event; the interval
        // steps down by 0.2 and, once below 1, resets to 1.6.
        if (Player_Motion.speedInc)
        {
            varRandom = varRandom - 0.2f;
            if(varRandom < 1)
            {
                varRandom = 1.6f;
            }
            Player_Motion.speedInc = false;
        }
        // Rescheduled outside any camera check, so this loop keeps running even while the spawners
        // skip for lack of the UI camera.
        Invoke("RandomObs", varRandom);
    }

    void GeneratePlayer()
    {
        _prototype = Instantiate(Resources.Load("GamePlayer")) as GameObject;
        // GameObject.Find returns null if Camera/Player is missing, and reading transform then
        // throws.
        _prototype.transform.parent = GameObject.Find("Camera/Player").transform;
        _prototype.transform.name = "GamePlayer";
        _prototype.transform.localScale = new Vector3(0.0035f, 0.0045f, 1.0f);
    }

    void UnLocked()
    {
        // Only an exact LastLevel of 5 is raised; the check in Update handles any lower value.
        if (PlayerPrefs.GetInt("LastLevel") == 5)
        {
            GameObject.Find("GamePlayUI/Camera/levelLabel").GetComponent<UILabel>().text = "Level 6 Unlocked";
            PlayerPrefs.SetInt("LastLevel", 6);
            startTimer = true;
        }
    }

    // Update is called once per frame
    void Update()
    {
        //Moving the Mountains
        if (homeScreenScript.Mode == 1)
        {
            // Unity compares a destroyed object as equal to null, so mountains already removed by
            // their Destroy timers are skipped. Example: with pm.Speed 2 and no turbo, each
            // mountain moves 2.65 units left per second.
            if (bigMountain3 != null)
            {
                // Mountains move at a base of 0.65 on top of the player speed.
                bigMountain3.transform.position -= Vector3.right * (0.65f+pm.Speed+puc.turboSpeed) * Time.deltaTime;
            }
            if (bigMountain1 != null)
            {
                bigMountain1.transform.position -= Vector3.right * (0.65f+pm.Speed+puc.turboSpeed) * Time.deltaTime;
            }
            if ((bigMountain2 != null)&&(bigMountain2.Length>=0))            
            {
                for (int i = 0; i < bigMountain2.Length;i++ )
                {
                    if(bigMountain2[i] != null)
                    {
                        bigMountain2[i].transform.position -= Vector3.right * (0.65f + pm.Speed + puc.turboSpeed) * Time.deltaTime;
                    }
                }
            }
        }
        else
        {
            // Any mode other than 1 uses the classic speed plus multiplier instead, with no 0.65
            // base.
            if (bigMountain3 != null)
            {
                bigMountain3.transform.position -= Vector3.right *(pm.SpeedClassic+pm.multiplier+puc.turboSpeed)* Time.deltaTime;
            }
            if (bigMountain1 != null)
            {
                bigMountain1.transform.position -= Vector3.right * (pm.SpeedClassic + pm.multiplier + puc.turboSpeed) * Time.deltaTime;
            }
            if ((bigMountain2 != null) && (bigMountain2.Length >= 0))
            {
                for (int i = 0; i < bigMountain2.Length; i++)
                {
                    if (bigMountain2[i] != null)
                    {
                        bigMountain2[i].transform.position -= Vector3.right * (pm.SpeedClassic + pm.multiplier + puc.turboSpeed) * Time.deltaTime;
                    }
                }
            }
        }
        //Timer loop for LEVEL String display
        if (startTimer)
        {
            // Runs only while a notice is up; timer is left at 0 afterward, ready for the next
            // notice.
            if (timer <= delay)
            {
                timer = timer + Time.deltaTime;
            }
            else if (timer > delay)
            {
                GameObject.Find("GamePlayUI/Camera/levelLabel").GetComponent<UILabel>().text = string.Empty;
                timer = 0.0f;
                startTimer = false;
            }
        }
        //Unlocking 6th level
        if (homeScreenScript.Mode == 1)
        {
            // Unlike UnLocked, any LastLevel below 6 goes straight to 6, and it is written only
            // once because the saved value then fails this test.
            if ((PlayerPrefs.GetInt("LastLevel") < 6) && (Player_Motion.time > 65.0f))
            {
                if (!startTimer)
                {
                    GameObject.Find("GamePlayUI/Camera/levelLabel").GetComponent<UILabel>().text = "Level 6 Unlocked";
                    PlayerPrefs.SetInt("LastLevel", 6);
                    startTimer = true;
                }
            }
        } 
    }

    void Generate()
    {
        if (GameObject.Find("GamePlayUI/Camera") != null)
        {
            //Big_mountain3
            bigMounatins = true;
            // Resources.Load runs on every call; all three mountain kinds use the same
            // Big_mountain_2 prefab with different positions.
            bigMountain3 = Instantiate(Resources.Load("Big_mountain_2")) as GameObject;
            bigMountain3.transform.parent = GameObject.Find("GamePlayUI/Camera").transform;
            bigMountain3.transform.name = "bigMountain3";
            // With Screen.width 1024, xval is 1536, so this mountain starts at x 1536 and
            // bigMountain1 at 2186.
            bigMountain3.transform.localPosition = new Vector3(xval, -380, 20);
            bigMountain3.transform.eulerAngles = new Vector3(0, 0, 0);
            bigMountain3.transform.localScale = new Vector3(1.0f, 1.5f, 1.0f);

            //Big_mountain1
            bigMountain1 = Instantiate(Resources.Load("Big_mountain_2")) as GameObject;
            bigMountain1.transform.parent = GameObject.Find("GamePlayUI/Camera").transform;
            bigMountain1.transform.name = "bigMountain1";
            
            // Range(0, 2) picks -380 or -400 equally; bigMountain2's height is derived from this
            // value.
            int rNum = Random.Range(0, 2);
            if (rNum == 0)
            {
                yval = -380;
            }
            else
            {
                yval = -400;
            }
            bigMountain1.transform.localPosition = new Vector3(xval2, yval, 20);
            int rNum1 = Random.Range(0, 2);
            if (rNum1 == 0)
            {
                bigMountain1.transform.eulerAngles = new Vector3(0, 0, 0);
            }
            else
            {
                bigMountain1.transform.eulerAngles = new Vector3(0, 0, 0);
            }

            bigMountain1.transform.localScale = new Vector3(1.0f, 1.5f, 1.0f);

            //Big mountain 2
            
            int number = UnityEngine.Random.Range(1, 1);

            // With ints, Range(1, 1) has equal bounds and returns 1, so the array holds one
            // mountain.
            bigMountain2 = new GameObject[number];

            // Instantiate the game objects
            for (int i = 1; i <= number; i++)
            {
                // For i = 1 and the example above, this mountain sits at x 2836 and y -430 or
                // -450.
                bigMountain2[i - 1] = Instantiate(Resources.Load("Big_mountain_2")) as GameObject;
                bigMountain2[i - 1].transform.name = "bigMountain2";
                bigMountain2[i - 1].transform.parent = GameObject.Find("GamePlayUI/Camera").transform;
                // Each extra mountain sits 650 units further right and 50 units lower than the one
                // before it.
                bigMountain2[i - 1].transform.localPosition = new Vector3(xval2 + (650 * i), yval - (50 * i), 20);
                bigMountain2[i - 1].transform.eulerAngles = new Vector3(0, 0, 0);

                bigMountain2[i - 1].transform.localScale = new Vector3(1.0f, 1.5f, 1.0f);
                Debug.Log("Recreated Mountains");
                Destroy(bigMountain2[i - 1], 8.5f);
            }
            // bigMountain1 expires a second earlier than the others. Once the next Generate
            // overwrites these fields, earlier instances still alive are no longer moved by Update
            // and just wait out their timers.
            Destroy(bigMountain1, 7.5f);
            Destroy(bigMountain3, 8.5f);
            // The interval drops by 1 per speed event from 10, and below 5 it jumps back to 8, so
            // it cycles between 8 and 5.
            if (Player_Motion.speedInc)
            {
                varGenerate = varGenerate - 1;
                if(varGenerate < 5)
                {
                    varGenerate = 8f;
                }
                Player_Motion.speedInc = false;
            }
            // Scheduled only inside the camera check, so one call that finds no UI camera ends
            // this loop for good.
            Invoke("Generate", varGenerate);
        }
    }

    void CloudsIns()
    {
        if (GameObject.Find("GamePlayUI/Camera") != null)
        {
            // The Eagle prefab is stored in clouds and named EnemyCloud; each call overwrites the
            // reference, and the instance removes itself after 5 seconds.
            clouds = Instantiate(Resources.Load("Eagle")) as GameObject;
            clouds.transform.parent = GameObject.Find("GamePlayUI/Camera").transform;
            clouds.transform.name = "EnemyCloud";
            int rNum = Random.Range(0, 2);
            if (rNum == 0)
            {
                clouds.transform.eulerAngles = new Vector3(0, 0, 0);
            }
            else
            {
                clouds.transform.eulerAngles = new Vector3(0, 0, 0);
            }
            // Range(0, 8) gives eight outcomes: 0 to 6 map to 100 through 280 in steps of 30, and
            // 7 gives 324.
            int rNum1 = Random.Range(0, 8);
            if (rNum1 == 0)
            {
                yval2 = 100;
            }
            else if (rNum1 == 1)
            {
                yval2 = 130;
            }
            else if (rNum1 == 2)
            {
                yval2 = 160;
            }
            else if (rNum1 == 3)
            {
                yval2 = 190;
            }
            else if (rNum1 == 4)
            {
                yval2 = 220;
            }
            else if (rNum1 == 5)
            {
                yval2 = 250;
            }
            else if (rNum1 == 6)
            {
                yval2 = 280;
            }
            else
            {
                yval2 = 324;
            }
            // The atop and mountain flags take priority over the random height, and each is
            // cleared after one use; the mountain flag is checked last, so it wins.
            if (Player_Motion.atop)
            {
                yval2 = 324;
                Player_Motion.atop = false;
            }
            if (bigMounatins)
            {
                yval2 = 200;
                bigMounatins = false;
            }
            // Int Range(650, 700) excludes 700, so x is 650 to 699; example: rNum1 of 3 with
            // neither flag set gives height 190.
            clouds.transform.localPosition = new Vector3(Random.Range(650, 700), yval2, 0);
            clouds.transform.localScale = new Vector3(100, 100, 100);

            Destroy(clouds, 5.0f);
        }
    }//End of Cloud Ins

    void TornadoIns()
    {
        if (GameObject.Find("GamePlayUI/Camera") != null)
        {
            GameObject tornado = Instantiate(Resources.Load("Tornado")) as GameObject;
            tornado.transform.parent = GameObject.Find("GamePlayUI/Camera").transform;
            tornado.transform.name = "Tornado";
            // With ints, Range(50, -20) has min greater than max, and Unity returns a value
            // between the two bounds.
            tornado.transform.localPosition = new Vector3(Random.Range(650, 700), Random.Range(50, -20), -100);
            // The tornado is stretched to 200 by 400 and tilted 10 degrees about z, then removed
            // after 4.5 seconds.
            tornado.transform.localScale = new Vector3(200, 400, 1);
            tornado.transform.eulerAngles = new Vector3(0, 0, 10);
            Destroy(tornado, 4.5f);
        }
    }//End of Tornado Ins

    void ShowObj()
    {
        if (GameObject.Find("GamePlayUI/Camera") != null)
        {
            // The range 0 to 3 covers all four slots of _desertmat.
            int rNum = Random.Range(0, 4);
            // The index comes straight from Range(0, 4), so all four _desertmat slots must hold
            // loaded prefabs or Instantiate receives null.
            camel = Instantiate(_desertmat[rNum]) as GameObject;
            camel.transform.parent = GameObject.Find("GamePlayUI/Camera").transform;
            // Three equally likely ground heights, -251, -281 or -301, at a fixed x of 650.
            int rNum2 = Random.Range(0, 3);
            if (rNum2 == 0)
            {
                yval3 = -251;
            }
            else if (rNum2 == 1)
            {
                yval3 = -281;
            }
            else if (rNum2 == 2)
            {
                yval3 = -301;
            }
            camel.transform.localPosition = new Vector3(650, yval3, 0);
            camel.transform.eulerAngles = new Vector3(0, 0, 0);

            camel.transform.localScale = new Vector3(1, 1, 1);
            Destroy(camel, 3.5f);
            if (Player_Motion.speedInc)
            {
                // From 2, the first speed event gives 1.5, which becomes 3; after that 2.5, 2,
                // then 1.5 becomes 3 again.
                varObj = varObj - 0.5f;
                if(varObj < 2)
                {
                    varObj = 3;
                }
                Player_Motion.speedInc = false;
            }
            // As in Generate, the reschedule sits inside the camera check, so ShowObj stops for
            // good after one call without the UI camera.
            Invoke("ShowObj", varObj);
        }
    }//End of objIns       
}
