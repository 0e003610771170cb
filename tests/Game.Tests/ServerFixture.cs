using System;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;

// Runs the server stand-in (stubs/GameServer, built with the tests) as a child process on a free port of
// 127.0.0.1 for as long as a test class uses it; Address is the GAME_SERVER value that reaches it.
public sealed class ServerFixture : IDisposable
{
	readonly Process server;
	public readonly string Address;

	public ServerFixture()
	{
		var listener = new TcpListener(IPAddress.Loopback, 0);
		listener.Start();
		Address = "127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port;
		listener.Stop();
		string dll = typeof(ServerFixture).Assembly.GetCustomAttributes<AssemblyMetadataAttribute>().First(a => a.Key == "GameServerDll").Value;
		var start = new ProcessStartInfo("dotnet") { RedirectStandardOutput = true, RedirectStandardError = true };
		foreach (var arg in new[] { dll, "--urls", "http://" + Address }) start.ArgumentList.Add(arg);
		server = Process.Start(start);
		server.OutputDataReceived += (s, e) => { };
		server.ErrorDataReceived += (s, e) => { };
		server.BeginOutputReadLine();
		server.BeginErrorReadLine();
		for (var wait = Stopwatch.StartNew(); ; Thread.Sleep(100))
		{
			try { using (new TcpClient("127.0.0.1", int.Parse(Address.Split(':')[1]))) return; }
			catch (SocketException) when (wait.Elapsed.TotalSeconds < 30 && !server.HasExited) { }
		}
	}

	public void Dispose()
	{
		server.Kill(true);
		server.WaitForExit();
	}
}
