/*
 * Manages the shield and turbo-boost power-ups of the object it sits on. The public methods
 * shield3Sec, shield5Sec, boost3Sec and boost5Sec each check stock stored in PlayerPrefs, spend
 * one unit, spawn a timed child effect and raise a flag. FixedUpdate then times the active effect
 * through an else-if chain, clears its flag when it ends and greys out any button that can no
 * longer be used. Static flags and timers outlive a scene reload, so Start resets them only when
 * no run time has been recorded. Moving scenery adds turboSpeed to its own scroll speed.
 */
using System;
using UnityEngine;

public class PowerUpControl : MonoBehaviour {
	/// <summary>
	/// Public static shield flags, set when a shield is bought or resumed and cleared by
	/// FixedUpdate once timer passes delay3 or delay7.
	/// </summary>
	public static bool protectedState3 = false;
	public static bool protectedState5 = false;
	/// <summary>
	/// Raised only while the matching boost branch of FixedUpdate runs, and cleared when that boost
	/// ends.
	/// </summary>
	public static bool protectedBoost1= false;
	public static bool protectedBoost2= false;
	
	/// <summary>
	/// Prefabs loaded from Resources in Start; the fields below hold the instances spawned from
	/// them.
	/// </summary>
	private GameObject _shield3;
	private GameObject _shield5;
	private GameObject _powerUp;
	private GameObject _boost3;
	private GameObject _boost5;

	private GameObject shield3 = null;
	private GameObject shield5 = null;
	private GameObject boost3 = null;
	private GameObject boost5 = null;
	private GameObject cameraShake =null;
	private GameObject cam =null;

	/// <summary>
	/// Buttons whose child UISprite is switched to a "_pressed" sprite to show it is unavailable:
	/// powerUp1 and powerUp2 are the shields, powerUp3 and powerUp4 the boosts.
	/// </summary>
	public GameObject powerUp1 =null;
	public GameObject powerUp2 = null;
	public GameObject powerUp3 = null;
	public GameObject powerUp4 = null;

	private bool boost3Bool = false;
	private bool boost5Bool = false;
	/// <summary>
	/// Is 3.5 while a boost runs and 0 otherwise.
	/// </summary>
	public float turboSpeed = 0;
	/// <summary>
	/// tbTimer counts up in FixedUpdate, and once it passes tbDelay no boost can be started.
	/// </summary>
	public float tbDelay = 5;
	public float tbTimer = 0.0f;
	/// <summary>
	/// One timer is shared by all four effects and reset to 0 when an effect ends. delay3 and
	/// delay7 are effect lengths, shortened on resume and restored to 3 and 7 afterwards.
	/// </summary>
	private float timer = 0;
	private float delay3 = 3;
	private float delay7 = 7;
	private float innerTimer = 0.0f;
	/// <summary>
	/// actualTimer keeps the run time at which a shield was bought, and remainingTime is derived
	/// from it on resume.
	/// </summary>
	private static float remainingTime = 0;
	private static float actualTimer = 0;

	private int rPowerUp = 0;
	private float rPowerTime = 0;
	private Color startColor;
	// Use this for initialization
	void Awake(){
		ps = FindObjectOfType(typeof(PowerSelect)) as PowerSelect;
	}
	/// <summary>
	/// After5sec and onceTb each lock out boosts for the rest of the run once they are set.
	/// </summary>
	private bool After5sec = false;
	private bool onceTb = false;
	/// <summary>
	/// once turns true as soon as a shield starts ticking and blocks any further shield this run;
	/// tbControl does the same for boosts.
	/// </summary>
	public static bool once = false;
	public static bool tbControl = false;

