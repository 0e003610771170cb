/*
 * Pins this object to a local x position chosen by the selected level number while in mode 0.
 */
using UnityEngine;

public class CheckLevelScript : MonoBehaviour
{
	
	
	float xVal;
	// Use this for initialization
	void Start ()
	{
		xVal=transform.localPosition.x;
	}
	
	// Update is called once per frame
	void Update () 
	{
        // Runs every frame, so in mode 0 it overrides any other movement of this object; levels
        // outside 1 to 7 and other modes leave the position untouched.
        if (homeScreenScript.Mode == 0)
        {
            if (LevelSelect_Script.levelNum == 1)
            {
                // Only x changes between levels; y stays at -15.7, so level 3, for example, gives
                // x 260.
                transform.localPosition = new Vector3(10f, -15.7f, 0f);
            }
            else if (LevelSelect_Script.levelNum == 2)
            {
                transform.localPosition = new Vector3(130f, -15.7f, 0f);
            }
            else if (LevelSelect_Script.levelNum == 3)
            {
                transform.localPosition = new Vector3(260f, -15.7f, 0f);
            }
            else if (LevelSelect_Script.levelNum == 4)
            {
                transform.localPosition = new Vector3(380f, -15.7f, 0f);
            }
            else if (LevelSelect_Script.levelNum == 5)
            {
                transform.localPosition = new Vector3(494.3f, -15.7f, 0f);
            }
            else if (LevelSelect_Script.levelNum == 6)
            {
                transform.localPosition = new Vector3(620f, -15.7f, 0f);
            }
            else if (LevelSelect_Script.levelNum == 7)
            {
                transform.localPosition = new Vector3(750f, -15.7f, 0f);
            }
        }
	}
}
