/*
 * Friend row in the challenge list: a second click on it stores that friend's id and enables the
 * start button.
 */
using UnityEngine;

public class challenge_player : MonoBehaviour
{
	/// <summary>
	/// Static, so it stays set after the panel is destroyed and can be read when the challenge
	/// starts.
	/// </summary>
	public static string friendId;

	private UIImageButton startButtonImage;
	private int count;
	private challangesPanel data;

	private void Start()
	{
		// This needs the challenge panel clone to be in the scene when the row starts.
		data = GameObject.Find("Challanges_Pannel(Clone)").GetComponent<challangesPanel>();
		data.challangePlayerObject();
	}

	private void Update()
	{
	}

	/// <summary>
	/// The first call only counts; from the second call on, every call selects this row's friend
	/// again.
	/// </summary>
	public void checkmark()
	{
		count++;
		Debug.Log("check count" + count);
		if (count > 1)
		{
			int index;
			// A name that does not parse leaves index at 0, which selects the first friend.
			int.TryParse(base.name, out index);
			Debug.Log("parent" + base.name);
			friendId = data.registeredFriends[index].friendUserID;
			Debug.Log("checking id friend" + friendId);
			GameObject.Find("startChallange_button").GetComponent<BoxCollider>().enabled = true;
			GameObject startButton = GameObject.Find("startChallange_button");
			startButtonImage = startButton.GetComponent<UIImageButton>();
			startButtonImage.normalSprite = "start_challenge_on";
			startButtonImage.hoverSprite = "start_challenge_off";
			startButtonImage.disabledSprite = "start_challenge_off";
			startButtonImage.pressedSprite = "start_challenge_off";
			startButton.GetComponentInChildren<UISprite>().spriteName = "start_challenge_on";
		}
	}
}
