/*
 * Checks ZNetWork and ZPackage over the local machine. The first test starts the program's host as
 * a child process, has it add a receiving ZNetWork and start its TCP and broadcast loops by typed
 * commands, then connects and sends from this process; the host's standard output is gathered and
 * polled for the lines each step should print. The second test round-trips ZPackage frames and
 * packs a nested struct found by reflection.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using UnityEngine;
using Xunit;

/// <summary>ZNetWork on this machine only, and ZPackage's framing.</summary>
public class NetworkTests
{
	/// <summary>
	/// ZNetWork's receive loops never end, so its receiving side runs in the program itself (the host, a child process,
	/// driven by typed commands, ended by `quit`); this process is the sending side. ZNetWork.Start sets 127.0.0.1:7007.
	/// </summary>
	[Fact]
	public void ZNetWork_ReceivesWhatConnectTcpSendMessageAndSendBroadcastSend()
	{
		// Binding and releasing TCP and UDP on 7007 throws here if the port is taken, so a busy
		// port fails the test before the host starts.
		TcpListener free = new TcpListener(IPAddress.Any, 7007);
		free.Start();
		free.Stop();
		new UdpClient(7007).Dispose();
		ProcessStartInfo start = new ProcessStartInfo("dotnet", "exec \"" + Path.Combine(AppContext.BaseDirectory, "Host.dll") + "\"");
		start.RedirectStandardInput = start.RedirectStandardOutput = true;
		// A new temporary directory for both data paths gives the host empty saved data.
		start.Environment["ENGINE_PERSISTENT_DATA_PATH"] = start.Environment["ENGINE_DATA_PATH"] = Directory.CreateTempSubdirectory().FullName;
		StringBuilder output = new StringBuilder();
		// Polls every 50 ms, 200 times (about 10 s), under the lock the output handler takes;
		// false on timeout.
		Func<string, bool> saw = text =>
		{
			for (int i = 0; i < 200; i++, Thread.Sleep(50))
				lock (output)
					if (output.ToString().Contains(text))
						return true;
			return false;
		};
		using (Process host = Process.Start(start))
		{
			try
			{
				// The handler is attached before reading begins so no early line is missed.
				host.OutputDataReceived += (sender, line) => { lock (output) output.AppendLine(line.Data); };
				host.BeginOutputReadLine();
				host.StandardInput.WriteLine("add ZPurchase ZNetWork");
				host.StandardInput.WriteLine("wait 0.05");
				host.StandardInput.WriteLine("send ZPurchase StartReceiveTcpMessage");
				host.StandardInput.WriteLine("send ZPurchase StartReceiverBroadcast");
				// Both loops must report ready before the client connects; the output so far is
				// the failure message.
				Assert.True(saw("WaitForClient") && saw("Ready_Receive"), output.ToString());

				Run.Fresh();
				ZNetWork client = new GameObject("Client").AddComponent<ZNetWork>();
				client.ip = "127.0.0.1";
				client.port = 7007;
				Assert.True(client.ConnectTcp());
				// Encoding.Unicode sends the text as UTF-16 bytes.
				client.SendMessage(Encoding.Unicode.GetBytes("PATA PATA PATA PON"));
				client.SendBroadcast("PON PON PATA PON");
				Assert.True(saw("Client_Ok") && saw("PATA PATA PATA PON") && saw("PON PON PATA PON"), output.ToString());
				host.StandardInput.WriteLine("quit");
				Assert.True(host.WaitForExit(10000));
			}
			finally
			{
				// A failed assertion still ends the host so it does not keep the port.
				if (!host.HasExited)
					host.Kill();
			}
		}
	}

	[Fact]
	public void ZPackage_FramesUnframesAndPacksItsStruct()
	{
		byte[] pata = Encoding.ASCII.GetBytes("PATA"), pon = Encoding.ASCII.GetBytes("PON!!");
		// Two frames joined end to end unframe back into the two payloads, in order.
		Assert.Equal(new[] { pata, pon }, ZPackage.GetReMes(ZPackage.GetSendMes(pata).Concat(ZPackage.GetSendMes(pon)).ToArray()));

		Type type = typeof(ZPackage).GetNestedType("TryStruct", BindingFlags.NonPublic);
		object sent = Activator.CreateInstance(type);
		type.GetField("tInt").SetValue(sent, 7);
		type.GetField("str").SetValue(sent, "drum");
		type.GetField("tIntL").SetValue(sent, new[] { 1, 2, 3, 4, 5, 6 });
		byte[] bytes = ZPackage.StructToBytes(sent);
		// 4 bytes for tInt, 256 for str, 6 × 4 = 24 for tIntL: 284 in all.
		Assert.Equal(4 + 256 + 6 * 4, bytes.Length);
		object back = ZPackage.BytesToStruct(ZPackage.GetReMes(ZPackage.GetSendMes(bytes))[0], type);
		Assert.Equal(7, type.GetField("tInt").GetValue(back));
		Assert.Equal("drum", type.GetField("str").GetValue(back));
		Assert.Equal(new[] { 1, 2, 3, 4, 5, 6 }, type.GetField("tIntL").GetValue(back));
		// Eight bytes, fewer than the struct's size, give null.
		Assert.Null(ZPackage.BytesToStruct(new byte[8], type));
	}
}
