/*
 * Shows the stored count of each of five power-ups. When the panel is enabled after a power-up was
 * taken, it adds one to the stored count chosen by Player_Motion.waveIndex. Counts persist in
 * PlayerPrefs. The static fields mirror them, but the labels always read PlayerPrefs. close
 * replaces this panel with a new HomePanel under the camera.
 */
using UnityEngine;

public class PowerUpPanelScript : MonoBehaviour {
	
	public UILabel p1;
	public UILabel p2;
	public UILabel p3;
	public UILabel p4;
	public UILabel p5;
	
	private static int power1;
	private static int power2;
	private static int power3;
	private static int power4;
	private static int power5;
	
	GameObject MCamera;
	Player_Motion pm;
	PowerSelect ps;
	int i;
	
	/// <summary>
	/// ps must be set here because OnEnable, which reads ps.powerTaken, runs before Start.
	/// </summary>
	void Awake() {
		ps = GameObject.Find ("API").GetComponent<PowerSelect>();
	}
	
	void Start () {
		MCamera = GameObject.Find("Camera");
		pm = (Player_Motion) FindObjectOfType(typeof(Player_Motion));
		
		power1 = PlayerPrefs.GetInt("TB3");
		power2 = PlayerPrefs.GetInt("TB5");
		power3 = PlayerPrefs.GetInt("SH3");
		power4 = PlayerPrefs.GetInt("SH5");
		power5 = PlayerPrefs.GetInt("QR");
		
		// Start follows the first OnEnable, so this first display already includes that increment.
		// Later enables do not refresh the labels here.
		DisplayPowerUpsValue();
		
		Debug.Log(ps);
	}
	
	/// <summary>
	/// A key that was never saved reads as 0.
	/// </summary>
	public void DisplayPowerUpsValue()
	{
		p1.text =  PlayerPrefs.GetInt("TB3").ToString();
		p2.text = PlayerPrefs.GetInt("TB5").ToString();
		p3.text = PlayerPrefs.GetInt("SH3").ToString();
		p4.text = PlayerPrefs.GetInt("SH5").ToString();
		p5.text = PlayerPrefs.GetInt("QR").ToString();
		
	}
	
	void Update () {
		
	}
	
	void OnEnable() {
		
		if(ps.powerTaken)
		{
			// The waveIndex values map as 0 to TB3, 1 to SH3, 2 to TB5, 3 to SH5 and 4 to QR. Any
			// other value changes nothing.
			if(Player_Motion.waveIndex == 0) {
				power1++;
				PlayerPrefs.SetInt("TB3", PlayerPrefs.GetInt("TB3") + 1);
			}
			if(Player_Motion.waveIndex == 1) {
				power3++;
				PlayerPrefs.SetInt("SH3", PlayerPrefs.GetInt("SH3") + 1);
			}
			
			
			if(Player_Motion.waveIndex == 2) {
				power2++;
				PlayerPrefs.SetInt("TB5", PlayerPrefs.GetInt("TB5") + 1);
			}
			if(Player_Motion.waveIndex == 3) {
				power4++;
				PlayerPrefs.SetInt("SH5", PlayerPrefs.GetInt("SH5") + 1);
			}
			
			
			if(Player_Motion.waveIndex == 4) {
				power5++;
				PlayerPrefs.SetInt("QR", PlayerPrefs.GetInt("QR") + 1);
			}
			
		}
	}
	
	
	public void close() {
		// Destroy takes effect at the end of the frame, so the rest of this method still runs.
		// MCamera was found in Start.
		Destroy(this.gameObject);

		GameObject HomePanel = Instantiate(Resources.Load("HomePanel"), Vector3.zero, Quaternion.identity) as GameObject;
		HomePanel.transform.name = "HomePanel";
		HomePanel.transform.parent = MCamera.transform;
		HomePanel.transform.localScale = new Vector3 (1, 1, 1);
	}
}