	void Start () {

		// All three run timers at zero means a fresh run, so the static boost lock and shield
		// timing are cleared; otherwise they carry over.
		if(Player_Motion.time == 0 && Player_Motion.timeClassic ==0 && Player_Motion.timeChallenge == 0){
			tbControl = false;
			remainingTime = 0;
			actualTimer = 0;
		}

		// Grey out each button that has no stock or whose kind was already used this run.
		if(PlayerPrefs.GetInt("SH3") <= 0 ||once)
			this.powerUp1.GetComponentInChildren<UISprite>().spriteName = "shield3sec_pressed";
		if(PlayerPrefs.GetInt("TB3") <= 0 || tbControl)
			this.powerUp3.GetComponentInChildren<UISprite>().spriteName = "tbboost3sec_pressed";

		if(PlayerPrefs.GetInt("SH5") <= 0 || once )
			this.powerUp2.GetComponentInChildren<UISprite>().spriteName = "shield5sec_pressed";
		if(PlayerPrefs.GetInt("TB5") <= 0 || tbControl)
			this.powerUp4.GetComponentInChildren<UISprite>().spriteName = "tbboost5sec_pressed";
		
		_shield3 =Resources.Load("shield3")as GameObject;
		_shield5 =Resources.Load("shield5")as GameObject;
		_boost3 =Resources.Load("TurboBoost")as GameObject;
		_boost5 =Resources.Load("TurboBoost1")as GameObject;


		// shouldPos is the world point at 15% of the viewport width, at the object's height and
		// depth, that the object drifts back toward after a boost.
		viewPos = GameObject.Find ("Camera").camera.WorldToViewportPoint (transform.position);
		viewPos = new Vector3(0.15f,viewPos.y,viewPos.z);
		shouldPos = GameObject.Find ("Camera").camera.ViewportToWorldPoint (viewPos);
	}

	private PowerSelect ps;

	Vector3 viewPos;
	private Vector3 shouldPos;
	public Camera Mcamera;
	public bool cameraPresent = false;

