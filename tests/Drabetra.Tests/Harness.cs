using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Drabetra;

namespace Drabetra.Tests
{
	// Starts the ECU stand-in (stubs/Ecu/ecu.py) on a pty linked at Port, with its own state file.
	public sealed class Ecu : IDisposable
	{
		public static readonly string Port = Environment.GetEnvironmentVariable("ECU_PORT") ?? "/dev/ttyUSB0";
		public static readonly string Root = FindRoot();
		public readonly string State = Path.GetTempFileName();
		Process p;

		public Ecu(string stateJson = null)
		{
			File.WriteAllText(State, stateJson ?? "{}");
			Start();
		}

		public void Start()
		{
			p = Process.Start(new ProcessStartInfo("python3", "\"" + Path.Combine(Root, "stubs/Ecu/ecu.py") + "\" " + Port + " --state \"" + State + "\"")
			{ UseShellExecute = false, RedirectStandardOutput = true });
			string l = p.StandardOutput.ReadLine();
			if (l == null || !l.StartsWith("ready")) throw new Exception("ECU stand-in did not start");
		}

		public void Stop()
		{
			if (p != null && !p.HasExited) { p.Kill(); p.WaitForExit(); }
			File.Delete(Port);
		}

		// Closes the windows a test left open (also when it failed), then stops the stand-in.
		public void Dispose()
		{
			foreach (Form f in new System.Collections.Generic.List<Form>(System.Linq.Enumerable.Cast<Form>(Application.OpenForms))) f.Close();
			Stop();
			File.Delete(State);
		}

		static string FindRoot()
		{
			string d = AppDomain.CurrentDomain.BaseDirectory;
			while (!File.Exists(Path.Combine(d, "Drabetra.csproj"))) d = Path.GetDirectoryName(d.TrimEnd('/'));
			return d;
		}
	}

	// Reaches the form's members by name and runs its message loop.
	public static class Ui
	{
		const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

		public static string InitPath { get { return Path.Combine(Application.StartupPath, "Init.txt"); } }

		public static T Get<T>(object o, string name)
		{
			Type t = o as Type ?? o.GetType();
			FieldInfo f = t.GetField(name, All);
			return (T)(f != null ? f.GetValue(o is Type ? null : o) : t.GetProperty(name, All).GetValue(o is Type ? null : o));
		}

		public static void Set(object o, string name, object v)
		{
			Type t = o as Type ?? o.GetType();
			t.GetField(name, All).SetValue(o is Type ? null : o, v);
		}

		public static object Call(object o, string name, params object[] a)
		{
			Type t = o as Type ?? o.GetType();
			return t.GetMethod(name, All).Invoke(o is Type ? null : o, a);
		}

		// Clicks a CButton as the mouse does (press and release inside it).
		public static void Click(Control button)
		{
			var e = new MouseEventArgs(MouseButtons.Left, 1, 2, 2, 0);
			Call(button, "OnMouseDown", e);
			Call(button, "OnMouseUp", e);
			Application.DoEvents();
		}

		// Acts on the dialog of type T once it is shown (for modal dialogs opened by the code).
		public static void WhenShown<T>(Action<T> act) where T : Form
		{
			var t = new System.Windows.Forms.Timer { Interval = 50 };
			t.Tick += (s, e) =>
			{
				foreach (Form f in Application.OpenForms)
					if (f is T && f.Visible && f.GetType().Name != "MessageBoxForm") { t.Stop(); t.Dispose(); act((T)f); return; }
			};
			t.Start();
		}

		// Closes the next message box the code shows and hands on its text.
		public static void WhenMessage(Action<string> got)
		{
			var t = new System.Windows.Forms.Timer { Interval = 50 };
			t.Tick += (s, e) =>
			{
				foreach (Form f in Application.OpenForms)
					if (f.GetType().Name == "MessageBoxForm" && f.Visible) { t.Stop(); t.Dispose(); got(Get<string>(f, "msgbox_text")); f.Close(); return; }
			};
			t.Start();
		}

		public static bool Pump(Func<bool> until, int ms = 8000)
		{
			Stopwatch w = Stopwatch.StartNew();
			while (w.ElapsedMilliseconds < ms)
			{
				Application.DoEvents();
				if (until()) return true;
				Thread.Sleep(10);
			}
			return until();
		}

		// Starts the program's window as Program.Main does, on the stand-in's port.
		public static Form1 Open(string language = "English", string port = null)
		{
			File.WriteAllLines(InitPath, new[] { port ?? Ecu.Port, language, "0", "0" });
			Set(typeof(Form1), "FL_Connected", false);
			Form1 f = new Form1();
			f.Show();
			return f;
		}

		// Waits until the connect read-out has ended with the last MAP page.
		public static bool ReadOut(Form1 f)
		{
			return Pump(() => Get<byte[]>(f, "Cmd18")[2] == 11 && Get<int>(f, "ReadTable_TimeOut") == 0, 15000) && !Pump(() => false, 300);
		}

		public static Form1 Connect(string language = "English")
		{
			Form1 f = Open(language);
			if (!Pump(() => (bool)Get<bool>(typeof(Form1), "FL_Connected") && Get<int>(typeof(Form1), "Cnt_Comm") < 5, 15000))
				throw new Exception("no connection to the ECU stand-in");
			return f;
		}
	}
}
