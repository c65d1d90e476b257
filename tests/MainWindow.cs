using System;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;
using Localize.Net.Properties;

namespace Localize.Net.Tests
{
	/// <summary>
	/// The program's main window, shown as Program shows it, with its controls, actions and
	/// handlers reached by name.
	/// </summary>
	internal sealed class MainWindow : IDisposable
	{
		private const BindingFlags Members = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

		public readonly MainLocForm Form;

		public MainWindow()
		{
			TestProgram.Start();
			Form = new MainLocForm();
			Form.Show();
			TestProgram.DoEvents();
		}

		public T Get<T>(string field)
		{
			return (T)typeof(MainLocForm).GetField(field, Members).GetValue(Form);
		}

		public object Call(string method, params object[] args)
		{
			try
			{
				return typeof(MainLocForm).GetMethod(method, Members).Invoke(Form, args);
			}
			catch (TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		/// <summary>
		/// Runs an action as a click on its menu item or button does.
		/// </summary>
		public void Execute(string action)
		{
			Get<ActionList.Action>(action).DoExecute(null);
			TestProgram.DoEvents();
		}

		public string Results
		{
			get
			{
				TestProgram.DoEvents();
				return Get<RichTextBox>("resultsBox").Text;
			}
		}

		public void Dispose()
		{
			if (!Form.IsDisposed)
			{
				Form.Close();
				Form.Dispose();
			}
			// Each window adds its trace listeners; the next window starts with none.
			foreach (TraceListener listener in Trace.Listeners)
			{
				EventLogTraceListener log = listener as EventLogTraceListener;
				if (log != null) log.EventLog.EnableRaisingEvents = false;
				listener.Close();
			}
			Trace.Listeners.Clear();
		}

		/// <summary>
		/// Clears what earlier windows kept in the user settings.
		/// </summary>
		public static void ResetSettings()
		{
			Settings.Default.Reset();
		}
	}
}
