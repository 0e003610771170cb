using UnityEngine;

public class Obstacle_Generate : MonoBehaviour {

	public GameObject gameOverPanel;
	public GameObject pausePanel;
	
	float timerSphere;
	float delay;
	float yval;

	// Use this for initialization
	void Start () {
		timerSphere = 0.5f;
		delay =1.5f;
	}
	
	// Update is called once per frame
	void Update () {
	
		// A cloud is spawned each time the timer loops back, every 1.5 seconds.
		timerSphere += Time.deltaTime;
		
		if (timerSphere >= delay)
		{
			timerSphere = 0;
			SphereIns();
		}


	}

	void SphereIns(){
		GameObject cloud = NGUITools.AddChild (GameObject.Find ("Camera"), Resources.Load<GameObject>("enemyCloud"));;
		cloud.transform.localPosition= new Vector3(UnityEngine.Random.Range(655f,705f),UnityEngine.Random.Range(76.9f,324.58f),0);
		if (Player_Motion.atop) {
			cloud.transform.localPosition = new Vector3(UnityEngine.Random.Range(610f,670f),(324.58f),100);
			Player_Motion.atop = false;
		}
		cloud.name = "EnemyCloud";

		// Clouds are destroyed after 5 seconds whatever their position.
		Destroy(cloud, 5);
	}

	public void pauseBtnPressed() {
		// Timescale 0 stops deltaTime-based motion but not InvokeRepeating.
		Time.timeScale = 0;
		GameObject.Find ("startLabel").GetComponent<UILabel> ().text = "Pause";
		pausePanel.SetActive (true);
	}



}
