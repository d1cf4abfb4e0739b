// Plumbing shared by the AldeNex tests: controls by name, the real MainForm opened with a
// simulated logger, the wizard's Next button, and answers to the modal message boxes a path shows.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using AdvancedWizardControl.Wizard;
using AldeNex;
using Xunit;

namespace Tests
{
	// Each test gets its own data folder for the program, and unplugs its logger when done.
	public abstract class AldeNexDataFolder : IDisposable
	{
		readonly string m_savedFolder = MainForm.APPLICATIONDATAFOLDER;

		protected AldeNexDataFolder()
		{
			MainForm.APPLICATIONDATAFOLDER = Path.Combine(Path.GetTempPath(), GetType().Name + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(MainForm.APPLICATIONDATAFOLDER);
		}

		public void Dispose()
		{
			SimulatedLogger.Attached = null;
			Directory.Delete(MainForm.APPLICATIONDATAFOLDER, true);
			MainForm.APPLICATIONDATAFOLDER = m_savedFolder;
		}
	}

	static class AldeNexUi
	{
		public static T Find<T>(Form form, string name) where T : Control
		{
			return (T)form.Controls.Find(name, true)[0];
		}

		public static AdvancedWizard Wizard(Form form)
		{
			return Find<AdvancedWizard>(form, "applicationwzard");
		}

		public static string Page(Form form)
		{
			return Wizard(form).CurrentPage.Name;
		}

		/// <summary>Pumps messages until done() holds or the time is up.</summary>
		public static void PumpUntil(Func<bool> done, int milliseconds)
		{
			var watch = Stopwatch.StartNew();
			while (!done() && watch.ElapsedMilliseconds < milliseconds)
				Application.DoEvents();
		}

		/// <summary>Plugs the logger in, shows the form and waits until the device poll has read it.</summary>
		public static MainForm OpenWithLogger(SimulatedLogger logger)
		{
			SimulatedLogger.Attached = logger;
			var form = new MainForm();
			form.m_UnitRangeFileName = UnitRangeFileFromStartupPath();
			form.Show();
			var serial = Find<TextBox>(form, "loggerinfor2textBox");
			PumpUntil(() => serial.Text != "", 10000);
			Assert.NotEqual("", serial.Text);
			return form;
		}

		/// <summary>
		/// The program reads its unit-range file from its own folder (Application.StartupPath), which
		/// in a test run is the runner's: the file copied beside the tests, as a path from there.
		/// </summary>
		static string UnitRangeFileFromStartupPath()
		{
			var from = new Uri(Path.Combine(Application.StartupPath, "x"));
			var to = new Uri(Path.Combine(Path.GetDirectoryName(typeof(AldeNexUi).Assembly.Location), "UnitRanges.txt"));
			return Uri.UnescapeDataString(from.MakeRelativeUri(to).ToString());
		}

		public static SimulatedLogger Logger(params string[] keyValues)
		{
			var s = new Dictionary<string, string> { { "port", "COM7" }, { "serial", "4711" } };
			for (int i = 0; i < keyValues.Length; i += 2)
				s[keyValues[i]] = keyValues[i + 1];
			return new SimulatedLogger(s);
		}

		/// <summary>Presses the wizard's Next button the given number of times.</summary>
		public static void Next(Form form, int times)
		{
			AdvancedWizard wizard = Wizard(form);
			Button next = wizard.Controls.Find("wizardButtonBar", false)[0].Controls.OfType<Button>().First(b => b.Text == wizard.NextButtonText);
			for (int i = 0; i < times; i++)
				next.PerformClick();
		}

		/// <summary>A data block of the logger read as its DCConfig structure.</summary>
		public static T Read<T>(SimulatedLogger logger, byte obj)
		{
			byte[] bytes = logger.Block(obj);
			GCHandle h = GCHandle.Alloc(bytes, GCHandleType.Pinned);
			try
			{
				return (T)Marshal.PtrToStructure(h.AddrOfPinnedObject(), typeof(T));
			}
			finally
			{
				h.Free();
			}
		}

		public static string Text(byte[] field)
		{
			string s = MainForm.enc.GetString(field);
			int nul = s.IndexOf('\0');
			return nul < 0 ? s : s.Substring(0, nul);
		}
	}

	/// <summary>
	/// While it lives, answers every message box the code shows (Mono's modal MessageBoxForm): with
	/// the given answers in turn, then with OK. Each box is kept in Shown as "caption|text".
	/// </summary>
	sealed class MessageBoxAnswerer : IDisposable
	{
		static readonly Type s_boxType = typeof(MessageBox).GetNestedType("MessageBoxForm", BindingFlags.NonPublic);
		static readonly FieldInfo s_text = s_boxType.GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
		readonly Timer m_timer = new Timer { Interval = 100 };
		readonly Queue<DialogResult> m_answers;
		readonly HashSet<Form> m_answered = new HashSet<Form>();
		public readonly List<string> Shown = new List<string>();

		public MessageBoxAnswerer(params DialogResult[] answers)
		{
			m_answers = new Queue<DialogResult>(answers);
			m_timer.Tick += delegate
			{
				foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
				{
					if (f.GetType() == s_boxType && f.Visible && m_answered.Add(f))
					{
						Shown.Add(f.Text + "|" + s_text.GetValue(f));
						f.DialogResult = m_answers.Count > 0 ? m_answers.Dequeue() : DialogResult.OK;
					}
				}
			};
			m_timer.Start();
		}

		public void Dispose()
		{
			m_timer.Stop();
			m_timer.Dispose();
		}
	}
}
