/*
 * Spawns the volcano level's lava, rocks and hills, and shows the level 5 unlock label. Start
 * loads the prefabs, creates the hill chain and schedules LavaManager and RockManager with Invoke;
 * each manager calls one random spawner and then schedules itself again. Both managers read and
 * clear the shared static Player_Motion.speedInc flag, so each time it is set only the manager
 * that runs first shortens its interval. Lava and rocks are parented to the UI camera and placed
 * in its local coordinates. Update adds a new hill once the current one moves past nextTrigger,
 * raises the VolcanoCaveController caps and clears the unlock label after a short delay.
 */
using System.Collections; // Include this if you need IEnumerator
using UnityEngine;

public class VolcanoObstacleGenerate : MonoBehaviour
{
    private GameObject _lava;
    private GameObject _lava1;
    private GameObject _lava2;
    /// <summary>
    /// Holds the latest Lava2Ins instance so Update can rescale it each frame; each new spawn
    /// replaces it, and it compares equal to null once the timed Destroy has run.
    /// </summary>
    private GameObject lava2;
    private GameObject _prototype;
    private float yval;
    private float xVal;
    private float yVal1;
    private float yval2;
    private float lava2Y;
    private float rockHorY;
    public int rNum1;
    /// <summary>
    /// Index 0 holds the rock prefab and index 1 the fireball; the spawners pick one with
    /// Random.Range(0, 2), which returns 0 or 1.
    /// </summary>
    private GameObject[] _rock = new GameObject[2];
    /// <summary>
    /// Read only through getDestroyPos in this class.
    /// </summary>
    private float destro = -3.5f;
    private float varRock = 1.5f;
    private float varLava = 3.0f;
    private GameObject currentHill;
    private MeshCollider currentCollider;
    public Camera cam;
    /// <summary>
    /// A world x threshold: once the current hill's x drops below it, Update spawns the next hill.
    /// </summary>
    private float nextTrigger;
    public GameObject parentVolcano;
    private float timer;
    /// <summary>
    /// When startTimer is set, Update adds frame time to timer, and once timer passes delay it
    /// clears the level label and resets both.
    /// </summary>
    private bool startTimer = false;
    private float delay = 2.0f;

    void Awake()
    {
    }

    // Use this for initialization
    void Start()
    {
        _lava = Resources.Load("Lava") as GameObject;
        _lava1 = Resources.Load("Lava1") as GameObject;
        _lava2 = Resources.Load("lava_new") as GameObject;
        _rock[0] = Resources.Load("Vo_rocks") as GameObject;
        _rock[1] = Resources.Load("fireball") as GameObject; 
        parentVolcano = Instantiate(Resources.Load("parent1")) as GameObject;
        parentVolcano.transform.name = "parent1";
        // Lava starts at 2.0 s and rocks at 2.5 s; after that each manager sets its own next
        // delay.
        Invoke("RockManager", 2.5f);
        Invoke("LavaManager", 2.0f);
        // These are starting values; Update raises maxCap only while it is below 6 and minCap only
        // while it is below 3.
        VolcanoCaveController.maxCap = 7.0f;
        VolcanoCaveController.minCap = 2.5f;

        cam = Camera.main.camera;
        // The first hill goes at a fixed point, and each later hill is placed relative to the one
        // before it.
        Vector3 pos = new Vector3(-1, -1, -1);
        nextTrigger = 1.3064f;
        Debug.Log("pos = " + pos);
        currentHill = GenerateHill(pos);
        currentCollider = currentHill.GetComponent<VolcanoCaveController>().getCollider();
    }

    public float getDestroyPos()
    {
        return destro;
    }

    void GeneratePlayer()
    {
        _prototype = Instantiate(Resources.Load("GamePlayer")) as GameObject;
        _prototype.transform.parent = GameObject.Find("Camera/Player").transform;
        _prototype.transform.name = "GamePlayer";
        _prototype.transform.localScale = new Vector3(0.0035f, 0.0045f, 1.0f);
    }

