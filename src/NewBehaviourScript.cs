/*
 * Empty Unity component whose Start and Update hooks do nothing.
 */
using UnityEngine;

public class NewBehaviourScript : MonoBehaviour
{
	private void Start()
	{
	}

	private void Update()
	{
	}
}
