using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Localize.Net.Dictionary;
using Localize.Net.Properties;
using Localize.Net.Utils;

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
			NewLanguageList();
			Form = new MainLocForm();
			Form.Show();
			TestProgram.DoEvents();
		}

		/// <summary>
		/// The language list is one list for the process, which Load sorts; a window closed earlier
		/// in the same process would still follow it.
		/// </summary>
		public static void NewLanguageList()
		{
			TestProgram.Start();
			typeof(LangList).GetField("languageSource", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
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
				// Pages a test left modified are not saved.
				using (TestProgram.AnswerMessageBox(DialogResult.No))
					Form.Close();
				Form.Dispose();
			}
			CloseTrace();
		}

		/// <summary>
		/// Each window adds its trace listeners; the next window starts with none.
		/// </summary>
		public static void CloseTrace()
		{
			foreach (TraceListener listener in Trace.Listeners)
			{
				EventLogTraceListener log = listener as EventLogTraceListener;
				if (log != null) log.EventLog.EnableRaisingEvents = false;
				listener.Close();
			}
			Trace.Listeners.Clear();
		}

		/// <summary>
		/// Selects the target language in the language list.
		/// </summary>
		public void SelectLanguage(string name)
		{
			BindingSource languages = Get<BindingSource>("langListBinding");
			for (int i = 0; i < languages.Count; i++)
				if (((LangList)languages[i]).Name == name) languages.Position = i;
		}

		/// <summary>
		/// Opens the file for the selected language as File > Open does with the chosen file.
		/// </summary>
		public ProjectNode Open(string fileName)
		{
			Call("OpenProject", fileName, null);
			TestProgram.DoEvents();
			return Get<TreeView>("projectTree").Nodes.Cast<ProjectNode>().LastOrDefault();
		}

		/// <summary>
		/// Selects the node and opens its resource page as a double-click does.
		/// </summary>
		public ResxPage OpenPage(ProjectNode node)
		{
			Get<TreeView>("projectTree").SelectedNode = node;
			Execute("actionOpenResource");
			return (ResxPage)Get<TabControl>("projectTab").SelectedTab;
		}

		/// <summary>
		/// Starts each window without earlier user settings, and with the global options naming the
		/// dictionary (none when name is null), so that opening a project asks for none.
		/// </summary>
		public static void Prepare(string dictionaryName)
		{
			TestProgram.Start();
			foreach (SettingsProperty property in Settings.Default.Properties)
			{
				SettingsPropertyValue value = new SettingsPropertyValue(property);
				value.SerializedValue = property.DefaultValue;
				Settings.Default[property.Name] = value.PropertyValue;
			}
			Settings.Default.Save();
			string global = Path.Combine(TestProgram.Folder, "Localize.Net.exe");
			File.Delete(global + ".options");
			if (dictionaryName == null) return;
			OptionSets options = new OptionSets(global, null, "*");
			options.DictAssembly = "LocDictionary";
			options.DictClass = typeof(XmlDictionary).FullName;
			options.DictName = dictionaryName;
			options.Save();
		}
	}
}