    void UnLocked()
    {
        // Acts only when the saved level is exactly 4; it sets it to 5 and starts the timer that
        // later clears the label.
        if (PlayerPrefs.GetInt("LastLevel") == 4)
        {
            GameObject.Find("VolcanoGamePlayUI/Camera/levelLabel").GetComponent<UILabel>().text = "Level 5 Unlocked";
            PlayerPrefs.SetInt("LastLevel", 5);
            startTimer = true;
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (lava2 != null)
        {
            // Applied every frame, so it overrides the 1.5 scale that Lava2Ins sets when it spawns
            // the object.
            lava2.transform.localScale = new Vector3(500, 300, 1.5f);
        }

        if (currentHill != null)
        {
            if (currentHill.transform.position.x < nextTrigger)
            {
                // The next hill goes to the right, about two collider half-widths away, at the
                // same y. For example, a hill at x 1.0 with extents.x 2 gives x 1.0 + 3.9 = 4.9.
                // The factor 1.95 makes neighbouring hills overlap slightly.
                Vector3 pos = new Vector3(currentHill.transform.position.x + currentCollider.bounds.extents.x * 1.95f, currentHill.transform.position.y, -1);
                Debug.Log("hill pos = " + currentHill.transform.position);
                currentHill = GenerateHill(pos);
                currentCollider = currentHill.GetComponent<VolcanoCaveController>().getCollider();
            }

            if (VolcanoCaveController.maxCap < 6.0f)
            {
                // maxCap grows by 5/30, about 0.167 per second, and minCap by 3/30, 0.1 per
                // second, so minCap takes 5 s to go from 2.5 to 3.
                VolcanoCaveController.maxCap += Time.deltaTime * (1/30.0f) * 5;
            }
            if (VolcanoCaveController.minCap < 3.0f)
            {
                VolcanoCaveController.minCap += Time.deltaTime * (1/30.0f) * 3;
            }
        }

        if (startTimer)
        {
            // The label stays up until timer passes delay, which is 2 s, and is then cleared in
            // the next frame.
            if (timer <= delay)
            {
                timer = timer + Time.deltaTime;
            }
            else if (timer > delay)
            {
                GameObject.Find("VolcanoGamePlayUI/Camera/levelLabel").GetComponent<UILabel>().text = string.Empty;
                timer = 0.0f;
                startTimer = false;
            }

        }

        //Unlocking level 5
        if (homeScreenScript.Mode == 1)
        {
            // In mode 1, surviving more than 65 s unlocks level 5 once; saving 5 makes the first
            // check false afterwards, and the startTimer check keeps the label from being reset
            // while it is showing.
            if ((PlayerPrefs.GetInt("LastLevel") < 5) && (Player_Motion.time > 65.0f))
            {
                if (!startTimer)
                {
                    GameObject.Find("VolcanoGamePlayUI/Camera/levelLabel").GetComponent<UILabel>().text = "Level 5 Unlocked";
                    PlayerPrefs.SetInt("LastLevel", 5);
                    startTimer = true;
                }
            }
        }
    }//End of Update     

    /// <summary>
    /// Random.Range(1, 4) with ints returns 1 to 3, one lava kind each.
    /// </summary>
    void LavaManager()
    {
        // 1 spawns Lava1Ins, 2 spawns Lava2Ins, and 3 falls to the else branch and spawns LavaIns.
        int rNum = Random.Range(1, 4);
        if(rNum == 1)
        {
            Lava1Ins();
        }
        else if(rNum == 2)
        {
            Lava2Ins();
        }
        else
        {
            LavaIns();
        }
        if (Player_Motion.speedInc)
        {
            // The interval goes 3.0, 2.5, 2.0, and the next step to 1.5 is below 2, so it resets
            // to 4 and the cycle starts again.
            varLava = varLava - 0.5f;
            if(varLava < 2)
            {
                varLava = 4;
            }
            Player_Motion.speedInc = false;
        }
        Invoke("LavaManager", varLava);
    }
    void RockManager()
    {
        // Random.Range(1, 3) returns only 1 or 2, so one of the two spawners always runs.
        int rNum = Random.Range(1, 3);
        if (rNum == 1)
        {
            RockIns();
        }
        else if(rNum == 2)
        {
            rockHorIns();
        }

        if (Player_Motion.speedInc)
        {
            // Starting at 1.5, a decrement gives 1.0, which resets to 2. The next gives 1.5, which
            // stays, so the interval alternates between 1.5 and 2.
            varRock = varRock - 0.5f;
            if (varRock < 1.5)
            {
                varRock = 2;
            }
            Player_Motion.speedInc = false;
        }
        Invoke("RockManager", varRock);
    }
    void LavaIns()
    {
        // Every spawner does nothing when the UI camera object is not found, because it needs that
        // object as the parent.
        if (GameObject.Find("VolcanoGamePlayUI/Camera") != null)
        {
            GameObject lava = Instantiate(_lava) as GameObject;
            lava.transform.name = "Lava";
            lava.transform.parent = GameObject.Find("VolcanoGamePlayUI/Camera").transform;

            // Random.Range(1, 6) returns 1 to 5; the else branch handles 5.
            int rNum = Random.Range(1, 6);
            if (rNum == 1)
            {
                yval = -100;
            }
            else if (rNum == 2)
            {
                yval = -120;
            }
            else if (rNum == 3)
            {
                yval = -80;
            }
            else if (rNum == 4)
            {
                yval = -140;
            }
            else
            {
                yval = -160;
            }
            lava.transform.localPosition = new Vector3(600, yval, -100);
            lava.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
            lava.transform.localEulerAngles = new Vector3(0, 180, 0);
            // The object is removed 3.5 s after it spawns.
            Destroy(lava, 3.5f);
        }
    }//End of LavaIns   

    void Lava1Ins()
    {
        if (GameObject.Find("VolcanoGamePlayUI/Camera") != null)
        {
            GameObject lava = Instantiate(_lava1) as GameObject;
            lava.transform.name = "Lava1";
            lava.transform.parent = GameObject.Find("VolcanoGamePlayUI/Camera").transform;

            // Same five-way pick as LavaIns, but lower on screen, from -240 to -280, and further
            // right at x 1000.
            int rNum = Random.Range(1, 6);
            if (rNum == 1)
            {
                yval2 = -240;
            }
            else if (rNum == 2)
            {
                yval2 = -250;
            }
            else if (rNum == 3)
            {
                yval2 = -260;
            }
            else if (rNum == 4)
            {
                yval2 = -270;
            }
            else
            {
                yval2 = -280;
            }
            lava.transform.localPosition = new Vector3(1000, yval2, -100);
            lava.transform.localScale = new Vector3(1.5f, 1.5f, 1.5f);
            lava.transform.localEulerAngles = new Vector3(0, 0, 0);

            Destroy(lava, 3.5f);
        }
    }

    void Lava2Ins()
    {
        if (GameObject.Find("VolcanoGamePlayUI/Camera") != null)
        {
            // Kept in a field rather than a local variable so that Update can keep forcing its
            // scale.
            lava2 = Instantiate(_lava2) as GameObject;
            lava2.transform.name = "Lava2";
            lava2.transform.parent = GameObject.Find("VolcanoGamePlayUI/Camera").transform;

            int rNum = Random.Range(1, 6);
            if (rNum == 1)
            {
                lava2Y = -155;
            }
            else if (rNum == 2)
            {
                lava2Y = -165;
            }
            else if (rNum == 3)
            {
                lava2Y = -175;
            }
            else if (rNum == 4)
            {
                lava2Y = -185;
            }
            else
            {
                lava2Y = -195;
            }
            lava2.transform.localPosition = new Vector3(600, lava2Y, -100);
            lava2.transform.localScale = new Vector3(1.5f, 1.5f, 1.5f);
            lava2.transform.localEulerAngles = new Vector3(0, 0, 0);

            Destroy(lava2, 3.5f);
        }
    }

    void RockIns()
    {
        if (GameObject.Find("VolcanoGamePlayUI/Camera") != null)
        {
            // This index picks the prefab and also decides the branch below: the fireball (1) gets
            // scale 2 and a 90° x tilt, and the rock (0) gets scale 70 and a y turn only.
            int rNum = Random.Range(0, 2);
            GameObject Rock = Instantiate(_rock[rNum]) as GameObject;
            Rock.transform.name = "Rocks";
            Rock.transform.parent = GameObject.Find("VolcanoGamePlayUI/Camera").transform;
            // Set again in both branches below.
            Rock.transform.eulerAngles = new Vector3(90, 180, 0);
            if (rNum == 1)
            {
                Rock.transform.localScale = new Vector3(2.0f, 2.0f, 2.0f);
                Rock.transform.eulerAngles = new Vector3(90, 180, 0);
            }
            else
            {
                Rock.transform.eulerAngles = new Vector3(0, 180, 0);
                Rock.transform.localScale = new Vector3(70.0f, 70.0f, 70.0f);
            }
            // Random.Range(1, 7) gives 1 to 6. The values 700 and 750 each appear twice, so they
            // are twice as likely as 600 or 650.
            int rNum2 = Random.Range(1, 7);
            if (rNum2 == 1)
            {
                xVal = 700;
            }
            else if(rNum2 == 2)
            {
                xVal = 650;
            }
            else if(rNum2 == 3)
            {
                xVal = 600;
            }
            else if(rNum2 == 4)
            {
                xVal = 750;
            }
            else if(rNum2 ==5)
            {
                xVal = 700;
            }
            else
            {
                xVal = 750;
            }
            // Stored in the public field and picks whether the rock starts below (-400) or above
            // (400) the view.
            rNum1 = Random.Range(0, 2);
            if (rNum1 == 0)
            {
                yVal1 = -400;
            }
            else if(rNum1 == 1)
            {
                yVal1 = 400;
            }
            Rock.transform.localPosition = new Vector3(xVal, yVal1, -400);
            
            // These rocks are destroyed 1.5 s after they spawn.
            Destroy(Rock, 1.5f);
        }
    }

    void rockHorIns()
    {
        if (GameObject.Find("VolcanoGamePlayUI/Camera") != null)
        {
            int rNum = Random.Range(0, 2);
            // This local variable shadows the public rNum1 field. It gives 1 to 10, and 6 to 10
            // all map to y 0, so half of the spawns come in at 0.
            int rNum1 = Random.Range(1, 11);
            GameObject Rock = Instantiate(_rock[rNum]) as GameObject;
            Rock.transform.name = "RocksHor";
            // Turns off MovementRocks and adds PlanetMove, a component added by its type name, to
            // the same prefabs that RockIns uses.
            Rock.GetComponent<MovementRocks>().enabled = false;
            Rock.AddComponent("PlanetMove");
            Rock.transform.parent = GameObject.Find("VolcanoGamePlayUI/Camera").transform;
            if (rNum == 1)
            {
                Rock.transform.localScale = new Vector3(2.0f, 2.0f, 2.0f);
                Rock.transform.eulerAngles = new Vector3(90, 180, 0);
            }
            else
            {
                Rock.transform.eulerAngles = new Vector3(0, 180, 0);
                Rock.transform.localScale = new Vector3(70.0f, 70.0f, 70.0f);
            }
            if (rNum1 == 1)
            {
                rockHorY = 250;
            }
            else if (rNum1 == 2)
            {
                rockHorY = 280;
            }
            else if (rNum1 == 3)
            {
                rockHorY = 210;
            }
            else if (rNum1 == 4)
            {
                rockHorY = 140;
            }
            else if (rNum1 == 5)
            {
                rockHorY = 70;
            }
            else if (rNum1 == 6)
            {
                rockHorY = 0;
            }
            else
            {
                rockHorY = 0;
            }
            Rock.transform.localPosition = new Vector3(680, rockHorY, -100);
        }
    }

    private GameObject GenerateHill(Vector3 pos)
    {

        Quaternion rot = Quaternion.Euler(new Vector3(0, 180f, 0));
        // Loads the prefab on every call and turns it 180° about y, at the position the caller
        // passes in.
        return Instantiate(Resources.Load("VolcanoMountain") as GameObject, pos, rot) as GameObject;
    }
}