	void FixedUpdate(){

		// Nothing is timed or redrawn while Player_Motion.afterTransition is true.
		if (Player_Motion.afterTransition == false) {

			// With the default tbDelay of 5, boosts can only be started in the first 5 seconds.
			if (tbTimer <= tbDelay) {
				tbTimer += Time.deltaTime;
			} else if (tbTimer > tbDelay) {
				After5sec = true;
				powerUp3.GetComponentInChildren<UISprite> ().spriteName = "tbboost3sec_pressed";
				powerUp4.GetComponentInChildren<UISprite> ().spriteName = "tbboost5sec_pressed";
			}

			// Respawns an interrupted shield with only its remaining time, then clears the flag so
			// this runs once. Example: level 3 and actualTimer 38 give remainingTime 20*2-38 = 2,
			// so a 3-second shield returns with delay3 = 1.
			if (Player_Motion.remainingShield == true) {//Comes in this loop everytime you resume from middle after pause remians true till players shield lasts
								
				Debug.Log ("does it come here??");
				if(homeScreenScript.Mode == 0)
				{
					remainingTime =  20*(LevelSelect_Script.levelNum-1) - actualTimer;
				}
				if(homeScreenScript.Mode==2)
					remainingTime = 20*(LevelSelect_Script.levelNum-1) - actualTimer;
				
				Debug.Log("Remaininds dsadbajasdfsfa" + remainingTime);
				if (protectedState3) {
					delay3 = 3 - remainingTime;
					shieldRemaining3Sec();
					Debug.Log("Remaininds dsadbajasdfsfa" + delay3);
				}
				if (protectedState5) {
					delay7 = 7 - remainingTime;
					shieldRemaining5Sec ();
					Debug.Log ("Remaininds dsadbajasdfsfa" + delay7);
				}
				
				Player_Motion.remainingShield = false;

			} else {
				// Shields only tick while a game has started in either mode.
				if (protectedState3 && (Player_Motion.classicStartGame || Player_Motion.startGame)) {
				
					
					// Setting once here rather than at purchase greys out both shield buttons on
					// the icon pass below.
					if (timer <= delay3 && (Player_Motion.classicStartGame || Player_Motion.startGame)) {
						once = true;
						
						timer += Time.deltaTime;
						
						if (innerTimer <= delay3 - 1) {
							innerTimer += Time.deltaTime;
						} else if (innerTimer > delay3 - 1) {
							
							float speed = UnityEngine.Random.Range (0.2f, 0.5f);
							
							innerTimer = 0;
							
						}
						
						
					} else if (timer > delay3 && (Player_Motion.classicStartGame || Player_Motion.startGame)) {
						protectedState3 = false;
						timer = 0;
						delay3 = 3;
					}
					
					
				} else if (protectedState5) {
					
					
					if (timer <= delay7 && (Player_Motion.classicStartGame || Player_Motion.startGame)) {
						once = true;
						timer += Time.deltaTime;
					} else if (timer > delay7 && (Player_Motion.classicStartGame || Player_Motion.startGame)) {
						protectedState5 = false;
						timer = 0;
						delay7 = 7;
					}
					
				} else if (boost3Bool == true) {
					
					
					// For up to delay3 seconds the boost holds turboSpeed at 3.5, keeps the
					// object's rotation level and marks boosts as used.
					if (timer <= delay3) {
						if (LevelSelect_Script.levelNum != 6) {
							turboSpeed = 3.5f;
						} else {
							turboSpeed = 3.5f;
							
						}
						onceTb = true;
						tbControl = true;
						transform.eulerAngles = new Vector3(0, 0, 0);
						protectedBoost1 = true;
						timer += Time.deltaTime;
						// During the first 2 seconds of innerTimer, spawn one camera-shake object
						// (cameraPresent guards this) with destroyTime 3, and push the object
						// right at 1.5 units per second until x reaches 0. After that, ease it
						// left at 1.2 units per second back to shouldPos.x.
						if (innerTimer <= 2) {
							innerTimer += Time.deltaTime;
							
							if(!cameraPresent)
							{
								GameObject myCam = Instantiate(Resources.Load("CameraShaking")) as GameObject;
								ShakeController shakeObj = myCam.GetComponent<ShakeController>();
								shakeObj.destroyTime = 3;
								cameraPresent = true;
							}
							if(gameObject.transform.position.x<0)
								gameObject.transform.position += Vector3.right*Time.deltaTime*1.5f ;
						} else if (innerTimer > 2) {
							
							float speed = UnityEngine.Random.Range (0.2f, 0.4f);
							if(gameObject.transform.position.x>shouldPos.x)
								gameObject.transform.position -= Vector3.right*Time.deltaTime*1.2f ;
							
						}
						
						
					} else if (timer > delay3) {
						Debug.Log (turboSpeed);
						turboSpeed = 0;
						boost3Bool = false;
						After5sec = true;
						timer = 0;
						protectedBoost1 = false;
						
					}
					
				} else if (boost5Bool == true) {
					// Works like the 3-second boost but lasts delay7, with a 6-second push phase
					// and destroyTime 7.
					if (timer <= delay7) {
						if (LevelSelect_Script.levelNum != 6) {
							turboSpeed = 3.5f;
						} else {
							turboSpeed = 3.5f;
							
						}
						onceTb = true;
						tbControl = true;	
						protectedBoost2 = true;
						
						timer += Time.deltaTime;
						
						transform.eulerAngles = new Vector3(0, 0, 0);
						
						if (innerTimer <= 6) {
							innerTimer += Time.deltaTime;
							if(!cameraPresent)
							{
								GameObject myCam = Instantiate(Resources.Load("CameraShaking")) as GameObject;
								ShakeController shakeObj = myCam.GetComponent<ShakeController>();
								shakeObj.destroyTime = 7;
								cameraPresent = true;
							}
							if(gameObject.transform.position.x<0)
								gameObject.transform.position += Vector3.right*Time.deltaTime*1.5f ;
						} else if (innerTimer > 6) {
							if(gameObject.transform.position.x>shouldPos.x)
								gameObject.transform.position -= Vector3.right*Time.deltaTime*1.2f ;
						}
					} else if (timer > delay7) {
						turboSpeed = 0;
						protectedBoost2 = false;
						boost5Bool = false;
						After5sec = true;
						timer = 0;
					}
				}
				
			}
			
			
			
			
			// Icons are re-applied every step because the purchase methods can change flags and
			// stock between steps.
			if (once) {
				powerUp1.GetComponentInChildren<UISprite> ().spriteName = "shield3sec_pressed";
				powerUp2.GetComponentInChildren<UISprite> ().spriteName = "shield5sec_pressed";
				
			}
			if ((After5sec == true ||onceTb==true)||(tbControl)){
				powerUp3.GetComponentInChildren<UISprite> ().spriteName = "tbboost3sec_pressed";
				powerUp4.GetComponentInChildren<UISprite> ().spriteName = "tbboost5sec_pressed";
			}
			
			
			// Stock counts live in PlayerPrefs under SH3, SH5, TB3 and TB5, and empty stock always
			// greys its button.
			if(PlayerPrefs.GetInt("TB3") <= 0)
				powerUp3.GetComponentInChildren<UISprite>().spriteName = "tbboost3sec_pressed";
			
			if(PlayerPrefs.GetInt("TB5") <= 0)
				powerUp4.GetComponentInChildren<UISprite>().spriteName = "tbboost5sec_pressed";
			
			if(PlayerPrefs.GetInt("SH3") <= 0)
				powerUp1.GetComponentInChildren<UISprite>().spriteName = "shield3sec_pressed";
			
			
			if(PlayerPrefs.GetInt("SH5") <= 0)
				powerUp2.GetComponentInChildren<UISprite>().spriteName = "shield5sec_pressed";
			

		}
		
		
		
	}

