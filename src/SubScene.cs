/*
 * Draws a full-width label and a Back button with the immediate-mode GUI; Back loads "MainScene".
 */
using UnityEngine;

/// <summary>
/// ExecuteInEditMode makes OnGUI also run in the editor outside Play mode.
/// </summary>
[ExecuteInEditMode]
public class SubScene : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
	
	void OnGUI ()
	{
		float x = 50;
		float y = 50;
		float width = Screen.width - x * 2;
		float height = 100;
		float gap = 25;
		
		GUI.Label (new Rect (x, y, width, height), "GCM can be received even when Application.LoadLevel is called");	
		// The button starts 25 px below the label's top.
		y += gap;

		if (GUI.Button (new Rect (x, y, width, height), "Back")) {
			Application.LoadLevel ("MainScene");
		}
	}
}
