/*
 * Runs a leaderboard panel that shows seven level buttons and the score grids for whichever level
 * is selected. The selected level is kept in the static string level, and reset redraws the
 * buttons from it. Each level_N handler stores its level, calls reset, destroys the two grid
 * instances and schedules setupGrid to build fresh ones a moment later. classicLevelButton tears
 * this panel down and replaces it with another panel parented to the camera that Start looked up.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class leaderBoardLevels : MonoBehaviour{

	/// <summary>
	/// Holds "1" to "7" for the selected level. Being static, it is shared by every instance and
	/// outlives the panel, but Start sets it back to "1" each time.
	/// </summary>
	public static string level;

	private GameObject MCamera;

	/// <summary>
	/// Scrolling grid under RestPlayers/Scroll View. setupGrid creates it and the level handlers
	/// destroy it.
	/// </summary>
	private GameObject grid;
	private GameObject player;
	
	private GameObject player2;
	/// <summary>
	/// Top-three grid placed directly under the panel root. It is created and destroyed together
	/// with grid.
	/// </summary>
	private GameObject globalTopThreeGrid;
	private GameObject topthreeGrid;
	private GameObject grid_child;
	private GameObject globalTopThreeGrid1;

	private GameObject grid1;

	/// <summary>
	/// Cached buttons for level_1 to level_7. reset assigns them fresh on every call.
	/// </summary>
	private UIImageButton spriteChange;
	private UIImageButton spriteChange2;
	private UIImageButton spriteChange3;
	private UIImageButton spriteChange4;
	private UIImageButton spriteChange5;
	private UIImageButton spriteChange6;
	private UIImageButton spriteChange7;

	static Dictionary<string, int> bt = new Dictionary< string, int > ();
	/// <summary>
	/// Start runs reset before setupGrid, so the buttons show level "1" as selected before its
	/// grids appear.
	/// </summary>
	void Start () {

		// The level handlers rebuild the grids through Invoke, which runs on scaled time. If
		// timeScale were left at 0 from a paused scene, that rebuild would never fire.
		Time.timeScale = 1f;
		level="1";
		reset ();
		setupGrid();
		// Found only here, after the grids are built. classicLevelButton relies on this reference.
		MCamera = GameObject.Find ("HomeScreenUI/Camera");


	}
	
	/// <summary>
	/// Empties the text of the object named Label_internet. GameObject.Find returns null if that
	/// object is missing or inactive, and the next call then throws.
	/// </summary>
	void clearMessagePopup(){
		
		Debug.Log ("no label");
		GameObject.Find ("Label_internet").GetComponent<UILabel> ().text = String.Empty;
		
		
		
	}
	
	// Update is called once per frame
	void Update () {

	}

	/// <summary>
	/// Both prefabs are loaded from Resources and parented by looking up the "(Clone)" name, so the
	/// levels panel must already be in the scene as a prefab instance. The local scale and position
	/// are set after parenting, so they are relative to the new parents.
	/// </summary>
	private void setupGrid(){
		
	grid = Instantiate (Resources.Load ( "Grid_Level")) as GameObject;
	grid.transform.parent = GameObject.Find ("leaderBoard_panel_levels(Clone)/RestPlayers/Scroll View").transform;
	globalTopThreeGrid= Instantiate (Resources.Load ( "topThreePlayers2")) as GameObject;
	globalTopThreeGrid.transform.parent = GameObject.Find ("leaderBoard_panel_levels(Clone)").transform;

	
	
	grid.transform.localScale = new Vector3 (1f, 1f, 1f);	
	grid.transform.localPosition = new Vector3 (-200f, 50f, 0f);
	
	globalTopThreeGrid.transform.localScale = new Vector3 (1f, 1f, 1f);	
	globalTopThreeGrid.transform.localPosition = new Vector3 (-265f, 185f, 0f);
		
	}


	/// <summary>
	/// Works in two passes. First every button gets its "on" sprite for all four states plus its
	/// child UISprite, and its collider is turned back on. Then the switch overrides only the
	/// selected level. For example, with level "3" the level_3 collider is disabled and its sprites
	/// become "ocean_3_off", while the other six stay clickable. Any value outside "1" to "7"
	/// leaves all seven enabled.
	/// </summary>
	public void reset(){
		// GameObject.Find only sees active objects, so all seven level_N objects must be active.
		// Otherwise these lookups return null and reset throws.
		GameObject lev1 = GameObject.Find ("level_1");

		spriteChange = lev1.GetComponent<UIImageButton> ();
		spriteChange.normalSprite = "level_stage1_btn1";
		spriteChange.hoverSprite = "level_stage1_btn1";
		spriteChange.pressedSprite = "level_stage1_btn1";
		spriteChange.disabledSprite = "level_stage1_btn1"; 
		
		
		lev1.GetComponent<BoxCollider> ().enabled = true;
		
		lev1.GetComponentInChildren<UISprite>().spriteName = "level_stage1_btn1";

		GameObject lev2 = GameObject.Find ("level_2");
		spriteChange2 = lev2.GetComponent<UIImageButton> ();
		spriteChange2.normalSprite = "ice_2_on";
		spriteChange2.hoverSprite = "ice_2_on";
		spriteChange2.pressedSprite = "ice_2_on";
		spriteChange2.disabledSprite = "ice_2_on"; 
		
		 
		lev2.GetComponent<BoxCollider> ().enabled = true;
		
		lev2.GetComponentInChildren<UISprite>().spriteName = "ice_2_on";

		GameObject lev3 = GameObject.Find ("level_3");
		spriteChange3 = lev3.GetComponent<UIImageButton> ();
		spriteChange3.normalSprite = "ocean_3_on";
		spriteChange3.hoverSprite = "ocean_3_on";
		spriteChange3.disabledSprite = "ocean_3_on"; 
		spriteChange3.pressedSprite = "ocean_3_on";
		lev3.GetComponentInChildren<UISprite>().spriteName = "ocean_3_on";
		
		lev3.GetComponent<BoxCollider> ().enabled = true;

		GameObject lev4 = GameObject.Find ("level_4");
		spriteChange4 = lev4.GetComponent<UIImageButton> ();
		spriteChange4.normalSprite = "volcano_4_on";
		spriteChange4.hoverSprite = "volcano_4_on";
		spriteChange4.disabledSprite = "volcano_4_on"; 
		spriteChange4.pressedSprite = "volcano_4_on";
		lev4.GetComponent<BoxCollider> ().enabled = true;

		
		lev4.GetComponentInChildren<UISprite>().spriteName = "volcano_4_on";

		GameObject lev5 = GameObject.Find ("level_5");
		spriteChange5 = lev5.GetComponent<UIImageButton> ();
		spriteChange5.normalSprite = "desert_5_on";
		spriteChange5.hoverSprite = "desert_5_on";
		spriteChange5.pressedSprite = "desert_5_on";
		spriteChange5.disabledSprite = "desert_5_on"; 
		
		lev5.GetComponent<BoxCollider> ().enabled = true;
		
		lev5.GetComponentInChildren<UISprite>().spriteName = "desert_5_on";
		

		GameObject lev6 = GameObject.Find ("level_6");
		spriteChange6 = lev6.GetComponent<UIImageButton> ();
		spriteChange6.normalSprite = "level_stage6_btn1";
		spriteChange6.hoverSprite = "level_stage6_btn1";
		spriteChange6.pressedSprite = "level_stage6_btn1";
		spriteChange6.disabledSprite = "level_stage6_btn1"; 
		
		
		lev6.GetComponent<BoxCollider> ().enabled = true;
		
		lev6.GetComponentInChildren<UISprite>().spriteName = "level_stage6_btn1";

		GameObject lev7 = GameObject.Find ("level_7");
		spriteChange7 = lev7.GetComponent<UIImageButton> ();
		spriteChange7.normalSprite = "level_stage7_btn1";
		spriteChange7.hoverSprite = "level_stage7_btn1";
		spriteChange7.pressedSprite = "level_stage7_btn1";
		spriteChange7.disabledSprite = "level_stage7_btn1"; 
		
		
		lev7.GetComponent<BoxCollider> ().enabled = true;
		
		lev7.GetComponentInChildren<UISprite>().spriteName = "level_stage7_btn1";
		
		// Disabling the BoxCollider stops the selected button from taking clicks, so the current
		// level cannot be chosen again until another one is selected.
		switch(level){
			case "1" :
				lev1.GetComponent<BoxCollider> ().enabled = false;
				
				spriteChange.normalSprite = "level_stage1_btn2";
				spriteChange.hoverSprite = "level_stage1_btn2";
				spriteChange.pressedSprite = "level_stage1_btn2";
				spriteChange.disabledSprite = "level_stage1_btn2"; 
				lev1.GetComponentInChildren<UISprite>().spriteName = "level_stage1_btn2";
				break;
			case "2" :
				lev2.GetComponent<BoxCollider> ().enabled = false;
				
				spriteChange2.normalSprite = "ice_2_off";
				spriteChange2.hoverSprite = "ice_2_off";
				spriteChange2.pressedSprite = "ice_2_off";
				spriteChange2.disabledSprite = "ice_2_off"; 
				lev2.GetComponentInChildren<UISprite>().spriteName = "ice_2_off";
				break;
			case "3" :
				lev3.GetComponent<BoxCollider> ().enabled = false;
				
				spriteChange3.normalSprite = "ocean_3_off";
				spriteChange3.hoverSprite = "ocean_3_off";
				spriteChange3.disabledSprite = "ocean_3_off"; 
				spriteChange3.pressedSprite = "ocean_3_off";
				lev3.GetComponentInChildren<UISprite>().spriteName = "ocean_3_off";
				break;
			case "4" :
				lev4.GetComponent<BoxCollider> ().enabled = false;
				
				spriteChange4.normalSprite = "volcano_4_off";
				spriteChange4.hoverSprite = "volcano_4_off";
				spriteChange4.disabledSprite = "volcano_4_off"; 
				spriteChange4.pressedSprite = "volcano_4_off";
				lev4.GetComponentInChildren<UISprite>().spriteName = "volcano_4_off";
				break;
			case "5" :
				lev5.GetComponent<BoxCollider> ().enabled = false;
				
				spriteChange5.normalSprite = "desert_5_off";
				spriteChange5.hoverSprite = "desert_5_off";
				spriteChange5.pressedSprite = "desert_5_off";
				spriteChange5.disabledSprite = "desert_5_off"; 
				lev5.GetComponentInChildren<UISprite>().spriteName = "desert_5_off";
				break;
			case "6" :
				lev6.GetComponent<BoxCollider> ().enabled = false;
				spriteChange6.normalSprite = "level_stage6_btn2";
				spriteChange6.hoverSprite = "level_stage6_btn2";
				spriteChange6.pressedSprite = "level_stage6_btn2";
				spriteChange6.disabledSprite = "level_stage6_btn2"; 
				
				
				lev6.GetComponentInChildren<UISprite>().spriteName = "level_stage6_btn2";
				break;
			case "7" :
				lev7.GetComponent<BoxCollider> ().enabled = false;
				spriteChange7.normalSprite = "level_stage7_btn2";
				spriteChange7.hoverSprite = "level_stage7_btn2";
				spriteChange7.pressedSprite = "level_stage7_btn2";
				spriteChange7.disabledSprite = "level_stage7_btn2"; 
				
				
				lev7.GetComponentInChildren<UISprite>().spriteName = "level_stage7_btn2";
				break;
			default:
				break;
		}		
		
	}	

	/// <summary>
	/// Every level_N handler follows the same order: store the level, restyle the buttons, then
	/// drop the old grids.
	/// </summary>
	public void level_1(){
		level="1";
		reset ();
		Destroy (grid);
		Destroy (globalTopThreeGrid);
		// Unity's Destroy only takes effect at the end of the frame. Deferring the rebuild through
		// Invoke keeps the new grids from being created while the old ones still exist.
		Invoke ("setupGridAgain", 0.0001f);
	}
	public void level_2(){
		level="2";
		reset ();
		Destroy (grid);
		Destroy (globalTopThreeGrid);
		Invoke ("setupGridAgain", 0.0001f);
	}
	public void level_3(){
		level="3";
		reset ();
		Destroy (grid);
		Destroy (globalTopThreeGrid);
		Invoke ("setupGridAgain", 0.0001f);
	}
	public void level_4(){
		level="4";
		reset ();
		Destroy (grid);
		Destroy (globalTopThreeGrid);
		Invoke ("setupGridAgain", 0.0001f);
	}
	public void level_5(){
		level="5";
		reset ();
		Destroy (grid);
		Destroy (globalTopThreeGrid);
		Invoke ("setupGridAgain", 0.0001f);
	}
	public void level_6(){
		level="6";
		reset ();
		Destroy (grid);
		Destroy (globalTopThreeGrid);
		Invoke ("setupGridAgain", 0.0001f);
	}
	public void level_7(){
		level="7";
		reset ();
		Destroy (grid);
		Destroy (globalTopThreeGrid);
		Invoke ("setupGridAgain", 0.0001f);
	}

	/// <summary>
	/// Exists so setupGrid can be called by name through Invoke.
	/// </summary>
	private void setupGridAgain(){
		
		setupGrid ();
		
	}
	
	

	/// <summary>
	/// Destroy is deferred, so the rest of this method still runs on this object. The new panel is
	/// loaded from Resources, placed under the camera cached in Start and scaled to 0.95.
	/// </summary>
	public void classicLevelButton(){
		Destroy (this.gameObject);
		GameObject leaderPanel = Instantiate (Resources.Load ("leaderBoard_panel"), Vector3.zero, Quaternion.identity) as GameObject;
		leaderPanel.transform.parent = MCamera.transform;    		
    	leaderPanel.transform.localScale = new Vector3 (0.95f, 0.95f, 0.95f);
		
		
		
	}





}
