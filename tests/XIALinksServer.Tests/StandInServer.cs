using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace XIALinksServer.Tests
{
	/// <summary>
	/// Starts the stand-in server (stubs/XIALinksServer, built beside this project) under Mono on a free local
	/// port with a new, empty data folder, and stops it at the end.
	/// </summary>
	public sealed class StandInServer : IDisposable
	{
		private readonly Process _Process;
		private readonly ManualResetEvent _Listening = new ManualResetEvent(false);

		public StandInServer()
		{
			TcpListener portFinder = new TcpListener(IPAddress.Loopback, 0);
			portFinder.Start();
			int port = ((IPEndPoint)portFinder.LocalEndpoint).Port;
			portFinder.Stop();

			DataFolder = Path.Combine(Path.GetTempPath(), "XIALinksServer.Tests." + Guid.NewGuid().ToString("N"));
			Url = string.Format("http://127.0.0.1:{0}", port);

			// tests/XIALinksServer.Tests/bin/<Configuration>/ -> stubs/XIALinksServer/bin/<Configuration>/
			DirectoryInfo output = new DirectoryInfo(Path.GetDirectoryName(typeof(StandInServer).Assembly.Location));
			string exe = Path.Combine(output.Parent.Parent.Parent.Parent.FullName, "stubs", "XIALinksServer", "bin", output.Name, "XIALinksServer.exe");

			_Process = new Process
			{
				StartInfo = new ProcessStartInfo("mono", string.Format("\"{0}\" {1} \"{2}\"", exe, port, DataFolder))
				{
					UseShellExecute = false,
					RedirectStandardInput = true,
					RedirectStandardOutput = true,
					RedirectStandardError = true
				}
			};
			_Process.OutputDataReceived += (sender, e) =>
			{
				if (e.Data != null && e.Data.StartsWith("Listening on "))
				{
					_Listening.Set();
				}
			};
			_Process.ErrorDataReceived += (sender, e) => { };
			_Process.Start();
			_Process.BeginOutputReadLine();
			_Process.BeginErrorReadLine();

			Stopwatch started = Stopwatch.StartNew();
			while (!_Listening.WaitOne(100))
			{
				if (_Process.HasExited || started.Elapsed > TimeSpan.FromSeconds(60))
				{
					Dispose();
					throw new InvalidOperationException("The stand-in server did not start: " + exe);
				}
			}
		}

		/// <summary>Base address of the server, as a client's connection settings name it.</summary>
		public string Url { get; }

		public string DataFolder { get; }

		public void Dispose()
		{
			if (!_Process.HasExited)
			{
				_Process.Kill();
				_Process.WaitForExit();
			}
			if (Directory.Exists(DataFolder))
			{
				Directory.Delete(DataFolder, true);
			}
		}
	}
}
