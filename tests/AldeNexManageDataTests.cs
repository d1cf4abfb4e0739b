using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using AldeNex;
using Microsoft.Win32;
using Xunit;
using static Tests.AldeNexUi;

namespace Tests
{
	// Manage Data: the data program is another program, found through its uninstall entry in the
	// registry (Mono's file-backed registry here), or its installer is downloaded and run. The
	// stand-in program (stubs/DataProgram, DataLogger.exe beside the tests) notes each start in
	// DataLogger.started beside itself.
	public class AldeNexManageDataTests : IDisposable
	{
		static readonly string s_uninstall = Environment.Is64BitOperatingSystem
			? @"SOFTWARE\Wow6432Node\Microsoft\Windows\CurrentVersion\Uninstall"
			: @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall";
		readonly string m_entry = s_uninstall + @"\AldeNexTest" + Guid.NewGuid().ToString("N");
		readonly string m_dir = Path.Combine(Path.GetTempPath(), "AldeNexData" + Guid.NewGuid().ToString("N"));
		readonly string m_savedFolder = MainForm.APPLICATIONDATAFOLDER;
		static readonly string s_standIn = Path.Combine(Path.GetDirectoryName(typeof(AldeNexManageDataTests).Assembly.Location), "DataLogger.exe");

		public AldeNexManageDataTests()
		{
			Directory.CreateDirectory(m_dir);
			MainForm.APPLICATIONDATAFOLDER = m_dir;
			SimulatedLogger.Attached = null;
		}

		public void Dispose()
		{
			Registry.LocalMachine.DeleteSubKeyTree(m_entry, false);
			MainForm.APPLICATIONDATAFOLDER = m_savedFolder;
			Directory.Delete(m_dir, true);
		}

		void WriteUninstallEntry(string displayName, string installLocation)
		{
			using (RegistryKey key = Registry.LocalMachine.CreateSubKey(m_entry))
			{
				key.SetValue("DisplayName", displayName);
				key.SetValue("InstallLocation", installLocation);
			}
		}

		static void ClickManageDataAndWaitForClose(MainForm form)
		{
			Find<Button>(form, "advancedBrarivanBtn").PerformClick();
			PumpUntil(() => form.IsDisposed, 5000);
			Assert.True(form.IsDisposed);
		}

		static string WaitForStart(string folder)
		{
			string marker = Path.Combine(folder, "DataLogger.started");
			var watch = System.Diagnostics.Stopwatch.StartNew();
			while (!File.Exists(marker) && watch.ElapsedMilliseconds < 15000)
				Thread.Sleep(100);
			return File.Exists(marker) ? File.ReadAllText(marker) : "";
		}

		// Installed: the program named by the entry's InstallLocation is started and the wizard closes.
		[Fact]
		public void StartsTheInstalledDataProgram()
		{
			string install = Path.Combine(m_dir, "Data Program");
			Directory.CreateDirectory(install);
			File.Copy(s_standIn, Path.Combine(install, "DataLogger.exe"));
			WriteUninstallEntry("BrariVan DataLogger", install);

			var form = new MainForm();
			form.Show();
			ClickManageDataAndWaitForClose(form);

			Assert.Contains("started", WaitForStart(install));
		}

		// Not installed: after the notice, the installer is downloaded from the address the setting
		// gives (here a local server) into the user's Temp folder as DataLogger.exe and run.
		[Fact]
		public void DownloadsAndRunsTheInstallerWhenNotInstalled()
		{
			WriteUninstallEntry("Some Other Program", m_dir);
			string savedAddress = MainForm.DataProgramDownloadAddress;
			string savedDataHome = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
			string dataHome = Path.Combine(m_dir, "local");
			Directory.CreateDirectory(Path.Combine(dataHome, "Temp"));
			Environment.SetEnvironmentVariable("XDG_DATA_HOME", dataHome);

			var probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			var server = new HttpListener();
			server.Prefixes.Add("http://127.0.0.1:" + port + "/");
			server.Start();
			string requested = null;
			var serving = new Thread(() =>
			{
				try
				{
					HttpListenerContext c = server.GetContext();
					requested = Uri.UnescapeDataString(c.Request.Url.AbsolutePath);
					byte[] body = File.ReadAllBytes(s_standIn);
					c.Response.ContentLength64 = body.Length;
					c.Response.OutputStream.Write(body, 0, body.Length);
					c.Response.Close();
				}
				catch (HttpListenerException)
				{
				}
			});
			serving.IsBackground = true;
			serving.Start();
			MainForm.DataProgramDownloadAddress = "http://127.0.0.1:" + port + "/BrariVan Software/setup.exe";
			try
			{
				var form = new MainForm();
				form.Show();
				using (var boxes = new MessageBoxAnswerer())
				{
					ClickManageDataAndWaitForClose(form);
					Assert.Single(boxes.Shown);
					Assert.Contains("Click OK to download", boxes.Shown[0]);
				}

				Assert.Equal("/BrariVan Software/setup.exe", requested);
				string temp = Path.Combine(dataHome, "Temp");
				Assert.Equal(File.ReadAllBytes(s_standIn), File.ReadAllBytes(Path.Combine(temp, "DataLogger.exe")));
				Assert.Contains("started", WaitForStart(temp));
			}
			finally
			{
				server.Close();
				MainForm.DataProgramDownloadAddress = savedAddress;
				Environment.SetEnvironmentVariable("XDG_DATA_HOME", savedDataHome);
			}
		}
	}
}