	/// <summary>
	/// Works only with stock, before any shield has run this run and outside a transition. Stores
	/// the mode's run time in actualTimer (mode 0 classic, mode 2 challenge; other modes leave it
	/// as is). Spawns the shield as a child at scale 3, spends one unit and destroys the visual
	/// after 3 seconds, while FixedUpdate times protectedState3 on its own.
	/// </summary>
	public void shield3Sec(){
		Debug.Log ("shield 3 sec");
		if(PlayerPrefs.GetInt("SH3")>0 && once==false && Player_Motion.afterTransition==false)
		{
			FlurryAgent.Instance.logEvent("Shield 3sec Used");
			protectedState3 = true;
			if(homeScreenScript.Mode == 0)
			{
				actualTimer = Player_Motion.timeClassic;
				Debug.Log(actualTimer);
			}
			if(homeScreenScript.Mode==2)
			{
				actualTimer = Player_Motion.timeChallenge;
				Debug.Log(actualTimer);
			}	
				
			shield3 = Instantiate(_shield3) as GameObject;
			shield3.name = "shield3";
			shield3.transform.parent = gameObject.transform;
			shield3.transform.localScale = new Vector3(3, 3, 3);
			shield3.transform.localPosition = new Vector3(0, 0, 0);
			PlayerPrefs.SetInt("SH3", PlayerPrefs.GetInt("SH3") - 1);
			Destroy(shield3, 3f);
		}
	}
	/// <summary>
	/// Respawns the 3-second shield for the shortened delay3 set in FixedUpdate, without spending
	/// stock.
	/// </summary>
	private void shieldRemaining3Sec(){
		Debug.Log ("aaya yahahn pe");
		shield3 = Instantiate(_shield3) as GameObject;
		shield3.name = "shield3";
		shield3.transform.parent = gameObject.transform;
		shield3.transform.localScale = new Vector3(3, 3, 3);
		shield3.transform.localPosition = new Vector3(0, 0, 0);
		Destroy(shield3, delay3);
	}
	
