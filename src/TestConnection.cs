/*
 * Shows three debug buttons in the top-left quarter of the screen. Each builds a ConnectivityTest
 * and runs one check: a stream request to a URL, a raw TCP socket, or a TcpClient to a fixed
 * address on port 80.
 */
using System.Net;
using UnityEngine;

public class TestConnection : MonoBehaviour
{
	public IPAddress _ipAddr;

	void Start(){
	}
	
	void OnGUI() {
		GUILayout.BeginArea(new Rect(0, 0, Screen.width/2, Screen.height/2));
		if(GUILayout.Button("Check Via Stream"))
		{
			ConnectivityTest connection = new ConnectivityTest(){TESTURL = "http://www.google.com"};
			Debug.Log(connection.CheckConnectionViaStream());
		}

		if (GUILayout.Button("Check Via TCP Socket"))
		{
			ConnectivityTest connection = new ConnectivityTest(){_IP="203.0.113.10",_port = 80} ;
			connection.CheckConnectionViaTCPSocket();
		}

		if (GUILayout.Button("Check Via TCPClient"))
		{
			ConnectivityTest connection = new ConnectivityTest(){_IP="203.0.113.10",_port = 80} ;
			connection.CheckConnectionViaTCPClientSocket();
		}

		GUILayout.EndArea();
	}
}
