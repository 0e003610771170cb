/*
 * Logs today's date once at Start; OnGUI draws nothing.
 */
using UnityEngine;
using System;

public class serverData : MonoBehaviour
{
    void OnGUI()
    {
    }
    void Start()
    {
        Debug.Log(DateTime.Today.ToString());
    }
}