	/// <summary>
	/// Respawns the 7-second shield for the shortened delay7, without spending stock.
	/// </summary>
	private void shieldRemaining5Sec(){
		Debug.Log ("aaya yahahn pe 5");
		shield5 = Instantiate(_shield5) as GameObject;
		shield5.name = "shield5";
		shield5.transform.parent = gameObject.transform;
		shield5.transform.localScale = new Vector3(3, 3, 3);
		shield5.transform.localPosition = new Vector3(0, 0, 0);
		Destroy(shield5, delay7);
	}
	/// <summary>
	/// Same as shield3Sec but for SH5 stock, lasting 7 seconds.
	/// </summary>
	public void shield5Sec(){
		Debug.Log ("shield 5 sec");
		
		if(PlayerPrefs.GetInt("SH5")>0 && once==false && Player_Motion.afterTransition==false)
		{
			FlurryAgent.Instance.logEvent("Shield 7sec Used");
			protectedState5 = true;
			if(homeScreenScript.Mode == 0)
				{
				actualTimer = Player_Motion.timeClassic;
				Debug.Log(actualTimer);
			}
			if(homeScreenScript.Mode==2)
			{
				actualTimer = Player_Motion.timeChallenge;
				Debug.Log(actualTimer);
			}
		
			shield5 = Instantiate(_shield5) as GameObject;
			shield5.name = "shield5";
			shield5.transform.parent = gameObject.transform;
			shield5.transform.localScale = new Vector3(3, 3, 3);
			shield5.transform.localPosition = new Vector3(0, 0, 0);
			PlayerPrefs.SetInt("SH5", PlayerPrefs.GetInt("SH5") - 1);
			Destroy(shield5, 7f);
		}
	}
	
	public void boost3Sec(){
		// Turbo needs stock, must be within the opening tbDelay window, only one boost of either
		// length per run, and no shield running, since FixedUpdate runs one effect at a time.
		if(PlayerPrefs.GetInt("TB3") > 0 && After5sec == false && onceTb==false && Player_Motion.afterTransition==false && !tbControl && !protectedState3 && !protectedState5)
		{
			FlurryAgent.Instance.logEvent("Boost 3sec Used");
			boost3Bool = true;

			// The visual is parented to the object, offset behind it and removed after 3 seconds,
			// while FixedUpdate keeps turboSpeed for delay3.
			boost3 = Instantiate(_boost3) as GameObject;
			boost3.name = "boost3";
			boost3.transform.parent = gameObject.transform;
			boost3.transform.localScale = new Vector3(6.37f, 2.15f, 1f);
			boost3.transform.localPosition = new Vector3(-2.08f, 0.1f, 0);
			boost3.transform.eulerAngles = new Vector3(0, 0, 0);
			PlayerPrefs.SetInt("TB3", PlayerPrefs.GetInt("TB3") - 1);
			Destroy(boost3, 3f);
			
		}
	}
	void OnDestroy(){
		
	}
	
	/// <summary>
	/// Mirror of boost3Sec for TB5 stock, lasting 7 seconds.
	/// </summary>
	public void boost5Sec(){
		if(PlayerPrefs.GetInt("TB5") > 0 && After5sec == false && onceTb==false && Player_Motion.afterTransition==false && !tbControl && !protectedState3 && !protectedState5)
		{
			FlurryAgent.Instance.logEvent("Boost 7sec Used");
			boost5Bool = true;
			boost5 = Instantiate(_boost5) as GameObject;
			boost5.name = "boost5";
			boost5.transform.parent = gameObject.transform;
			boost5.transform.localScale = new Vector3(6.37f, 2.15f, 1f);
			boost5.transform.localPosition = new Vector3(-2.08f, 0.1f, 0f);
			boost5.transform.eulerAngles = new Vector3(0, 0, 0);
			PlayerPrefs.SetInt("TB5", PlayerPrefs.GetInt("TB5") - 1);
			Destroy(boost5, 7f);
		}
	}

	void remainingTimer(){
		Debug.Log ("in remainijng tinerewfrw");
		Debug.Log ("in remainijng tinerewfrw" + remainingTime);
	}

}
