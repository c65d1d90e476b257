using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Xunit;

// The program keeps one set of settings, files and plug-ins per folder: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Localize.Net.Tests
{
	/// <summary>
	/// Runs the program's code as the program runs it: its folder (Application.ExecutablePath) is
	/// the test output folder, where Localize.Net.exe and its plug-ins are copied.
	/// </summary>
	internal static class TestProgram
	{
		[DllImport("__Internal")]
		private static extern int mono_runtime_set_main_args(int argc, string[] argv);

		private static bool started;

		/// <summary>
		/// Points Application.ExecutablePath (Mono reads it from the command line) at the copy of
		/// Localize.Net.exe beside the tests, and returns that folder.
		/// </summary>
		public static string Start()
		{
			if (!started)
			{
				mono_runtime_set_main_args(1, new[] { Path.Combine(Folder, "Localize.Net.exe") });
				Application.EnableVisualStyles();
				started = true;
			}
			return Folder;
		}

		public static string Folder
		{
			get { return AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar); }
		}

		/// <summary>
		/// A new empty folder for one test's files.
		/// </summary>
		public static string NewWorkFolder()
		{
			string dir = Path.Combine(Path.GetTempPath(), "locnet-tests", Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			return dir;
		}

		/// <summary>
		/// Answers the next modal window of type T (a dialog or a message box, which is a Form
		/// under Mono) once it shows: the action runs on it from the window's own message loop.
		/// </summary>
		public static Timer WhenShown<T>(Action<T> answer) where T : Form
		{
			Timer timer = new Timer();
			timer.Interval = 50;
			timer.Tick += delegate
			{
				foreach (Form form in Application.OpenForms)
				{
					T found = form as T;
					if (found != null && found.Visible)
					{
						timer.Stop();
						timer.Dispose();
						answer(found);
						return;
					}
				}
			};
			timer.Start();
			return timer;
		}

		/// <summary>
		/// Answers the next message box (under Mono a form of System.Windows.Forms itself) with the
		/// result, after the next step, if any, is set up; seeText, if given, receives its text.
		/// </summary>
		public static Timer AnswerMessageBox(DialogResult result, Action next = null, Action<string> seeText = null)
		{
			Timer timer = new Timer();
			timer.Interval = 50;
			timer.Tick += delegate
			{
				Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Assembly == typeof(Form).Assembly);
				if (box != null)
				{
					timer.Stop();
					timer.Dispose();
					if (next != null)
						next();
					if (seeText != null)
						seeText((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
					box.DialogResult = result;
				}
			};
			timer.Start();
			return timer;
		}

		/// <summary>
		/// Lets the message loop handle what is queued (painting, BeginInvoke calls).
		/// </summary>
		public static void DoEvents()
		{
			for (int i = 0; i < 5; i++)
			{
				Application.DoEvents();
				System.Threading.Thread.Sleep(10);
			}
		}
	}
}
