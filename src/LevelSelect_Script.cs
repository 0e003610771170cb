using UnityEngine;

/// <summary>
/// Level select panel. A level plays only once unlocked (PlayerPrefs LastLevel at least its
/// number); its world root replaces the home screen.
/// </summary>
public class LevelSelect_Script : MonoBehaviour {

	/// <summary>
	/// The world being played: 1 Mountain, 2 Ice, 3 Ocean, 4 Volcano, 5 Desert, 6 Jungle, 7 Space.
	/// </summary>
	public static int levelNum;

	static string[] worlds = { "MountainGamePlayUI", "IceGamePlayUI", "OceanGamePlayUI", "VolcanoGamePlayUI", "GamePlayUI", "JungleGamePlayUI", "SpaceGamePlayUI" };

	public void level_1() { Play(1); }
	public void level_2() { Play(2); }
	public void level_3() { Play(3); }
	public void level_4() { Play(4); }
	public void level_5() { Play(5); }
	public void level_6() { Play(6); }
	public void level_7() { Play(7); }

	public void x_button()
	{
		Destroy(gameObject);
		GameObject HomePanel = Instantiate(Resources.Load("HomePanel"), Vector3.zero, Quaternion.identity) as GameObject;
		HomePanel.transform.name = "HomePanel";
		HomePanel.transform.parent = GameObject.Find("HomeScreenUI/Camera").transform;
		HomePanel.transform.localScale = new Vector3(1, 1, 1);
	}

	/// <summary>
	/// The Ice and Volcano generators make their scenery roots ("parent", "parent1") themselves.
	/// </summary>
	void Play(int level)
	{
		if (PlayerPrefs.GetInt("LastLevel") < level)
		{
			Debug.Log("Level " + level + " is locked");
			return;
		}
		homeScreenScript.NewRun();
		levelNum = level;
		Destroy(GameObject.Find("HomeScreenUI"));
		GameObject go = Instantiate(Resources.Load(worlds[level - 1]), Vector3.zero, Quaternion.identity) as GameObject;
		go.transform.name = worlds[level - 1];
	}
}
