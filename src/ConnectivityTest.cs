using System;
using System.IO;
using System.Net.Http;
using System.Net.Sockets;
using UnityEngine;

/// <summary>
/// Reachability check made before server calls. The setting GAME_SERVER=host:port, read at each
/// check, names the server to check in place of _IP:_port and TESTURL's host. Without it there is
/// no server to reach: every check answers false without going out.
/// </summary>
public class ConnectivityTest : MonoBehaviour
{
	public string _IP;
	public int _port;
	public string TESTURL;

	/// <summary>
	/// Milliseconds a check waits for an answer.
	/// </summary>
	const int timeout = 1000;

	public bool CheckConnectionViaTCPSocket()
	{
		string host;
		int port;
		bool reached = false;
		if (Server(out host, out port))
		{
			try
			{
				using (Socket socket = new Socket(SocketType.Stream, ProtocolType.Tcp))
					reached = socket.ConnectAsync(host, port).Wait(timeout) && socket.Connected;
			}
			catch (Exception e) { Debug.Log(e.Message); }
		}
		Debug.Log("Connection via TCP socket to " + host + ":" + port + " " + reached);
		return reached;
	}

	public bool CheckConnectionViaTCPClientSocket()
	{
		string host;
		int port;
		bool reached = false;
		if (Server(out host, out port))
		{
			try
			{
				using (TcpClient client = new TcpClient())
					reached = client.ConnectAsync(host, port).Wait(timeout) && client.Connected;
			}
			catch (Exception e) { Debug.Log(e.Message); }
		}
		Debug.Log("Connection via TcpClient to " + host + ":" + port + " " + reached);
		return reached;
	}

	/// <summary>
	/// Any HTTP answer counts: the server was reached and its stream could be read.
	/// </summary>
	public bool CheckConnectionViaStream()
	{
		string host;
		int port;
		string url = null;
		bool reached = false;
		if (Server(out host, out port))
		{
			url = "http://" + host + ":" + port + new Uri(TESTURL).PathAndQuery;
			try
			{
				using (HttpClient client = new HttpClient())
				{
					client.Timeout = TimeSpan.FromMilliseconds(timeout);
					using (Stream stream = client.GetAsync(url).Result.Content.ReadAsStream())
						stream.ReadByte();
				}
				reached = true;
			}
			catch (Exception e) { Debug.Log(e.Message); }
		}
		Debug.Log("Connection via stream to " + url + " " + reached);
		return reached;
	}

	bool Server(out string host, out int port)
	{
		string server = Environment.GetEnvironmentVariable("GAME_SERVER");
		host = null;
		port = 0;
		if (string.IsNullOrEmpty(server))
		{
			Debug.Log("GAME_SERVER is not set: no server to check");
			return false;
		}
		int colon = server.LastIndexOf(':');
		host = server.Substring(0, colon);
		port = int.Parse(server.Substring(colon + 1));
		return true;
	}
}
