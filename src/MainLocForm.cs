/*
 * The main window of a resource localization tool. The constructor sets the interface culture from
 * the saved language, sends trace output to a file and, where it may, to an event log whose
 * entries are echoed into resultsBox; it then builds the controls, creates the global option set
 * and attaches a handler to every action. Load restores layout, languages and recent projects from
 * Settings, and FormClosing asks about unsaved pages, closes pages and projects, and writes the
 * layout back. Project nodes in projectTree, pages in projectTab and the reference-counted
 * dictionaries in dictListBinding are the shared state. Almost every handler ends with
 * EnableActions, which recomputes what the user may do from that state.
 */
using System;
using System.IO;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.Globalization;
using System.Drawing;
using System.Diagnostics;

using Localize.Net.Utils;
using Localize.Net.Dictionary;
using Localize.Net.Properties;

namespace Localize.Net
{
	/// <summary>
	/// Everything runs on the UI thread except log_EntryWritten, which may be raised from elsewhere
	/// and marshals itself back.
	/// </summary>
	internal class MainLocForm : Form
	{
		private System.Windows.Forms.HelpProvider helpProvider;
		/// <summary>
		/// Allows several files at once; actionOpen_Execute opens each selected file as a project.
		/// </summary>
		private System.Windows.Forms.OpenFileDialog openResFile;
		/// <summary>
		/// The current row of this grid supplies the default target language for new projects and
		/// for dictionaries opened from the menu.
		/// </summary>
		private System.Windows.Forms.DataGridView langList;
		private System.Windows.Forms.BindingSource langListBinding;
		private System.Windows.Forms.ToolStrip toolStrip;
		private System.Windows.Forms.ToolStripButton openProjectButton;
		private System.Windows.Forms.MenuStrip mainMenu;
		private System.Windows.Forms.ToolStripMenuItem menuFile;
		private System.Windows.Forms.ToolStripMenuItem menuOpen;
		private System.Windows.Forms.ToolStripMenuItem menuExit;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem menuFavorites;
		/// <summary>
		/// Kept most recent first, with no duplicates and at most 15 entries; its item texts are
		/// the full project paths saved to Settings.RecentProjects.
		/// </summary>
		private System.Windows.Forms.ToolStripMenuItem menuRecentProjects;
		private System.Windows.Forms.ToolStripMenuItem menuTools;
		/// <summary>
		/// Holds menuDefault plus one item per satellite language folder found at load time.
		/// </summary>
		private System.Windows.Forms.ToolStripMenuItem menuLanguage;
		private System.Windows.Forms.ToolStripMenuItem menuDefault;
		private System.Windows.Forms.ToolStripMenuItem menuHelp;
		private System.Windows.Forms.ToolStripMenuItem menuAbout;
		private System.Windows.Forms.ToolStripMenuItem menuHelp1;
		private System.Windows.Forms.StatusStrip statBar;
		private System.Windows.Forms.SplitContainer mainSplit;
		private System.Windows.Forms.SplitContainer subSplit;
		private System.Windows.Forms.ContextMenuStrip dictMenu;
		private System.Windows.Forms.ToolStripMenuItem showDictItem;
		private System.Windows.Forms.ToolStripMenuItem openDictItem;
		private System.Windows.Forms.ToolStripMenuItem closeDictItem;
		/// <summary>
		/// Holds one DictionaryList entry per open dictionary; OnOpenDictionary adds entries and
		/// OnCloseDictionary removes them.
		/// </summary>
		private System.Windows.Forms.BindingSource dictListBinding;
		private System.Windows.Forms.DataGridView dictList;
		private System.Windows.Forms.ToolStripMenuItem dictionariesToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem menuShowDict;
		private System.Windows.Forms.ToolStripMenuItem menuOpenDict;
		private System.Windows.Forms.ToolStripMenuItem menuCloseDict;
		private System.Windows.Forms.SplitContainer projectSplit;
		/// <summary>
		/// The code casts SelectedNode to ProjectNode, so top-level entries here are expected to be
		/// project nodes.
		/// </summary>
		private System.Windows.Forms.TreeView projectTree;
		private System.Windows.Forms.ToolStrip dictionaryStrip;
		private System.Windows.Forms.ToolStripButton showDictButton;
		private System.Windows.Forms.ToolStripButton openDictButton;
		private System.Windows.Forms.ToolStripButton closeDictButton;
		private System.Windows.Forms.ToolStrip projectStrip;
		private System.Windows.Forms.ToolStripButton projectBuildButton;
		private System.Windows.Forms.DataGridViewImageColumn flagDataGridViewImageColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn displayNameDataGridViewTextBoxColumn;
		private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem saveAllToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
		private System.Windows.Forms.ToolStripMenuItem menuInsertDict;
		private System.Windows.Forms.ToolStripMenuItem menuDeleteDict;
		private System.Windows.Forms.ToolStripMenuItem menuEditDict;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
		private System.Windows.Forms.ToolStripMenuItem menuExportDict;
		/// <summary>
		/// SetAction in InitializeComponent ties each menu item and button to one of these actions;
		/// the Execute handlers are attached in the constructor.
		/// </summary>
		private ActionList.ActionList actionList;
		private ActionList.Action actionOpen;
		private ActionList.Action actionSave;
		private ActionList.Action actionSaveAll;
		private System.Windows.Forms.ToolStripButton saveButton;
		private System.Windows.Forms.ToolStripButton saveAllButton;
		private ActionList.Action actionFavorites;
		private ActionList.Action actionExit;
		/// <summary>
		/// Toggled by its handler, which stores the checked state in Settings.AutoUpdate.
		/// </summary>
		private ActionList.Action actionAutoUpdate;
		/// <summary>
		/// Also run by a double-click on dictList.
		/// </summary>
		private ActionList.Action actionShowDictionary;
		private ActionList.Action actionOpenDictionary;
		private ActionList.Action actionCloseDictionary;
		private ActionList.Action actionInsertDict;
		private ActionList.Action actionDeleteDict;
		private ActionList.Action actionEditDict;
		private ActionList.Action actionExportImport;
		/// <summary>
		/// Given to each DictPage as the context menu of its grid.
		/// </summary>
		private System.Windows.Forms.ContextMenuStrip dictEditMenu;
		private System.Windows.Forms.ToolStripMenuItem insertDictItem;
		private System.Windows.Forms.ToolStripMenuItem deleteDictItem;
		private System.Windows.Forms.ToolStripMenuItem editDictItem;
		private System.Windows.Forms.ToolStripMenuItem expImpDictItem;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem5;
		private System.Windows.Forms.ToolStripMenuItem tabSaveItem;
		private System.Windows.Forms.ToolStripMenuItem tabCloseItem;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem6;
		private System.Windows.Forms.ImageList projectTreeImages;
		/// <summary>
		/// Also run by a double-click on projectTree.
		/// </summary>
		private ActionList.Action actionOpenResource;
		private ActionList.Action actionBuild;
		private System.Windows.Forms.ToolStripButton projectOpenButton;
		private System.Windows.Forms.ToolStripButton buildButton;
		private System.Windows.Forms.SplitContainer workSplit;
		/// <summary>
		/// Receives the text of each event log entry written while the form lives.
		/// </summary>
		private System.Windows.Forms.RichTextBox resultsBox;
		private ActionList.Action actionClose;
		private ActionList.Action actionClosePage;
		/// <summary>
		/// Holds tabOptions plus resource and dictionary pages; only BasePage pages are checked for
		/// unsaved changes.
		/// </summary>
		private System.Windows.Forms.TabControl projectTab;
		private System.Windows.Forms.TabPage tabOptions;
		private System.Windows.Forms.ToolStripButton projectCloseButton;
		/// <summary>
		/// Saves all pages, then calls RebuildProject on the selected node.
		/// </summary>
		private ActionList.Action actionMoveRes;
		/// <summary>
		/// Shows translOpt as the global options and, once a node is selected, that project's
		/// options.
		/// </summary>
		private OptionsView optionsView;
		private System.Windows.Forms.DataGridViewTextBoxColumn openedNameDataGridViewTextBoxColumn1;
		private System.Windows.Forms.ToolStripButton favoritesButton;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripButton likeTranslatedButton;
		private ActionList.Action actionLikeTranslate;
		private ActionList.Action actionLikeUntranslated;
		private ActionList.Action actionLikeNew;
		private System.Windows.Forms.ToolStripButton likeUntranslatedButton;
		private System.Windows.Forms.ToolStripButton likeNewButton;
		private ActionList.Action actionRestoreOriginal;
		private ActionList.Action actionTranslateAll;
		private System.Windows.Forms.ToolStripButton restoreOriginalButton;
		private System.Windows.Forms.ToolStripButton translateAllButton;
		private System.Windows.Forms.ToolStripButton projectTranslateAllButton;
		private System.Windows.Forms.ContextMenuStrip projectMenu;
		private System.Windows.Forms.ToolStripMenuItem projectOpenResourceMenuItem;
		private System.Windows.Forms.ToolStripMenuItem projectBuildMenuItem;
		private System.Windows.Forms.ToolStripMenuItem projectCloseMenuItem;
		private System.Windows.Forms.ToolStripMenuItem projectTranslateMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem7;
		private System.Windows.Forms.ToolStripMenuItem projectSaveAllMenuItem;
		private System.Windows.Forms.ToolStripMenuItem buildMenuItem;
		private System.Windows.Forms.ToolStripMenuItem translateMenuItem;
		/// <summary>
		/// Set as the context menu of each ResxPage.
		/// </summary>
		private System.Windows.Forms.ContextMenuStrip projectEditMenu;
		private System.Windows.Forms.ToolStripMenuItem likeTranslateMenuItem;
		private System.Windows.Forms.ToolStripMenuItem likeUntranslateMenuItem;
		private System.Windows.Forms.ToolStripMenuItem likeNewMenuItem;
		private System.Windows.Forms.ToolStripMenuItem restoreOriginalMenuItem;
		private System.Windows.Forms.ToolStripMenuItem projectSaveMenuItem;
		private System.Windows.Forms.ToolStripMenuItem projectClosePageMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem8;
		private ActionList.Action actionLockSelected;
		private ActionList.Action actionUnlockSelected;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem9;
		private System.Windows.Forms.ToolStripMenuItem lockSelectedMenuItem;
		private System.Windows.Forms.ToolStripMenuItem unlockSelectedMenuItem1;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel;
		/// <summary>
		/// Shown only while the selected project node reports IsVersion011.
		/// </summary>
		private ActionList.Action actionNet011Exceptions;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripButton net011ExceptionsButton;
		private System.Windows.Forms.ToolStripMenuItem net011ExceptionsMenuItem;

		/// <summary>
		/// Owns the bindings, menus and actions created with it; disposed in Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// True only while FormClosing closes pages, so ClosePage does not ask a second time about
		/// saving.
		/// </summary>
		private bool isClosing = false;
		/// <summary>
		/// Raised with true after menuLang_Click saves a new interface language. The culture is
		/// read only in the constructor, so it applies to a form built after this event.
		/// </summary>
		public event System.Action <bool> RestartForm;
		/// <summary>
		/// Folder of the executable; the trace file, the help file and the satellite language
		/// folders are looked up here.
		/// </summary>
		string runDirectory;
		/// <summary>
		/// Start folder of the open dialog. It follows the last opened file, is saved on closing
		/// and is restored at load when the saved value is not empty.
		/// </summary>
		string workDirectory;
		/// <summary>
		/// Global option set. It is shown in optionsView, passed to each project's AnalyseProject,
		/// and closed in MainLocForm_Closed.
		/// </summary>
		OptionSets translOpt;

		public MainLocForm ()
		{
			// Must precede InitializeComponent, because ApplyResources reads strings for the
			// current UI culture. An empty saved name gives the invariant culture, that is, the
			// default resources.
			Thread.CurrentThread.CurrentUICulture  =
			  new CultureInfo (Settings.Default.LangName, false);
			runDirectory = Path.GetDirectoryName(Application.ExecutablePath);
			workDirectory = runDirectory;

			// File.Create replaces any trace file left by an earlier run.
			Stream logFile = File.Create (Path.Combine (runDirectory, "TraceLoc.txt"));
			TextWriterTraceListener txtlog = new TextWriterTraceListener (logFile);
			Trace.Listeners.Add(txtlog);
			// A user without the rights to look up or create the source starts without the event
			// log, so the trace reaches the file only.
			try {
				if (!EventLog.SourceExists ("MySource")) {
					EventLog.CreateEventSource ("MySource", "MyCustomLog");
				}
				EventLog eventLog = new EventLog();
				eventLog.Log = "MyCustomLog";
				eventLog.Source = "MySource";
				// With EnableRaisingEvents on, each entry written to this log comes back through
				// log_EntryWritten and is shown in resultsBox.
				eventLog.EntryWritten += new EntryWrittenEventHandler (log_EntryWritten);
				eventLog.EnableRaisingEvents = true;
				EventLogTraceListener eventLogListener = new EventLogTraceListener ();
				eventLogListener.EventLog = eventLog;
				Trace.Listeners.Add (eventLogListener);
			} catch (System.Security.SecurityException) {
			}
			// Flushes after every write, so the file holds each trace line as soon as it is
			// written.
			Trace.AutoFlush = true;

			// Must come before the lines below, which use helpProvider, optionsView and the
			// actions it creates.
			InitializeComponent();
			// The help file ships beside the program, whatever the current directory is.
			helpProvider.HelpNamespace = Path.Combine(runDirectory, helpProvider.HelpNamespace);

			// Its dictionary events go to the same handlers that each project node uses, so global
			// and project dictionaries share one list.
			translOpt = new OptionSets(Application.ExecutablePath, null, "*");
			translOpt.AssignDictionary += new EventAssignDictionary (OnAssignDictionary);
			translOpt.OpenDictionary += new EventOpenDictionary (OnOpenDictionary);
			translOpt.CloseDictionary += new EventCloseDictionary (OnCloseDictionary);
			optionsView.GlobalOptions = translOpt;

			// Menu items and buttons reach these handlers through the actions they were bound to
			// with SetAction.
			actionOpen.Execute += new EventHandler(actionOpen_Execute);
			actionSave.Execute += new EventHandler(actionSave_Execute);
			actionSaveAll.Execute += new EventHandler(actionSaveAll_Execute);
			actionFavorites.Execute += new EventHandler(actionFavorites_Execute);
			actionExit.Execute += new EventHandler(actionExit_Execute);
			actionAutoUpdate.Execute += new EventHandler(actionAutoUpdate_Execute);

			actionShowDictionary.Execute += new EventHandler(actionShowDictionary_Execute);
			actionOpenDictionary.Execute += new EventHandler(actionOpenDictionary_Execute);
			actionCloseDictionary.Execute += new EventHandler(actionCloseDictionary_Execute);
			actionInsertDict.Execute += new EventHandler(actionInsertDict_Execute);
			actionDeleteDict.Execute += new EventHandler(actionDeleteDict_Execute);
			actionEditDict.Execute += new EventHandler(actionEditDict_Execute);
			actionExportImport.Execute += new EventHandler(actionExportImport_Execute);

			actionClosePage.Execute += new EventHandler(actionClosePage_Execute);
			actionOpenResource.Execute += new EventHandler(actionOpenResource_Execute);
			actionBuild.Execute += new EventHandler(actionBuild_Execute);
			actionClose.Execute += new EventHandler(actionClose_Execute);
			actionMoveRes.Execute += new EventHandler(actionMoveRes_Execute);

			actionLikeTranslate.Execute += new EventHandler(actionLikeTranslate_Execute);
			actionLikeUntranslated.Execute += new EventHandler(actionLikeUntranslated_Execute);
			actionLikeNew.Execute += new EventHandler(actionLikeNew_Execute);
			actionRestoreOriginal.Execute += new EventHandler(actionRestoreOriginal_Execute);
			actionTranslateAll.Execute += new EventHandler(actionTranslateAll_Execute);
			actionLockSelected.Execute += new EventHandler(actionLockSelected_Execute);
			actionUnlockSelected.Execute += new EventHandler(actionUnlockSelected_Execute);
			actionNet011Exceptions.Execute += new EventHandler(actionNet011Exceptions_Execute);
		}

		/// <summary>
		/// Event log entries can arrive before InitializeComponent has created resultsBox; those
		/// are dropped.
		/// </summary>
		void log_EntryWritten(object sender, EntryWrittenEventArgs e)
		{
			if (resultsBox != null) {
				// Off the UI thread the call re-posts itself with BeginInvoke and returns without
				// waiting.
				if(resultsBox.InvokeRequired) {
					EntryWrittenEventHandler d = new EntryWrittenEventHandler(log_EntryWritten);
					this.BeginInvoke(d, new object[]{sender, e});				
				} else {
				    // AppendText followed by ScrollToCaret keeps the newest line in view.
				    resultsBox.Focus();
					resultsBox.AppendText(e.Entry.Message + "\r\n");
					resultsBox.ScrollToCaret();
				}
			}
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
				// The event log set up in the constructor watches its store for new entries. It
				// is closed here: under Mono an open one fails in its finalizer when the process
				// ends.
				foreach (TraceListener listener in Trace.Listeners)
					if (listener is EventLogTraceListener) listener.Close();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Builds the controls and applies resources for the current UI culture. It binds menu
		/// items and buttons to actions with SetAction and sets the shortcuts Ctrl+O, Ctrl+S,
		/// Ctrl+Shift+S and Ctrl+F4. It also wires double-clicks on the tree and on the dictionary
		/// grid to the open-resource and show-dictionary handlers.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainLocForm));
			this.mainSplit = new System.Windows.Forms.SplitContainer();
			this.langList = new System.Windows.Forms.DataGridView();
			this.flagDataGridViewImageColumn = new System.Windows.Forms.DataGridViewImageColumn();
			this.nameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.displayNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.langListBinding = new System.Windows.Forms.BindingSource(this.components);
			this.subSplit = new System.Windows.Forms.SplitContainer();
			this.workSplit = new System.Windows.Forms.SplitContainer();
			this.projectTab = new System.Windows.Forms.TabControl();
			this.tabOptions = new System.Windows.Forms.TabPage();
			this.optionsView = new Localize.Net.OptionsView();
			this.resultsBox = new System.Windows.Forms.RichTextBox();
			this.projectSplit = new System.Windows.Forms.SplitContainer();
			this.projectTree = new System.Windows.Forms.TreeView();
			this.projectMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.projectOpenResourceMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.projectBuildMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.projectCloseMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.projectTranslateMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripSeparator();
			this.projectSaveAllMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.projectTreeImages = new System.Windows.Forms.ImageList(this.components);
			this.projectStrip = new System.Windows.Forms.ToolStrip();
			this.projectOpenButton = new System.Windows.Forms.ToolStripButton();
			this.projectBuildButton = new System.Windows.Forms.ToolStripButton();
			this.projectCloseButton = new System.Windows.Forms.ToolStripButton();
			this.projectTranslateAllButton = new System.Windows.Forms.ToolStripButton();
			this.dictList = new System.Windows.Forms.DataGridView();
			this.openedNameDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dictMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.showDictItem = new System.Windows.Forms.ToolStripMenuItem();
			this.openDictItem = new System.Windows.Forms.ToolStripMenuItem();
			this.closeDictItem = new System.Windows.Forms.ToolStripMenuItem();
			this.dictListBinding = new System.Windows.Forms.BindingSource(this.components);
			this.dictionaryStrip = new System.Windows.Forms.ToolStrip();
			this.showDictButton = new System.Windows.Forms.ToolStripButton();
			this.openDictButton = new System.Windows.Forms.ToolStripButton();
			this.closeDictButton = new System.Windows.Forms.ToolStripButton();
			this.helpProvider = new System.Windows.Forms.HelpProvider();
			this.toolStrip = new System.Windows.Forms.ToolStrip();
			this.openProjectButton = new System.Windows.Forms.ToolStripButton();
			this.buildButton = new System.Windows.Forms.ToolStripButton();
			this.saveButton = new System.Windows.Forms.ToolStripButton();
			this.saveAllButton = new System.Windows.Forms.ToolStripButton();
			this.favoritesButton = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.likeTranslatedButton = new System.Windows.Forms.ToolStripButton();
			this.likeUntranslatedButton = new System.Windows.Forms.ToolStripButton();
			this.likeNewButton = new System.Windows.Forms.ToolStripButton();
			this.restoreOriginalButton = new System.Windows.Forms.ToolStripButton();
			this.translateAllButton = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.net011ExceptionsButton = new System.Windows.Forms.ToolStripButton();
			this.mainMenu = new System.Windows.Forms.MenuStrip();
			this.menuFile = new System.Windows.Forms.ToolStripMenuItem();
			this.menuOpen = new System.Windows.Forms.ToolStripMenuItem();
			this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.saveAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
			this.menuFavorites = new System.Windows.Forms.ToolStripMenuItem();
			this.menuRecentProjects = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
			this.menuExit = new System.Windows.Forms.ToolStripMenuItem();
			this.menuTools = new System.Windows.Forms.ToolStripMenuItem();
			this.buildMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.translateMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.net011ExceptionsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.menuLanguage = new System.Windows.Forms.ToolStripMenuItem();
			this.menuDefault = new System.Windows.Forms.ToolStripMenuItem();
			this.menuHelp = new System.Windows.Forms.ToolStripMenuItem();
			this.menuAbout = new System.Windows.Forms.ToolStripMenuItem();
			this.menuHelp1 = new System.Windows.Forms.ToolStripMenuItem();
			this.statBar = new System.Windows.Forms.StatusStrip();
			this.toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.dictEditMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.tabSaveItem = new System.Windows.Forms.ToolStripMenuItem();
			this.tabCloseItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripSeparator();
			this.insertDictItem = new System.Windows.Forms.ToolStripMenuItem();
			this.deleteDictItem = new System.Windows.Forms.ToolStripMenuItem();
			this.editDictItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
			this.expImpDictItem = new System.Windows.Forms.ToolStripMenuItem();
			this.projectEditMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.projectSaveMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.projectClosePageMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripSeparator();
			this.likeTranslateMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.likeUntranslateMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.likeNewMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.restoreOriginalMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripSeparator();
			this.lockSelectedMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.unlockSelectedMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.dictionariesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.menuShowDict = new System.Windows.Forms.ToolStripMenuItem();
			this.menuOpenDict = new System.Windows.Forms.ToolStripMenuItem();
			this.menuCloseDict = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
			this.menuInsertDict = new System.Windows.Forms.ToolStripMenuItem();
			this.menuDeleteDict = new System.Windows.Forms.ToolStripMenuItem();
			this.menuEditDict = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
			this.menuExportDict = new System.Windows.Forms.ToolStripMenuItem();
			this.openResFile = new System.Windows.Forms.OpenFileDialog();
			this.actionList = new ActionList.ActionList(this.components);
			this.actionOpenResource = new ActionList.Action(this.components);
			this.actionBuild = new ActionList.Action(this.components);
			this.actionClose = new ActionList.Action(this.components);
			this.actionTranslateAll = new ActionList.Action(this.components);
			this.actionSaveAll = new ActionList.Action(this.components);
			this.actionShowDictionary = new ActionList.Action(this.components);
			this.actionOpenDictionary = new ActionList.Action(this.components);
			this.actionCloseDictionary = new ActionList.Action(this.components);
			this.actionOpen = new ActionList.Action(this.components);
			this.actionSave = new ActionList.Action(this.components);
			this.actionFavorites = new ActionList.Action(this.components);
			this.actionLikeTranslate = new ActionList.Action(this.components);
			this.actionLikeUntranslated = new ActionList.Action(this.components);
			this.actionLikeNew = new ActionList.Action(this.components);
			this.actionRestoreOriginal = new ActionList.Action(this.components);
			this.actionNet011Exceptions = new ActionList.Action(this.components);
			this.actionExit = new ActionList.Action(this.components);
			this.actionClosePage = new ActionList.Action(this.components);
			this.actionInsertDict = new ActionList.Action(this.components);
			this.actionDeleteDict = new ActionList.Action(this.components);
			this.actionEditDict = new ActionList.Action(this.components);
			this.actionExportImport = new ActionList.Action(this.components);
			this.actionLockSelected = new ActionList.Action(this.components);
			this.actionUnlockSelected = new ActionList.Action(this.components);
			this.actionAutoUpdate = new ActionList.Action(this.components);
			this.actionMoveRes = new ActionList.Action(this.components);
			this.mainSplit.Panel1.SuspendLayout();
			this.mainSplit.Panel2.SuspendLayout();
			this.mainSplit.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.langList)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.langListBinding)).BeginInit();
			this.subSplit.Panel1.SuspendLayout();
			this.subSplit.Panel2.SuspendLayout();
			this.subSplit.SuspendLayout();
			this.workSplit.Panel1.SuspendLayout();
			this.workSplit.Panel2.SuspendLayout();
			this.workSplit.SuspendLayout();
			this.projectTab.SuspendLayout();
			this.tabOptions.SuspendLayout();
			this.projectSplit.Panel1.SuspendLayout();
			this.projectSplit.Panel2.SuspendLayout();
			this.projectSplit.SuspendLayout();
			this.projectMenu.SuspendLayout();
			this.projectStrip.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dictList)).BeginInit();
			this.dictMenu.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dictListBinding)).BeginInit();
			this.dictionaryStrip.SuspendLayout();
			this.toolStrip.SuspendLayout();
			this.mainMenu.SuspendLayout();
			this.statBar.SuspendLayout();
			this.dictEditMenu.SuspendLayout();
			this.projectEditMenu.SuspendLayout();
			this.SuspendLayout();
			// 
			// mainSplit
			// 
			this.mainSplit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.mainSplit, "mainSplit");
			this.mainSplit.Name = "mainSplit";
			// 
			// mainSplit.Panel1
			// 
			this.mainSplit.Panel1.Controls.Add(this.langList);
			this.helpProvider.SetShowHelp(this.mainSplit.Panel1, ((bool)(resources.GetObject("mainSplit.Panel1.ShowHelp"))));
			// 
			// mainSplit.Panel2
			// 
			this.mainSplit.Panel2.Controls.Add(this.subSplit);
			this.helpProvider.SetShowHelp(this.mainSplit.Panel2, ((bool)(resources.GetObject("mainSplit.Panel2.ShowHelp"))));
			this.helpProvider.SetShowHelp(this.mainSplit, ((bool)(resources.GetObject("mainSplit.ShowHelp"))));
			// 
			// langList
			// 
			this.langList.AllowUserToAddRows = false;
			this.langList.AllowUserToDeleteRows = false;
			this.langList.AllowUserToResizeRows = false;
			this.langList.AutoGenerateColumns = false;
			this.langList.BackgroundColor = System.Drawing.SystemColors.Window;
			this.langList.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.langList.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
			this.langList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.langList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.flagDataGridViewImageColumn,
            this.nameDataGridViewTextBoxColumn,
            this.displayNameDataGridViewTextBoxColumn});
			this.langList.DataSource = this.langListBinding;
			resources.ApplyResources(this.langList, "langList");
			this.langList.Name = "langList";
			this.langList.ReadOnly = true;
			this.langList.RowHeadersVisible = false;
			this.langList.RowTemplate.Height = 16;
			this.langList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.helpProvider.SetShowHelp(this.langList, ((bool)(resources.GetObject("langList.ShowHelp"))));
			// 
			// flagDataGridViewImageColumn
			// 
			this.flagDataGridViewImageColumn.DataPropertyName = "Flag";
			resources.ApplyResources(this.flagDataGridViewImageColumn, "flagDataGridViewImageColumn");
			this.flagDataGridViewImageColumn.Name = "flagDataGridViewImageColumn";
			this.flagDataGridViewImageColumn.ReadOnly = true;
			// 
			// nameDataGridViewTextBoxColumn
			// 
			this.nameDataGridViewTextBoxColumn.DataPropertyName = "Name";
			resources.ApplyResources(this.nameDataGridViewTextBoxColumn, "nameDataGridViewTextBoxColumn");
			this.nameDataGridViewTextBoxColumn.Name = "nameDataGridViewTextBoxColumn";
			this.nameDataGridViewTextBoxColumn.ReadOnly = true;
			// 
			// displayNameDataGridViewTextBoxColumn
			// 
			this.displayNameDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.displayNameDataGridViewTextBoxColumn.DataPropertyName = "DisplayName";
			resources.ApplyResources(this.displayNameDataGridViewTextBoxColumn, "displayNameDataGridViewTextBoxColumn");
			this.displayNameDataGridViewTextBoxColumn.Name = "displayNameDataGridViewTextBoxColumn";
			this.displayNameDataGridViewTextBoxColumn.ReadOnly = true;
			// 
			// langListBinding
			// 
			this.langListBinding.DataSource = typeof(Localize.Net.Utils.LangList);
			this.langListBinding.Sort = "";
			this.langListBinding.CurrentChanged += new System.EventHandler(this.langListBinding_CurrentChanged);
			// 
			// subSplit
			// 
			this.subSplit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.subSplit, "subSplit");
			this.subSplit.Name = "subSplit";
			// 
			// subSplit.Panel1
			// 
			this.subSplit.Panel1.Controls.Add(this.workSplit);
			this.helpProvider.SetShowHelp(this.subSplit.Panel1, ((bool)(resources.GetObject("subSplit.Panel1.ShowHelp"))));
			// 
			// subSplit.Panel2
			// 
			this.subSplit.Panel2.Controls.Add(this.projectSplit);
			this.helpProvider.SetShowHelp(this.subSplit.Panel2, ((bool)(resources.GetObject("subSplit.Panel2.ShowHelp"))));
			this.helpProvider.SetShowHelp(this.subSplit, ((bool)(resources.GetObject("subSplit.ShowHelp"))));
			// 
			// workSplit
			// 
			this.workSplit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.workSplit, "workSplit");
			this.workSplit.Name = "workSplit";
			// 
			// workSplit.Panel1
			// 
			this.workSplit.Panel1.Controls.Add(this.projectTab);
			this.helpProvider.SetShowHelp(this.workSplit.Panel1, ((bool)(resources.GetObject("workSplit.Panel1.ShowHelp"))));
			// 
			// workSplit.Panel2
			// 
			this.workSplit.Panel2.Controls.Add(this.resultsBox);
			this.helpProvider.SetShowHelp(this.workSplit.Panel2, ((bool)(resources.GetObject("workSplit.Panel2.ShowHelp"))));
			this.helpProvider.SetShowHelp(this.workSplit, ((bool)(resources.GetObject("workSplit.ShowHelp"))));
			// 
			// projectTab
			// 
			this.projectTab.Controls.Add(this.tabOptions);
			resources.ApplyResources(this.projectTab, "projectTab");
			this.projectTab.Multiline = true;
			this.projectTab.Name = "projectTab";
			this.projectTab.SelectedIndex = 0;
			this.helpProvider.SetShowHelp(this.projectTab, ((bool)(resources.GetObject("projectTab.ShowHelp"))));
			this.projectTab.SelectedIndexChanged += new System.EventHandler(this.projectTab_SelectedIndexChanged);
			// 
			// tabOptions
			// 
			this.tabOptions.BackColor = System.Drawing.SystemColors.Control;
			this.tabOptions.Controls.Add(this.optionsView);
			resources.ApplyResources(this.tabOptions, "tabOptions");
			this.tabOptions.Name = "tabOptions";
			this.helpProvider.SetShowHelp(this.tabOptions, ((bool)(resources.GetObject("tabOptions.ShowHelp"))));
			// 
			// optionsView
			// 
			resources.ApplyResources(this.optionsView, "optionsView");
			this.optionsView.Name = "optionsView";
			this.helpProvider.SetShowHelp(this.optionsView, ((bool)(resources.GetObject("optionsView.ShowHelp"))));
			// 
			// resultsBox
			// 
			this.resultsBox.BackColor = System.Drawing.SystemColors.Info;
			this.resultsBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
			resources.ApplyResources(this.resultsBox, "resultsBox");
			this.resultsBox.Name = "resultsBox";
			this.helpProvider.SetShowHelp(this.resultsBox, ((bool)(resources.GetObject("resultsBox.ShowHelp"))));
			// 
			// projectSplit
			// 
			this.projectSplit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.projectSplit, "projectSplit");
			this.projectSplit.Name = "projectSplit";
			// 
			// projectSplit.Panel1
			// 
			this.projectSplit.Panel1.Controls.Add(this.projectTree);
			this.projectSplit.Panel1.Controls.Add(this.projectStrip);
			this.helpProvider.SetShowHelp(this.projectSplit.Panel1, ((bool)(resources.GetObject("projectSplit.Panel1.ShowHelp"))));
			// 
			// projectSplit.Panel2
			// 
			this.projectSplit.Panel2.Controls.Add(this.dictList);
			this.projectSplit.Panel2.Controls.Add(this.dictionaryStrip);
			this.helpProvider.SetShowHelp(this.projectSplit.Panel2, ((bool)(resources.GetObject("projectSplit.Panel2.ShowHelp"))));
			this.helpProvider.SetShowHelp(this.projectSplit, ((bool)(resources.GetObject("projectSplit.ShowHelp"))));
			// 
			// projectTree
			// 
			this.projectTree.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.projectTree.ContextMenuStrip = this.projectMenu;
			resources.ApplyResources(this.projectTree, "projectTree");
			this.projectTree.ImageList = this.projectTreeImages;
			this.projectTree.Name = "projectTree";
			this.helpProvider.SetShowHelp(this.projectTree, ((bool)(resources.GetObject("projectTree.ShowHelp"))));
			this.projectTree.DoubleClick += new System.EventHandler(this.actionOpenResource_Execute);
			this.projectTree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.projectTree_AfterSelect);
			// 
			// projectMenu
			// 
			this.projectMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.projectOpenResourceMenuItem,
            this.projectBuildMenuItem,
            this.projectCloseMenuItem,
            this.projectTranslateMenuItem,
            this.toolStripMenuItem7,
            this.projectSaveAllMenuItem});
			this.projectMenu.Name = "projectMenu";
			this.helpProvider.SetShowHelp(this.projectMenu, ((bool)(resources.GetObject("projectMenu.ShowHelp"))));
			resources.ApplyResources(this.projectMenu, "projectMenu");
			// 
			// projectOpenResourceMenuItem
			// 
			this.actionList.SetAction(this.projectOpenResourceMenuItem, this.actionOpenResource);
			this.projectOpenResourceMenuItem.Image = global::Localize.Net.Properties.Resources.OpenSelectedItem;
			resources.ApplyResources(this.projectOpenResourceMenuItem, "projectOpenResourceMenuItem");
			this.projectOpenResourceMenuItem.Name = "projectOpenResourceMenuItem";
			// 
			// projectBuildMenuItem
			// 
			this.actionList.SetAction(this.projectBuildMenuItem, this.actionBuild);
			this.projectBuildMenuItem.Image = global::Localize.Net.Properties.Resources.Build;
			resources.ApplyResources(this.projectBuildMenuItem, "projectBuildMenuItem");
			this.projectBuildMenuItem.Name = "projectBuildMenuItem";
			// 
			// projectCloseMenuItem
			// 
			this.actionList.SetAction(this.projectCloseMenuItem, this.actionClose);
			resources.ApplyResources(this.projectCloseMenuItem, "projectCloseMenuItem");
			this.projectCloseMenuItem.Name = "projectCloseMenuItem";
			// 
			// projectTranslateMenuItem
			// 
			this.actionList.SetAction(this.projectTranslateMenuItem, this.actionTranslateAll);
			this.projectTranslateMenuItem.Image = global::Localize.Net.Properties.Resources.globe;
			resources.ApplyResources(this.projectTranslateMenuItem, "projectTranslateMenuItem");
			this.projectTranslateMenuItem.Name = "projectTranslateMenuItem";
			// 
			// toolStripMenuItem7
			// 
			this.toolStripMenuItem7.Name = "toolStripMenuItem7";
			resources.ApplyResources(this.toolStripMenuItem7, "toolStripMenuItem7");
			// 
			// projectSaveAllMenuItem
			// 
			this.actionList.SetAction(this.projectSaveAllMenuItem, this.actionSaveAll);
			this.projectSaveAllMenuItem.Image = global::Localize.Net.Properties.Resources.SaveAll;
			resources.ApplyResources(this.projectSaveAllMenuItem, "projectSaveAllMenuItem");
			this.projectSaveAllMenuItem.Name = "projectSaveAllMenuItem";
			// 
			// projectTreeImages
			// 
			this.projectTreeImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("projectTreeImages.ImageStream")));
			this.projectTreeImages.TransparentColor = System.Drawing.Color.Transparent;
			this.projectTreeImages.Images.SetKeyName(0, "proj16.ico");
			this.projectTreeImages.Images.SetKeyName(1, "resources16.ico");
			// 
			// projectStrip
			// 
			this.projectStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.projectStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.projectOpenButton,
            this.projectBuildButton,
            this.projectCloseButton,
            this.projectTranslateAllButton});
			this.projectStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
			resources.ApplyResources(this.projectStrip, "projectStrip");
			this.projectStrip.Name = "projectStrip";
			this.helpProvider.SetShowHelp(this.projectStrip, ((bool)(resources.GetObject("projectStrip.ShowHelp"))));
			// 
			// projectOpenButton
			// 
			this.actionList.SetAction(this.projectOpenButton, this.actionOpenResource);
			this.projectOpenButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.projectOpenButton.Image = global::Localize.Net.Properties.Resources.OpenSelectedItem;
			resources.ApplyResources(this.projectOpenButton, "projectOpenButton");
			this.projectOpenButton.Name = "projectOpenButton";
			// 
			// projectBuildButton
			// 
			this.actionList.SetAction(this.projectBuildButton, this.actionBuild);
			this.projectBuildButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.projectBuildButton.Image = global::Localize.Net.Properties.Resources.Build;
			resources.ApplyResources(this.projectBuildButton, "projectBuildButton");
			this.projectBuildButton.Name = "projectBuildButton";
			// 
			// projectCloseButton
			// 
			this.actionList.SetAction(this.projectCloseButton, this.actionClose);
			this.projectCloseButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.projectCloseButton, "projectCloseButton");
			this.projectCloseButton.Name = "projectCloseButton";
			// 
			// projectTranslateAllButton
			// 
			this.actionList.SetAction(this.projectTranslateAllButton, this.actionTranslateAll);
			this.projectTranslateAllButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.projectTranslateAllButton.Image = global::Localize.Net.Properties.Resources.globe;
			resources.ApplyResources(this.projectTranslateAllButton, "projectTranslateAllButton");
			this.projectTranslateAllButton.Name = "projectTranslateAllButton";
			// 
			// dictList
			// 
			this.dictList.AllowUserToAddRows = false;
			this.dictList.AllowUserToDeleteRows = false;
			this.dictList.AutoGenerateColumns = false;
			this.dictList.BackgroundColor = System.Drawing.SystemColors.Window;
			this.dictList.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.dictList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dictList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.openedNameDataGridViewTextBoxColumn1});
			this.dictList.ContextMenuStrip = this.dictMenu;
			this.dictList.DataSource = this.dictListBinding;
			resources.ApplyResources(this.dictList, "dictList");
			this.dictList.Name = "dictList";
			this.dictList.ReadOnly = true;
			this.dictList.RowHeadersVisible = false;
			this.helpProvider.SetShowHelp(this.dictList, ((bool)(resources.GetObject("dictList.ShowHelp"))));
			this.dictList.DoubleClick += new System.EventHandler(this.actionShowDictionary_Execute);
			// 
			// openedNameDataGridViewTextBoxColumn1
			// 
			this.openedNameDataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.openedNameDataGridViewTextBoxColumn1.DataPropertyName = "OpenedName";
			resources.ApplyResources(this.openedNameDataGridViewTextBoxColumn1, "openedNameDataGridViewTextBoxColumn1");
			this.openedNameDataGridViewTextBoxColumn1.Name = "openedNameDataGridViewTextBoxColumn1";
			this.openedNameDataGridViewTextBoxColumn1.ReadOnly = true;
			// 
			// dictMenu
			// 
			this.dictMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.showDictItem,
            this.openDictItem,
            this.closeDictItem});
			this.dictMenu.Name = "dictMenu";
			this.helpProvider.SetShowHelp(this.dictMenu, ((bool)(resources.GetObject("dictMenu.ShowHelp"))));
			resources.ApplyResources(this.dictMenu, "dictMenu");
			// 
			// showDictItem
			// 
			this.actionList.SetAction(this.showDictItem, this.actionShowDictionary);
			this.showDictItem.Image = global::Localize.Net.Properties.Resources.ShowDict;
			resources.ApplyResources(this.showDictItem, "showDictItem");
			this.showDictItem.Name = "showDictItem";
			// 
			// openDictItem
			// 
			this.actionList.SetAction(this.openDictItem, this.actionOpenDictionary);
			this.openDictItem.Image = global::Localize.Net.Properties.Resources.OpenDict;
			resources.ApplyResources(this.openDictItem, "openDictItem");
			this.openDictItem.Name = "openDictItem";
			// 
			// closeDictItem
			// 
			this.actionList.SetAction(this.closeDictItem, this.actionCloseDictionary);
			this.closeDictItem.Image = global::Localize.Net.Properties.Resources.NoAction;
			resources.ApplyResources(this.closeDictItem, "closeDictItem");
			this.closeDictItem.Name = "closeDictItem";
			// 
			// dictListBinding
			// 
			this.dictListBinding.DataSource = typeof(Localize.Net.Utils.DictionaryList);
			// 
			// dictionaryStrip
			// 
			this.dictionaryStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.dictionaryStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.showDictButton,
            this.openDictButton,
            this.closeDictButton});
			this.dictionaryStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
			resources.ApplyResources(this.dictionaryStrip, "dictionaryStrip");
			this.dictionaryStrip.Name = "dictionaryStrip";
			this.helpProvider.SetShowHelp(this.dictionaryStrip, ((bool)(resources.GetObject("dictionaryStrip.ShowHelp"))));
			// 
			// showDictButton
			// 
			this.actionList.SetAction(this.showDictButton, this.actionShowDictionary);
			this.showDictButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.showDictButton.Image = global::Localize.Net.Properties.Resources.ShowDict;
			resources.ApplyResources(this.showDictButton, "showDictButton");
			this.showDictButton.Name = "showDictButton";
			// 
			// openDictButton
			// 
			this.actionList.SetAction(this.openDictButton, this.actionOpenDictionary);
			this.openDictButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.openDictButton.Image = global::Localize.Net.Properties.Resources.OpenDict;
			resources.ApplyResources(this.openDictButton, "openDictButton");
			this.openDictButton.Name = "openDictButton";
			// 
			// closeDictButton
			// 
			this.actionList.SetAction(this.closeDictButton, this.actionCloseDictionary);
			this.closeDictButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.closeDictButton.Image = global::Localize.Net.Properties.Resources.NoAction;
			resources.ApplyResources(this.closeDictButton, "closeDictButton");
			this.closeDictButton.Name = "closeDictButton";
			// 
			// helpProvider
			// 
			resources.ApplyResources(this.helpProvider, "helpProvider");
			// 
			// toolStrip
			// 
			this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openProjectButton,
            this.buildButton,
            this.saveButton,
            this.saveAllButton,
            this.favoritesButton,
            this.toolStripSeparator1,
            this.likeTranslatedButton,
            this.likeUntranslatedButton,
            this.likeNewButton,
            this.restoreOriginalButton,
            this.translateAllButton,
            this.toolStripSeparator2,
            this.net011ExceptionsButton});
			this.toolStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
			resources.ApplyResources(this.toolStrip, "toolStrip");
			this.toolStrip.Name = "toolStrip";
			this.helpProvider.SetShowHelp(this.toolStrip, ((bool)(resources.GetObject("toolStrip.ShowHelp"))));
			// 
			// openProjectButton
			// 
			this.actionList.SetAction(this.openProjectButton, this.actionOpen);
			this.openProjectButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.openProjectButton.Image = global::Localize.Net.Properties.Resources.openHS;
			resources.ApplyResources(this.openProjectButton, "openProjectButton");
			this.openProjectButton.Name = "openProjectButton";
			// 
			// buildButton
			// 
			this.actionList.SetAction(this.buildButton, this.actionBuild);
			this.buildButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.buildButton.Image = global::Localize.Net.Properties.Resources.Build;
			resources.ApplyResources(this.buildButton, "buildButton");
			this.buildButton.Name = "buildButton";
			// 
			// saveButton
			// 
			this.actionList.SetAction(this.saveButton, this.actionSave);
			this.saveButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.saveButton.Image = global::Localize.Net.Properties.Resources.saveHS;
			resources.ApplyResources(this.saveButton, "saveButton");
			this.saveButton.Name = "saveButton";
			// 
			// saveAllButton
			// 
			this.actionList.SetAction(this.saveAllButton, this.actionSaveAll);
			this.saveAllButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.saveAllButton.Image = global::Localize.Net.Properties.Resources.SaveAll;
			resources.ApplyResources(this.saveAllButton, "saveAllButton");
			this.saveAllButton.Name = "saveAllButton";
			// 
			// favoritesButton
			// 
			this.actionList.SetAction(this.favoritesButton, this.actionFavorites);
			this.favoritesButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.favoritesButton.Image = global::Localize.Net.Properties.Resources.FIRST;
			resources.ApplyResources(this.favoritesButton, "favoritesButton");
			this.favoritesButton.Name = "favoritesButton";
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
			// 
			// likeTranslatedButton
			// 
			this.actionList.SetAction(this.likeTranslatedButton, this.actionLikeTranslate);
			this.likeTranslatedButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.likeTranslatedButton.Image = global::Localize.Net.Properties.Resources.Transl16;
			resources.ApplyResources(this.likeTranslatedButton, "likeTranslatedButton");
			this.likeTranslatedButton.Name = "likeTranslatedButton";
			// 
			// likeUntranslatedButton
			// 
			this.actionList.SetAction(this.likeUntranslatedButton, this.actionLikeUntranslated);
			this.likeUntranslatedButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.likeUntranslatedButton.Image = global::Localize.Net.Properties.Resources.NoTransl16;
			resources.ApplyResources(this.likeUntranslatedButton, "likeUntranslatedButton");
			this.likeUntranslatedButton.Name = "likeUntranslatedButton";
			// 
			// likeNewButton
			// 
			this.actionList.SetAction(this.likeNewButton, this.actionLikeNew);
			this.likeNewButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.likeNewButton.Image = global::Localize.Net.Properties.Resources.NewTransl16;
			resources.ApplyResources(this.likeNewButton, "likeNewButton");
			this.likeNewButton.Name = "likeNewButton";
			// 
			// restoreOriginalButton
			// 
			this.actionList.SetAction(this.restoreOriginalButton, this.actionRestoreOriginal);
			this.restoreOriginalButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.restoreOriginalButton.Image = global::Localize.Net.Properties.Resources.Refresh;
			resources.ApplyResources(this.restoreOriginalButton, "restoreOriginalButton");
			this.restoreOriginalButton.Name = "restoreOriginalButton";
			// 
			// translateAllButton
			// 
			this.actionList.SetAction(this.translateAllButton, this.actionTranslateAll);
			this.translateAllButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.translateAllButton.Image = global::Localize.Net.Properties.Resources.globe;
			resources.ApplyResources(this.translateAllButton, "translateAllButton");
			this.translateAllButton.Name = "translateAllButton";
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
			// 
			// net011ExceptionsButton
			// 
			this.actionList.SetAction(this.net011ExceptionsButton, this.actionNet011Exceptions);
			this.net011ExceptionsButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.net011ExceptionsButton.Image = global::Localize.Net.Properties.Resources.Net011;
			resources.ApplyResources(this.net011ExceptionsButton, "net011ExceptionsButton");
			this.net011ExceptionsButton.Name = "net011ExceptionsButton";
			// 
			// mainMenu
			// 
			this.mainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuFile,
            this.menuTools,
            this.menuLanguage,
            this.menuHelp});
			resources.ApplyResources(this.mainMenu, "mainMenu");
			this.mainMenu.Name = "mainMenu";
			this.helpProvider.SetShowHelp(this.mainMenu, ((bool)(resources.GetObject("mainMenu.ShowHelp"))));
			// 
			// menuFile
			// 
			this.menuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuOpen,
            this.saveToolStripMenuItem,
            this.saveAllToolStripMenuItem,
            this.toolStripMenuItem1,
            this.menuFavorites,
            this.menuRecentProjects,
            this.toolStripMenuItem2,
            this.menuExit});
			this.menuFile.Name = "menuFile";
			resources.ApplyResources(this.menuFile, "menuFile");
			// 
			// menuOpen
			// 
			this.actionList.SetAction(this.menuOpen, this.actionOpen);
			this.menuOpen.Image = global::Localize.Net.Properties.Resources.openHS;
			resources.ApplyResources(this.menuOpen, "menuOpen");
			this.menuOpen.Name = "menuOpen";
			// 
			// saveToolStripMenuItem
			// 
			this.actionList.SetAction(this.saveToolStripMenuItem, this.actionSave);
			this.saveToolStripMenuItem.Image = global::Localize.Net.Properties.Resources.saveHS;
			resources.ApplyResources(this.saveToolStripMenuItem, "saveToolStripMenuItem");
			this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
			// 
			// saveAllToolStripMenuItem
			// 
			this.actionList.SetAction(this.saveAllToolStripMenuItem, this.actionSaveAll);
			this.saveAllToolStripMenuItem.Image = global::Localize.Net.Properties.Resources.SaveAll;
			resources.ApplyResources(this.saveAllToolStripMenuItem, "saveAllToolStripMenuItem");
			this.saveAllToolStripMenuItem.Name = "saveAllToolStripMenuItem";
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
			// 
			// menuFavorites
			// 
			this.actionList.SetAction(this.menuFavorites, this.actionFavorites);
			this.menuFavorites.Image = global::Localize.Net.Properties.Resources.FIRST;
			resources.ApplyResources(this.menuFavorites, "menuFavorites");
			this.menuFavorites.Name = "menuFavorites";
			// 
			// menuRecentProjects
			// 
			this.menuRecentProjects.Name = "menuRecentProjects";
			resources.ApplyResources(this.menuRecentProjects, "menuRecentProjects");
			// 
			// toolStripMenuItem2
			// 
			this.toolStripMenuItem2.Name = "toolStripMenuItem2";
			resources.ApplyResources(this.toolStripMenuItem2, "toolStripMenuItem2");
			// 
			// menuExit
			// 
			this.actionList.SetAction(this.menuExit, this.actionExit);
			this.menuExit.Name = "menuExit";
			resources.ApplyResources(this.menuExit, "menuExit");
			// 
			// menuTools
			// 
			this.menuTools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.buildMenuItem,
            this.translateMenuItem,
            this.net011ExceptionsMenuItem});
			this.menuTools.Name = "menuTools";
			resources.ApplyResources(this.menuTools, "menuTools");
			// 
			// buildMenuItem
			// 
			this.actionList.SetAction(this.buildMenuItem, this.actionBuild);
			this.buildMenuItem.Image = global::Localize.Net.Properties.Resources.Build;
			resources.ApplyResources(this.buildMenuItem, "buildMenuItem");
			this.buildMenuItem.Name = "buildMenuItem";
			// 
			// translateMenuItem
			// 
			this.actionList.SetAction(this.translateMenuItem, this.actionTranslateAll);
			this.translateMenuItem.Image = global::Localize.Net.Properties.Resources.globe;
			resources.ApplyResources(this.translateMenuItem, "translateMenuItem");
			this.translateMenuItem.Name = "translateMenuItem";
			// 
			// net011ExceptionsMenuItem
			// 
			this.actionList.SetAction(this.net011ExceptionsMenuItem, this.actionNet011Exceptions);
			this.net011ExceptionsMenuItem.Image = global::Localize.Net.Properties.Resources.Net011;
			resources.ApplyResources(this.net011ExceptionsMenuItem, "net011ExceptionsMenuItem");
			this.net011ExceptionsMenuItem.Name = "net011ExceptionsMenuItem";
			// 
			// menuLanguage
			// 
			this.menuLanguage.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuDefault});
			this.menuLanguage.Name = "menuLanguage";
			resources.ApplyResources(this.menuLanguage, "menuLanguage");
			// 
			// menuDefault
			// 
			this.menuDefault.Name = "menuDefault";
			resources.ApplyResources(this.menuDefault, "menuDefault");
			this.menuDefault.Click += new System.EventHandler(this.menuLang_Click);
			// 
			// menuHelp
			// 
			this.menuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuAbout,
            this.menuHelp1});
			this.menuHelp.Name = "menuHelp";
			resources.ApplyResources(this.menuHelp, "menuHelp");
			// 
			// menuAbout
			// 
			this.menuAbout.Name = "menuAbout";
			resources.ApplyResources(this.menuAbout, "menuAbout");
			this.menuAbout.Click += new System.EventHandler(this.menuAbout_Click);
			// 
			// menuHelp1
			// 
			this.menuHelp1.Name = "menuHelp1";
			resources.ApplyResources(this.menuHelp1, "menuHelp1");
			this.menuHelp1.Click += new System.EventHandler(this.menuHelp1_Click);
			// 
			// statBar
			// 
			this.statBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel});
			resources.ApplyResources(this.statBar, "statBar");
			this.statBar.Name = "statBar";
			this.helpProvider.SetShowHelp(this.statBar, ((bool)(resources.GetObject("statBar.ShowHelp"))));
			// 
			// toolStripStatusLabel
			// 
			this.toolStripStatusLabel.Name = "toolStripStatusLabel";
			resources.ApplyResources(this.toolStripStatusLabel, "toolStripStatusLabel");
			// 
			// dictEditMenu
			// 
			this.dictEditMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tabSaveItem,
            this.tabCloseItem,
            this.toolStripMenuItem6,
            this.insertDictItem,
            this.deleteDictItem,
            this.editDictItem,
            this.toolStripMenuItem5,
            this.expImpDictItem});
			this.dictEditMenu.Name = "dictEditMenu";
			this.helpProvider.SetShowHelp(this.dictEditMenu, ((bool)(resources.GetObject("dictEditMenu.ShowHelp"))));
			resources.ApplyResources(this.dictEditMenu, "dictEditMenu");
			// 
			// tabSaveItem
			// 
			this.actionList.SetAction(this.tabSaveItem, this.actionSave);
			this.tabSaveItem.Image = global::Localize.Net.Properties.Resources.saveHS;
			resources.ApplyResources(this.tabSaveItem, "tabSaveItem");
			this.tabSaveItem.Name = "tabSaveItem";
			// 
			// tabCloseItem
			// 
			this.actionList.SetAction(this.tabCloseItem, this.actionClosePage);
			this.tabCloseItem.Name = "tabCloseItem";
			resources.ApplyResources(this.tabCloseItem, "tabCloseItem");
			// 
			// toolStripMenuItem6
			// 
			this.toolStripMenuItem6.Name = "toolStripMenuItem6";
			resources.ApplyResources(this.toolStripMenuItem6, "toolStripMenuItem6");
			// 
			// insertDictItem
			// 
			this.actionList.SetAction(this.insertDictItem, this.actionInsertDict);
			this.insertDictItem.Image = global::Localize.Net.Properties.Resources.InsertPage;
			resources.ApplyResources(this.insertDictItem, "insertDictItem");
			this.insertDictItem.Name = "insertDictItem";
			// 
			// deleteDictItem
			// 
			this.actionList.SetAction(this.deleteDictItem, this.actionDeleteDict);
			this.deleteDictItem.Image = global::Localize.Net.Properties.Resources.DeleteTable;
			resources.ApplyResources(this.deleteDictItem, "deleteDictItem");
			this.deleteDictItem.Name = "deleteDictItem";
			// 
			// editDictItem
			// 
			this.actionList.SetAction(this.editDictItem, this.actionEditDict);
			this.editDictItem.Image = global::Localize.Net.Properties.Resources.EditTable;
			resources.ApplyResources(this.editDictItem, "editDictItem");
			this.editDictItem.Name = "editDictItem";
			// 
			// toolStripMenuItem5
			// 
			this.toolStripMenuItem5.Name = "toolStripMenuItem5";
			resources.ApplyResources(this.toolStripMenuItem5, "toolStripMenuItem5");
			// 
			// expImpDictItem
			// 
			this.actionList.SetAction(this.expImpDictItem, this.actionExportImport);
			this.expImpDictItem.Image = global::Localize.Net.Properties.Resources.Import;
			resources.ApplyResources(this.expImpDictItem, "expImpDictItem");
			this.expImpDictItem.Name = "expImpDictItem";
			// 
			// projectEditMenu
			// 
			this.projectEditMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.projectSaveMenuItem,
            this.projectClosePageMenuItem,
            this.toolStripMenuItem8,
            this.likeTranslateMenuItem,
            this.likeUntranslateMenuItem,
            this.likeNewMenuItem,
            this.restoreOriginalMenuItem,
            this.toolStripMenuItem9,
            this.lockSelectedMenuItem,
            this.unlockSelectedMenuItem1});
			this.projectEditMenu.Name = "projectEditMenu";
			this.helpProvider.SetShowHelp(this.projectEditMenu, ((bool)(resources.GetObject("projectEditMenu.ShowHelp"))));
			resources.ApplyResources(this.projectEditMenu, "projectEditMenu");
			// 
			// projectSaveMenuItem
			// 
			this.actionList.SetAction(this.projectSaveMenuItem, this.actionSave);
			this.projectSaveMenuItem.Image = global::Localize.Net.Properties.Resources.saveHS;
			resources.ApplyResources(this.projectSaveMenuItem, "projectSaveMenuItem");
			this.projectSaveMenuItem.Name = "projectSaveMenuItem";
			// 
			// projectClosePageMenuItem
			// 
			this.actionList.SetAction(this.projectClosePageMenuItem, this.actionClosePage);
			this.projectClosePageMenuItem.Name = "projectClosePageMenuItem";
			resources.ApplyResources(this.projectClosePageMenuItem, "projectClosePageMenuItem");
			// 
			// toolStripMenuItem8
			// 
			this.toolStripMenuItem8.Name = "toolStripMenuItem8";
			resources.ApplyResources(this.toolStripMenuItem8, "toolStripMenuItem8");
			// 
			// likeTranslateMenuItem
			// 
			this.actionList.SetAction(this.likeTranslateMenuItem, this.actionLikeTranslate);
			this.likeTranslateMenuItem.Image = global::Localize.Net.Properties.Resources.Transl16;
			resources.ApplyResources(this.likeTranslateMenuItem, "likeTranslateMenuItem");
			this.likeTranslateMenuItem.Name = "likeTranslateMenuItem";
			// 
			// likeUntranslateMenuItem
			// 
			this.actionList.SetAction(this.likeUntranslateMenuItem, this.actionLikeUntranslated);
			this.likeUntranslateMenuItem.Image = global::Localize.Net.Properties.Resources.NoTransl16;
			resources.ApplyResources(this.likeUntranslateMenuItem, "likeUntranslateMenuItem");
			this.likeUntranslateMenuItem.Name = "likeUntranslateMenuItem";
			// 
			// likeNewMenuItem
			// 
			this.actionList.SetAction(this.likeNewMenuItem, this.actionLikeNew);
			this.likeNewMenuItem.Image = global::Localize.Net.Properties.Resources.NewTransl16;
			resources.ApplyResources(this.likeNewMenuItem, "likeNewMenuItem");
			this.likeNewMenuItem.Name = "likeNewMenuItem";
			// 
			// restoreOriginalMenuItem
			// 
			this.actionList.SetAction(this.restoreOriginalMenuItem, this.actionRestoreOriginal);
			this.restoreOriginalMenuItem.Image = global::Localize.Net.Properties.Resources.Refresh;
			resources.ApplyResources(this.restoreOriginalMenuItem, "restoreOriginalMenuItem");
			this.restoreOriginalMenuItem.Name = "restoreOriginalMenuItem";
			// 
			// toolStripMenuItem9
			// 
			this.toolStripMenuItem9.Name = "toolStripMenuItem9";
			resources.ApplyResources(this.toolStripMenuItem9, "toolStripMenuItem9");
			// 
			// lockSelectedMenuItem
			// 
			this.actionList.SetAction(this.lockSelectedMenuItem, this.actionLockSelected);
			this.lockSelectedMenuItem.Name = "lockSelectedMenuItem";
			resources.ApplyResources(this.lockSelectedMenuItem, "lockSelectedMenuItem");
			// 
			// unlockSelectedMenuItem1
			// 
			this.actionList.SetAction(this.unlockSelectedMenuItem1, this.actionUnlockSelected);
			this.unlockSelectedMenuItem1.Name = "unlockSelectedMenuItem1";
			resources.ApplyResources(this.unlockSelectedMenuItem1, "unlockSelectedMenuItem1");
			// 
			// dictionariesToolStripMenuItem
			// 
			this.dictionariesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuShowDict,
            this.menuOpenDict,
            this.menuCloseDict,
            this.toolStripMenuItem3,
            this.menuInsertDict,
            this.menuDeleteDict,
            this.menuEditDict,
            this.toolStripMenuItem4,
            this.menuExportDict});
			this.dictionariesToolStripMenuItem.Name = "dictionariesToolStripMenuItem";
			resources.ApplyResources(this.dictionariesToolStripMenuItem, "dictionariesToolStripMenuItem");
			// 
			// menuShowDict
			// 
			this.actionList.SetAction(this.menuShowDict, this.actionShowDictionary);
			this.menuShowDict.Image = global::Localize.Net.Properties.Resources.ShowDict;
			resources.ApplyResources(this.menuShowDict, "menuShowDict");
			this.menuShowDict.Name = "menuShowDict";
			// 
			// menuOpenDict
			// 
			this.actionList.SetAction(this.menuOpenDict, this.actionOpenDictionary);
			this.menuOpenDict.Image = global::Localize.Net.Properties.Resources.OpenDict;
			resources.ApplyResources(this.menuOpenDict, "menuOpenDict");
			this.menuOpenDict.Name = "menuOpenDict";
			// 
			// menuCloseDict
			// 
			this.actionList.SetAction(this.menuCloseDict, this.actionCloseDictionary);
			this.menuCloseDict.Image = global::Localize.Net.Properties.Resources.NoAction;
			resources.ApplyResources(this.menuCloseDict, "menuCloseDict");
			this.menuCloseDict.Name = "menuCloseDict";
			// 
			// toolStripMenuItem3
			// 
			this.toolStripMenuItem3.Name = "toolStripMenuItem3";
			resources.ApplyResources(this.toolStripMenuItem3, "toolStripMenuItem3");
			// 
			// menuInsertDict
			// 
			this.actionList.SetAction(this.menuInsertDict, this.actionInsertDict);
			this.menuInsertDict.Image = global::Localize.Net.Properties.Resources.InsertPage;
			resources.ApplyResources(this.menuInsertDict, "menuInsertDict");
			this.menuInsertDict.Name = "menuInsertDict";
			// 
			// menuDeleteDict
			// 
			this.actionList.SetAction(this.menuDeleteDict, this.actionDeleteDict);
			this.menuDeleteDict.Image = global::Localize.Net.Properties.Resources.DeleteTable;
			resources.ApplyResources(this.menuDeleteDict, "menuDeleteDict");
			this.menuDeleteDict.Name = "menuDeleteDict";
			// 
			// menuEditDict
			// 
			this.actionList.SetAction(this.menuEditDict, this.actionEditDict);
			this.menuEditDict.Image = global::Localize.Net.Properties.Resources.EditTable;
			resources.ApplyResources(this.menuEditDict, "menuEditDict");
			this.menuEditDict.Name = "menuEditDict";
			// 
			// toolStripMenuItem4
			// 
			this.toolStripMenuItem4.Name = "toolStripMenuItem4";
			resources.ApplyResources(this.toolStripMenuItem4, "toolStripMenuItem4");
			// 
			// menuExportDict
			// 
			this.actionList.SetAction(this.menuExportDict, this.actionExportImport);
			this.menuExportDict.Image = global::Localize.Net.Properties.Resources.Import;
			resources.ApplyResources(this.menuExportDict, "menuExportDict");
			this.menuExportDict.Name = "menuExportDict";
			// 
			// openResFile
			// 
			resources.ApplyResources(this.openResFile, "openResFile");
			this.openResFile.Multiselect = true;
			this.openResFile.RestoreDirectory = true;
			// 
			// actionList
			// 
			this.actionList.Actions.AddRange(new ActionList.Action[] {
            this.actionOpen,
            this.actionSave,
            this.actionSaveAll,
            this.actionFavorites,
            this.actionExit,
            this.actionAutoUpdate,
            this.actionShowDictionary,
            this.actionOpenDictionary,
            this.actionCloseDictionary,
            this.actionInsertDict,
            this.actionDeleteDict,
            this.actionEditDict,
            this.actionExportImport,
            this.actionOpenResource,
            this.actionBuild,
            this.actionClose,
            this.actionClosePage,
            this.actionMoveRes,
            this.actionLikeTranslate,
            this.actionLikeUntranslated,
            this.actionLikeNew,
            this.actionRestoreOriginal,
            this.actionTranslateAll,
            this.actionLockSelected,
            this.actionUnlockSelected,
            this.actionNet011Exceptions});
			this.actionList.Tag = null;
			// 
			// actionOpenResource
			// 
			this.actionOpenResource.Checked = false;
			this.actionOpenResource.Enabled = true;
			this.actionOpenResource.Image = global::Localize.Net.Properties.Resources.OpenSelectedItem;
			resources.ApplyResources(this.actionOpenResource, "actionOpenResource");
			this.actionOpenResource.RightRun = true;
			this.actionOpenResource.RightVisible = true;
			this.actionOpenResource.ShortcutKeys = System.Windows.Forms.Keys.None;
			this.actionOpenResource.Tag = null;
			this.actionOpenResource.ToolTipText = null;
			this.actionOpenResource.Visible = true;
			// 
			// actionBuild
			// 
			this.actionBuild.Checked = false;
			this.actionBuild.Enabled = true;
			this.actionBuild.Image = global::Localize.Net.Properties.Resources.Build;
			resources.ApplyResources(this.actionBuild, "actionBuild");
			this.actionBuild.RightRun = true;
			this.actionBuild.RightVisible = true;
			this.actionBuild.ShortcutKeys = System.Windows.Forms.Keys.None;
			this.actionBuild.Tag = null;
			this.actionBuild.Visible = true;
			// 
			// actionClose
			// 
			this.actionClose.Checked = false;
			this.actionClose.Enabled = true;
			resources.ApplyResources(this.actionClose, "actionClose");
			this.actionClose.RightRun = true;
			this.actionClose.RightVisible = true;
			this.actionClose.ShortcutKeys = System.Windows.Forms.Keys.None;
			this.actionClose.Tag = null;
			this.actionClose.ToolTipText = null;
			this.actionClose.Visible = true;
			// 
			// actionTranslateAll
			// 
			this.actionTranslateAll.Checked = false;
			this.actionTranslateAll.Enabled = true;
			this.actionTranslateAll.Image = global::Localize.Net.Properties.Resources.globe;
			resources.ApplyResources(this.actionTranslateAll, "actionTranslateAll");
			this.actionTranslateAll.RightRun = true;
			this.actionTranslateAll.RightVisible = true;
			this.actionTranslateAll.ShortcutKeys = System.Windows.Forms.Keys.None;
			this.actionTranslateAll.Tag = null;
			this.actionTranslateAll.Visible = true;
			// 
			// actionSaveAll
			// 
			this.actionSaveAll.Checked = false;
			this.actionSaveAll.Enabled = true;
			this.actionSaveAll.Image = global::Localize.Net.Properties.Resources.SaveAll;
			resources.ApplyResources(this.actionSaveAll, "actionSaveAll");
			this.actionSaveAll.RightRun = true;
			this.actionSaveAll.RightVisible = true;
			this.actionSaveAll.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.S | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.Control)));
			this.actionSaveAll.Tag = null;
			this.actionSaveAll.Visible = true;
			// 
			// actionShowDictionary
			// 
			this.actionShowDictionary.Checked = false;
			this.actionShowDictionary.Enabled = true;
			this.actionShowDictionary.Image = global::Localize.Net.Properties.Resources.ShowDict;
			resources.ApplyResources(this.actionShowDictionary, "actionShowDictionary");
			this.actionShowDictionary.RightRun = true;
			this.actionShowDictionary.RightVisible = true;
			this.actionShowDictionary.ShortcutKeys = System.Windows.Forms.Keys.None;
			this.actionShowDictionary.Tag = null;
			this.actionShowDictionary.Visible = true;
			// 
			// actionOpenDictionary
			// 
			this.actionOpenDictionary.Checked = false;
			this.actionOpenDictionary.Enabled = true;
			this.actionOpenDictionary.Image = global::Localize.Net.Properties.Resources.OpenDict;
			resources.ApplyResources(this.actionOpenDictionary, "actionOpenDictionary");
			this.actionOpenDictionary.RightRun = true;
			this.actionOpenDictionary.RightVisible = true;
			this.actionOpenDictionary.ShortcutKeys = System.Windows.Forms.Keys.None;
			this.actionOpenDictionary.Tag = null;
			this.actionOpenDictionary.Visible = true;
			// 
			// actionCloseDictionary
			// 
			this.actionCloseDictionary.Checked = false;
			this.actionCloseDictionary.Enabled = true;
			this.actionCloseDictionary.Image = global::Localize.Net.Properties.Resources.NoAction;
			resources.ApplyResources(this.actionCloseDictionary, "actionCloseDictionary");
			this.actionCloseDictionary.RightRun = true;
			this.actionCloseDictionary.RightVisible = true;
			this.actionCloseDictionary.ShortcutKeys = System.Windows.Forms.Keys.None;
			this.actionCloseDictionary.Tag = null;
			this.actionCloseDictionary.Visible = true;
			// 
			// actionOpen
			// 
			this.actionOpen.Checked = false;
			this.actionOpen.Enabled = true;
			this.actionOpen.Image = global::Localize.Net.Properties.Resources.openHS;
			resources.ApplyResources(this.actionOpen, "actionOpen");
			this.actionOpen.RightRun = true;
			this.actionOpen.RightVisible = true;
			this.actionOpen.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.O | System.Windows.Forms.Keys.Control)));
			this.actionOpen.Tag = null;
			this.actionOpen.Visible = true;
			// 
			// actionSave
			// 
			this.actionSave.Checked = false;
			this.actionSave.Enabled = true;
			this.actionSave.Image = global::Localize.Net.Properties.Resources.saveHS;
			resources.ApplyResources(this.actionSave, "actionSave");
			this.actionSave.RightRun = true;
			this.actionSave.RightVisible = true;
			this.actionSave.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.S | System.Windows.Forms.Keys.Control)));
			this.actionSave.Tag = null;
			this.actionSave.Visible = true;
			// 
			// actionFavorites
			// 
			this.actionFavorites.Checked = false;
			this.actionFavorites.Enabled = true;
			this.actionFavorites.Image = global::Localize.Net.Properties.Resources.FIRST;
			resources.ApplyResources(this.actionFavorites, "actionFavorites");
			this.actionFavorites.RightRun = true;
			this.actionFavorites.RightVisible = true;
			this.actionFavorites.ShortcutKeys = System.Windows.Forms.Keys.None;
			this.actionFavorites.Tag = null;
			this.actionFavorites.ToolTipText = null;
			this.actionFavorites.Visible = true;
			// 
			// actionLikeTranslate
			// 
			this.actionLikeTranslate.Checked = false;
			this.actionLikeTranslate.Enabled = true;
			this.actionLikeTranslate.Image = global::Localize.Net.Properties.Resources.Transl16;
			resources.ApplyResources(this.actionLikeTranslate, "actionLikeTranslate");
			this.actionLikeTranslate.RightRun = true;
			this.actionLikeTranslate.RightVisible = true;
			this.actionLikeTranslate.ShortcutKeys = System.Windows.Forms.Keys.None;
			this.actionLikeTranslate.Tag = null;
			this.actionLikeTranslate.Visible = true;
			// 
			// actionLikeUntranslated
			// 
			this.actionLikeUntranslated.Checked = false;
			this.actionLikeUntranslated.Enabled = true;
			this.actionLikeUntranslated.Image = global::Localize.Net.Properties.Resources.NoTransl16;
			resources.ApplyResources(this.actionLikeUntranslated, "actionLikeUntranslated");
			this.actionLikeUntranslated.RightRun = true;
			this.actionLikeUntranslated.RightVisible = true;
			this.actionLikeUntranslated.ShortcutKeys = System.Windows.Forms.Keys.None;
			this.actionLikeUntranslated.Tag = null;
			this.actionLikeUntranslated.Visible = true;
			// 
			// actionLikeNew
			// 
			this.actionLikeNew.Checked = false;
			this.actionLikeNew.Enabled = true;
			this.actionLikeNew.Image = global::Localize.Net.Properties.Resources.NewTransl16;
			resources.ApplyResources(this.actionLikeNew, "actionLikeNew");
			this.actionLikeNew.RightRun = true;
			this.actionLikeNew.RightVisible = true;
			this.actionLikeNew.ShortcutKeys = System.Windows.Forms.Keys.None;
			this.actionLikeNew.Tag = null;
			this.actionLikeNew.Visible = true;
			// 
			// actionRestoreOriginal
			// 
			this.actionRestoreOriginal.Checked = false;
			this.actionRestoreOriginal.Enabled = true;
			this.actionRestoreOriginal.Image = global::Localize.Net.Properties.Resources.Refresh;
			resources.ApplyResources(this.actionRestoreOriginal, "actionRestoreOriginal");
			this.actionRestoreOriginal.RightRun = true;
			this.actionRestoreOriginal.RightVisible = true;
			this.actionRestoreOriginal.ShortcutKeys = System.Windows.Forms.Keys.None;
			this.actionRestoreOriginal.Tag = null;
			this.actionRestoreOriginal.Visible = true;
			// 
			// actionNet011Exceptions
			// 
			this.actionNet011Exceptions.Checked = false;
			this.actionNet011Exceptions.Enabled = true;
			this.actionNet011Exceptions.Image = global::Localize.Net.Properties.Resources.Net011;
			resources.ApplyResources(this.actionNet011Exceptions, "actionNet011Exceptions");
			this.actionNet011Exceptions.RightRun = true;
			this.actionNet011Exceptions.RightVisible = true;
			this.actionNet011Exceptions.ShortcutKeys = System.Windows.Forms.Keys.None;
			this.actionNet011Exceptions.Tag = null;
			this.actionNet011Exceptions.Visible = true;
			// 
			// actionExit
			// 
			this.actionExit.Checked = false;
			this.actionExit.Enabled = true;
			this.actionExit.Image = null;
			resources.ApplyResources(this.actionExit, "actionExit");
			this.actionExit.RightRun = true;
			this.actionExit.RightVisible = true;
			this.actionExit.ShortcutKeys = System.Windows.Forms.Keys.None;
			this.actionExit.Tag = null;
			this.actionExit.ToolTipText = null;
			this.actionExit.Visible = true;
			// 
			// actionClosePage
			// 
			this.actionClosePage.Checked = false;
			this.actionClosePage.Enabled = true;
			this.actionClosePage.Image = null;
			resources.ApplyResources(this.actionClosePage, "actionClosePage");
			this.actionClosePage.RightRun = true;
			this.actionClosePage.RightVisible = true;
			this.actionClosePage.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F4 | System.Windows.Forms.Keys.Control)));
			this.actionClosePage.Tag = null;
			this.actionClosePage.ToolTipText = null;
			this.actionClosePage.Visible = true;
			// 
			// actionInsertDict
			// 
			this.actionInsertDict.Checked = false;
			this.actionInsertDict.Enabled = true;
			this.actionInsertDict.Image = global::Localize.Net.Properties.Resources.InsertPage;
			resources.ApplyResources(this.actionInsertDict, "actionInsertDict");
			this.actionInsertDict.RightRun = true;
			this.actionInsertDict.RightVisible = true;
			this.actionInsertDict.ShortcutKeys = System.Windows.Forms.Keys.None;
			this.actionInsertDict.Tag = null;
			this.actionInsertDict.Visible = true;
			// 
			// actionDeleteDict
			// 
			this.actionDeleteDict.Checked = false;
			this.actionDeleteDict.Enabled = true;
			this.actionDeleteDict.Image = global::Localize.Net.Properties.Resources.DeleteTable;
			resources.ApplyResources(this.actionDeleteDict, "actionDeleteDict");
			this.actionDeleteDict.RightRun = true;
			this.actionDeleteDict.RightVisible = true;
			this.actionDeleteDict.ShortcutKeys = System.Windows.Forms.Keys.None;
			this.actionDeleteDict.Tag = null;
			this.actionDeleteDict.Visible = true;
			// 
			// actionEditDict
			// 
			this.actionEditDict.Checked = false;
			this.actionEditDict.Enabled = true;
			this.actionEditDict.Image = global::Localize.Net.Properties.Resources.EditTable;
			resources.ApplyResources(this.actionEditDict, "actionEditDict");
			this.actionEditDict.RightRun = true;
			this.actionEditDict.RightVisible = true;
			this.actionEditDict.ShortcutKeys = System.Windows.Forms.Keys.None;
			this.actionEditDict.Tag = null;
			this.actionEditDict.Visible = true;
			// 
			// actionExportImport
			// 
			this.actionExportImport.Checked = false;
			this.actionExportImport.Enabled = true;
			this.actionExportImport.Image = global::Localize.Net.Properties.Resources.Import;
			resources.ApplyResources(this.actionExportImport, "actionExportImport");
			this.actionExportImport.RightRun = true;
			this.actionExportImport.RightVisible = true;
			this.actionExportImport.ShortcutKeys = System.Windows.Forms.Keys.None;
			this.actionExportImport.Tag = null;
			this.actionExportImport.Visible = true;
			// 
			// actionLockSelected
			// 
			this.actionLockSelected.Checked = false;
			this.actionLockSelected.Enabled = true;
			this.actionLockSelected.Image = null;
			resources.ApplyResources(this.actionLockSelected, "actionLockSelected");
			this.actionLockSelected.RightRun = true;
			this.actionLockSelected.RightVisible = true;
			this.actionLockSelected.ShortcutKeys = System.Windows.Forms.Keys.None;
			this.actionLockSelected.Tag = null;
			this.actionLockSelected.ToolTipText = null;
			this.actionLockSelected.Visible = true;
			// 
			// actionUnlockSelected
			// 
			this.actionUnlockSelected.Checked = false;
			this.actionUnlockSelected.Enabled = true;
			this.actionUnlockSelected.Image = null;
			resources.ApplyResources(this.actionUnlockSelected, "actionUnlockSelected");
			this.actionUnlockSelected.RightRun = true;
			this.actionUnlockSelected.RightVisible = true;
			this.actionUnlockSelected.ShortcutKeys = System.Windows.Forms.Keys.None;
			this.actionUnlockSelected.Tag = null;
			this.actionUnlockSelected.ToolTipText = null;
			this.actionUnlockSelected.Visible = true;
			// 
			// actionAutoUpdate
			// 
			this.actionAutoUpdate.Checked = false;
			this.actionAutoUpdate.Enabled = true;
			this.actionAutoUpdate.Image = null;
			resources.ApplyResources(this.actionAutoUpdate, "actionAutoUpdate");
			this.actionAutoUpdate.RightRun = true;
			this.actionAutoUpdate.RightVisible = true;
			this.actionAutoUpdate.ShortcutKeys = System.Windows.Forms.Keys.None;
			this.actionAutoUpdate.Tag = null;
			this.actionAutoUpdate.ToolTipText = null;
			this.actionAutoUpdate.Visible = true;
			// 
			// actionMoveRes
			// 
			this.actionMoveRes.Checked = false;
			this.actionMoveRes.Enabled = true;
			resources.ApplyResources(this.actionMoveRes, "actionMoveRes");
			this.actionMoveRes.RightRun = true;
			this.actionMoveRes.RightVisible = true;
			this.actionMoveRes.ShortcutKeys = System.Windows.Forms.Keys.None;
			this.actionMoveRes.Tag = null;
			this.actionMoveRes.Visible = true;
			// 
			// MainLocForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.Controls.Add(this.mainSplit);
			this.Controls.Add(this.statBar);
			this.Controls.Add(this.toolStrip);
			this.Controls.Add(this.mainMenu);
			this.MainMenuStrip = this.mainMenu;
			this.Name = "MainLocForm";
			this.helpProvider.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainLocForm_FormClosing);
			this.Closed += new System.EventHandler(this.MainLocForm_Closed);
			this.Load += new System.EventHandler(this.MainLocForm_Load);
			this.mainSplit.Panel1.ResumeLayout(false);
			this.mainSplit.Panel2.ResumeLayout(false);
			this.mainSplit.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.langList)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.langListBinding)).EndInit();
			this.subSplit.Panel1.ResumeLayout(false);
			this.subSplit.Panel2.ResumeLayout(false);
			this.subSplit.ResumeLayout(false);
			this.workSplit.Panel1.ResumeLayout(false);
			this.workSplit.Panel2.ResumeLayout(false);
			this.workSplit.ResumeLayout(false);
			this.projectTab.ResumeLayout(false);
			this.tabOptions.ResumeLayout(false);
			this.projectSplit.Panel1.ResumeLayout(false);
			this.projectSplit.Panel1.PerformLayout();
			this.projectSplit.Panel2.ResumeLayout(false);
			this.projectSplit.Panel2.PerformLayout();
			this.projectSplit.ResumeLayout(false);
			this.projectMenu.ResumeLayout(false);
			this.projectStrip.ResumeLayout(false);
			this.projectStrip.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dictList)).EndInit();
			this.dictMenu.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dictListBinding)).EndInit();
			this.dictionaryStrip.ResumeLayout(false);
			this.dictionaryStrip.PerformLayout();
			this.toolStrip.ResumeLayout(false);
			this.toolStrip.PerformLayout();
			this.mainMenu.ResumeLayout(false);
			this.mainMenu.PerformLayout();
			this.statBar.ResumeLayout(false);
			this.statBar.PerformLayout();
			this.dictEditMenu.ResumeLayout(false);
			this.projectEditMenu.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Restores the saved session. Location, size and state come first, so the splitter
		/// distances are applied to the restored size.
		/// </summary>
		private void MainLocForm_Load(object sender, System.EventArgs e)
		{
			Location = Settings.Default.FormLocation;
			Size = Settings.Default.FormSize;
			WindowState = Settings.Default.FormWindowState;

			mainSplit.SplitterDistance = Settings.Default.mainSplitDistance;
			subSplit.SplitterDistance = Settings.Default.subSplitDistance;
			workSplit.SplitterDistance = Settings.Default.workSplitDistance;
			projectSplit.SplitterDistance = Settings.Default.projectSplitDistance;

			nameDataGridViewTextBoxColumn.Width = Settings.Default.columnNameWidth;
			// Mono's grid draws no cell text in a row lower than 17 pixels. The rows are made
			// below, when the language source is bound, so they take this height.
			langList.RowTemplate.Height = 18;
			if (Settings.Default.WorkDirectory.Length > 0)
			  workDirectory = Settings.Default.WorkDirectory;
			// An empty saved location means no earlier session. The window is then centred on the
			// primary working area.
			if (Location.IsEmpty)
			  SetBounds((Screen.PrimaryScreen.WorkingArea.Width - Size.Width) / 2, 
			     (Screen.PrimaryScreen.WorkingArea.Height - Size.Height) / 2, 
			     Size.Width, Size.Height);

			// Scans each subfolder of runDirectory for the satellite assembly. For a domain named
			// Localize.Net.exe the file sought is Localize.Net.resources.dll, and a folder "de"
			// holding it adds a "de" menu item.
			bool found = false;
			string[] directories = Directory.GetDirectories(runDirectory);
			string langFile = AppDomain.CurrentDomain.FriendlyName;
			langFile = Path.GetFileNameWithoutExtension(langFile) + ".resources.dll";
			foreach(string dir in directories) {
			  if(File.Exists(Path.Combine(dir, langFile))) {
				DirectoryInfo di = new DirectoryInfo(dir);
				ToolStripMenuItem item = 
				  new ToolStripMenuItem(di.Name, null, new EventHandler(menuLang_Click));
				menuLanguage.DropDownItems.Add(item);
				// The item for the language in use is disabled, so it cannot be chosen again.
				if(Settings.Default.LangName.CompareTo(di.Name) == 0) {
					item.Enabled = false;
					found = true;
				}
			  }
			}
			// No folder matched, so the default resources are in use: the saved name is cleared
			// and the Default item is disabled instead.
			if(!found)  {
				Settings.Default.LangName = "";
				menuDefault.Enabled = false;
			}

			// Binding is suspended while the source and sort are set, and the current row is
			// positioned after it resumes.
			langListBinding.SuspendBinding();
			// The source comes before the sort: Mono refuses a sort on a list that cannot sort.
			langListBinding.DataSource = LangList.LanguageSource;
			langListBinding.Sort = "Name";
			string lng = CultureInfo.CurrentCulture.Name;
			if (Settings.Default.SelectedLang.Length > 0)
			   lng = Settings.Default.SelectedLang;
			langListBinding.ResumeBinding();
			langListBinding.MoveFirst();
			// Advances the current row until its Name equals lng. lng is the saved selection, or
			// the current culture's name when nothing was saved. A name that is not in the
			// language list leaves the last row selected.
			while (langListBinding.Position < langListBinding.Count - 1 &&
			       ((LangList) langListBinding.Current).Name.CompareTo (lng) != 0)
			   langListBinding.MoveNext();			

			langList.Select();
			// Saved paths are added in stored order, which is most recent first.
			if (Settings.Default.RecentProjects != null)
			   foreach (string name in Settings.Default.RecentProjects)
				menuRecentProjects.DropDownItems.Add (name, null, new EventHandler(menuOpenProject_Click));
			
			// The action states are computed only now, after the language row and the layout are
			// set.
			EnableActions();
		}
		
		/// <summary>
		/// Lists the PageName of every modified BasePage in one question. Yes saves them all, No
		/// discards them, and Cancel keeps the form open with nothing closed.
		/// </summary>
		private void MainLocForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			StringBuilder modified = new StringBuilder();
			foreach (TabPage pg in projectTab.TabPages)
				if ((pg is BasePage) && ((BasePage) pg).Modified)
					modified.AppendLine (((BasePage)pg).PageName);
			if (modified.Length > 0)
				switch (MessageBox.Show(Resources.SaveItem + Environment.NewLine + modified.ToString(),
				   Resources.Question, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question)) {
				case DialogResult.Yes:
					actionSaveAll_Execute(null,new EventArgs());
					break;
				case DialogResult.Cancel:
					e.Cancel = true;
					return;
				}

            // Pages were already asked about, so ClosePage, reached through node closing, must not
            // ask again.
            isClosing = true;
			// Only pages still marked as modified are closed here; after a Yes that is those whose
			// save left them modified.
			foreach (TabPage pg in projectTab.TabPages)
				if ((pg is BasePage) && ((BasePage)pg).Modified)
				  ((BasePage)pg).Close();
			// The loop runs over a copy, so it is unaffected if closing a node removes it from
			// projectTree.Nodes.
			foreach (ProjectNode nd in new System.Collections.ArrayList(projectTree.Nodes))
				nd.Close();
			isClosing = false;

			Settings.Default.FormLocation = Location;
			Settings.Default.FormSize = Size;
			Settings.Default.FormWindowState = WindowState;

			Settings.Default.mainSplitDistance = mainSplit.SplitterDistance;
			Settings.Default.subSplitDistance = subSplit.SplitterDistance;
			Settings.Default.workSplitDistance = workSplit.SplitterDistance;
			Settings.Default.projectSplitDistance = projectSplit.SplitterDistance;

			Settings.Default.columnNameWidth = nameDataGridViewTextBoxColumn.Width;
			// Stores an empty string when no language row is current.
			Settings.Default.SelectedLang = 
			   (langListBinding.Current == null ? "" : ((LangList) langListBinding.Current).Name);

			Settings.Default.WorkDirectory = workDirectory;

			// Rewritten from the menu, so the saved order matches the menu: most recent first, up
			// to 15 paths.
			if (Settings.Default.RecentProjects != null)
				Settings.Default.RecentProjects.Clear();
			else Settings.Default.RecentProjects = new System.Collections.Specialized.StringCollection();
			foreach (ToolStripItem item in menuRecentProjects.DropDownItems)
			  Settings.Default.RecentProjects.Add (item.Text);			  
			Settings.Default.Save();
		}

		/// <summary>
		/// Runs after FormClosing has finished, so the global options outlive every project that
		/// used them.
		/// </summary>
		private void MainLocForm_Closed(object sender, System.EventArgs e)
		{
			translOpt.Close();
		}

		/// <summary>
		/// Example: with one project in the tree, a dictionary page selected and no open
		/// dictionaries, project actions are enabled and close-dictionary is disabled. The status
		/// actions follow pg because a dictionary page is a BasePage.
		/// </summary>
		private void EnableActions()
		{
			actionFavorites.Enabled = langListBinding.Count > 0;
			actionOpen.Enabled = (langListBinding.Current != null);
			actionCloseDictionary.Enabled = dictListBinding.Count > 0;

			actionOpenResource.Enabled = projectTree.Nodes.Count > 0;
			actionBuild.Enabled = projectTree.Nodes.Count > 0;
			actionClose.Enabled = projectTree.Nodes.Count > 0;
			actionTranslateAll.Enabled = projectTree.Nodes.Count > 0;
			BasePage pg = null;
			if (projectTab.SelectedTab is BasePage) pg = (BasePage) projectTab.SelectedTab;
			actionLikeTranslate.Enabled = pg != null;
			actionLikeUntranslated.Enabled = pg != null;
			actionLikeNew.Enabled = pg != null;
			actionRestoreOriginal.Enabled = pg != null;
			// Hidden rather than disabled, and it follows the selected tree node, not the selected
			// tab.
			actionNet011Exceptions.Visible = (projectTree.SelectedNode != null) && 
				((ProjectNode) projectTree.SelectedNode).IsVersion011;
		}

		/// <summary>
		/// The work directory follows the first chosen file's folder. Each file opens in the
		/// current language row, because OpenProject receives a null language.
		/// </summary>
		private void actionOpen_Execute(object sender, System.EventArgs e)
		{
			openResFile.InitialDirectory = workDirectory;
			if(openResFile.ShowDialog() == DialogResult.OK) {
				string[] names = openResFile.FileNames;
				if (names.Length > 0) {
				   workDirectory = Path.GetDirectoryName (openResFile.FileName);
				   foreach (string name in names)
					  OpenProject(name, null);
				}
			}
		}

		/// <summary>
		/// Only a selected BasePage is saved; the options tab has nothing to save.
		/// </summary>
		private void actionSave_Execute(object sender, System.EventArgs e)
		{
			if(projectTab.SelectedTab is BasePage) {
				BasePage pg = (BasePage) projectTab.SelectedTab;
				if(pg != null) pg.Save();
			}
			EnableActions();
		}

		/// <summary>
		/// Pages without unsaved changes are skipped.
		/// </summary>
		private void actionSaveAll_Execute(object sender, System.EventArgs e)
		{
			foreach (TabPage pg in projectTab.TabPages)
			   if ((pg is BasePage) && ((BasePage)pg).Modified)
				  ((BasePage)pg).Save();
			EnableActions();
		}

		/// <summary>
		/// The dialog opens projects through OpenProject, which adds them to the tree, or through
		/// OpenSilent, which builds them without showing them.
		/// </summary>
		private void actionFavorites_Execute(object sender, System.EventArgs e)
		{
			FavoriteForm ff = new FavoriteForm();
			ff.OpenProject += new EventOpenProject (OpenProject);
			ff.OpenSilent += new EventOpenSilent (OpenSilent);
			ff.ShowDialog();
			ff.Dispose();
			EnableActions();
		}

		private void actionExit_Execute(object sender, System.EventArgs e)
		{
			Close();
		}

		private void actionAutoUpdate_Execute(object sender, System.EventArgs e)
		{
			actionAutoUpdate.Checked = !actionAutoUpdate.Checked;
			Settings.Default.AutoUpdate = actionAutoUpdate.Checked;
			EnableActions();
		}

		/// <summary>
		/// With no dictionary open, this falls back to opening one. Otherwise the current entry's
		/// page is reused if it has one, or a new DictPage is created and remembered in the entry,
		/// so a second request only selects the existing tab.
		/// </summary>
		private void actionShowDictionary_Execute(object sender, System.EventArgs e)
		{
		    if (dictListBinding.Count == 0) actionOpenDictionary_Execute (sender, e);
		    else if (dictListBinding.Current != null) {
				DictionaryList cur = (DictionaryList) dictListBinding.Current;
				if (cur.DictPage != null)  projectTab.SelectedTab = cur.DictPage;
				else {
					DictPage dp = new DictPage(cur.Dictionary);
					dp.CloseDictionary += new EventCloseDictionary (OnCloseDictionary);
					dp.GridContextMenu = dictEditMenu;
					cur.DictPage = dp;
					projectTab.TabPages.Add (dp);
					projectTab.SelectedTab = dp;
				}
			}
			EnableActions();
		}

		/// <summary>
		/// A null manager makes OnOpenDictionary ask the user for one, and the empty name selects
		/// the manager's default name. ForceView is set because close-dictionary acts only on
		/// dictionaries that have it set.
		/// </summary>
		private void actionOpenDictionary_Execute(object sender, System.EventArgs e)
		{
			ILocDictionary dictionary = OnOpenDictionary (null, "", ((LangList)langListBinding.Current).Name);
			if (dictionary != null) dictionary.ForceView = true;
		}

		/// <summary>
		/// Closes only a dictionary opened from the menu that nothing else holds. Example: opened
		/// from the menu (count 1) and reused by a project (count 2), it stays open until the
		/// project releases it.
		/// </summary>
		private void actionCloseDictionary_Execute(object sender, System.EventArgs e)
		{
			if (dictListBinding.Current != null) {
				ILocDictionary dictionary = ((DictionaryList) dictListBinding.Current).Dictionary;
				if (dictionary.ForceView && dictionary.RefCount == 1) OnCloseDictionary (dictionary);
			}
		}
		/// <summary>
		/// Insert, delete, edit and export/import act only when a DictPage is selected; any other
		/// page is ignored.
		/// </summary>
		private void actionInsertDict_Execute(object sender, System.EventArgs e)
		{
			if (projectTab.SelectedTab is BasePage) {
				BasePage pg = (BasePage) projectTab.SelectedTab;
				if(pg != null) 
				   if (pg is DictPage) ((DictPage)pg).Insert();
			}
			EnableActions();
		}

		private void actionDeleteDict_Execute(object sender, System.EventArgs e)
		{
			if(projectTab.SelectedTab is BasePage) {
				BasePage pg = (BasePage) projectTab.SelectedTab;
				if(pg != null) 
				   if (pg is DictPage) ((DictPage)pg).Delete();
			}
			EnableActions();
		}

		private void actionEditDict_Execute(object sender, System.EventArgs e)
		{
			if(projectTab.SelectedTab is BasePage) {
				BasePage pg = (BasePage) projectTab.SelectedTab;
				if(pg != null) 
				   if (pg is DictPage) ((DictPage)pg).Edit();
			}
			EnableActions();
		}

		private void actionExportImport_Execute(object sender, System.EventArgs e)
		{
			if(projectTab.SelectedTab is BasePage) {
				BasePage pg = (BasePage) projectTab.SelectedTab;
				if(pg != null) 
				   if (pg is DictPage) ((DictPage)pg).ExportImport();
			}
			EnableActions();
		}

		/// <summary>
		/// Goes through ClosePage, so an unsaved page still gets the save question.
		/// </summary>
		private void actionClosePage_Execute(object sender, System.EventArgs e)
		{
			if(projectTab.SelectedTab is BasePage) { 
				ClosePage ((BasePage)projectTab.SelectedTab);
			}
			EnableActions();
		}

		/// <summary>
		/// Nodes of assembly type have no page. If a page for the node is already open, the method
		/// returns at once and leaves the selected tab unchanged.
		/// </summary>
		private void actionOpenResource_Execute(object sender, System.EventArgs e)
		{
			ProjectNode node = (ProjectNode) (projectTree.SelectedNode);
			if((node != null) && (node.ResourceType != ResourceFileType.Assembly)) {
			   foreach(TabPage pg in projectTab.TabPages)
				  if ((pg is ResxPage) && (((ResxPage)pg).KeptNode == node)) return;
			   ResxPage rp = new ResxPage (node);
			   rp.ContextMenuStrip = projectEditMenu;
			   projectTab.TabPages.Add (rp);
			   projectTab.SelectedTab = rp;
			}
			EnableActions();
		}

		/// <summary>
		/// Saves every modified page first, so the build works from saved files.
		/// </summary>
		private void actionBuild_Execute(object sender, System.EventArgs e)
		{
			actionSaveAll_Execute(sender, e);
			ProjectNode node = (ProjectNode) (projectTree.SelectedNode);
			if(node != null) {
				node.BuildProject();
			}
			EnableActions();
		}

		/// <summary>
		/// The options view drops the closed project's options; the global options stay.
		/// </summary>
		private void actionClose_Execute(object sender, System.EventArgs e)
		{
			ProjectNode node = (ProjectNode) (projectTree.SelectedNode);
			if(node != null) {
				node.Close();
				optionsView.ProjectOptions = null;
			}
			EnableActions();
		}

		private void actionMoveRes_Execute(object sender, System.EventArgs e)
		{
			actionSaveAll_Execute(sender, e);
			ProjectNode node = (ProjectNode) (projectTree.SelectedNode);
			if(node != null) {
				node.RebuildProject();
			}
			EnableActions();
		}

		/// <summary>
		/// These four handlers act only on a ResxPage. They set the status of its selected entries
		/// to done, untranslated or new, or restore the original values.
		/// </summary>
		private void actionLikeTranslate_Execute(object sender, System.EventArgs e)
		{
			if(projectTab.SelectedTab is ResxPage) {
				((ResxPage)projectTab.SelectedTab).SetStatus (TranslStatus.DONE);
			}
			EnableActions();
		}

		private void actionLikeUntranslated_Execute(object sender, System.EventArgs e)
		{
			if(projectTab.SelectedTab is ResxPage) {
				((ResxPage)projectTab.SelectedTab).SetStatus (TranslStatus.NEW_UNTRANSLATED);
			}
			EnableActions();
		}

		private void actionLikeNew_Execute(object sender, System.EventArgs e)
		{
			if(projectTab.SelectedTab is ResxPage) {
				((ResxPage)projectTab.SelectedTab).SetStatus (TranslStatus.NEW_RESOURCE);
			}
			EnableActions();
		}

		private void actionRestoreOriginal_Execute(object sender, System.EventArgs e)
		{
			if(projectTab.SelectedTab is ResxPage) {
				((ResxPage)projectTab.SelectedTab).RestoreOriginal();
			}
			EnableActions();
		}

		/// <summary>
		/// Translates the whole selected project, then repaints the open pages so they show the new
		/// values.
		/// </summary>
		private void actionTranslateAll_Execute(object sender, System.EventArgs e)
		{
			ProjectNode node = (ProjectNode) (projectTree.SelectedNode);
			if(node != null) {
			    node.TranslateAll();
				projectTab.Refresh();
			}
			EnableActions();
		}

		/// <summary>
		/// Lock and unlock pass true or false to the same LockSelected call on the selected
		/// resource page.
		/// </summary>
		private void actionLockSelected_Execute(object sender, System.EventArgs e)
		{
			if(projectTab.SelectedTab is ResxPage) {
				((ResxPage)projectTab.SelectedTab).LockSelected (true);
			}
			EnableActions();
		}

		private void actionUnlockSelected_Execute(object sender, System.EventArgs e)
		{
			if(projectTab.SelectedTab is ResxPage) {
				((ResxPage)projectTab.SelectedTab).LockSelected (false);
			}
			EnableActions();
		}

		/// <summary>
		/// The dialog is modal and is disposed as soon as it closes.
		/// </summary>
		private void actionNet011Exceptions_Execute(object sender, System.EventArgs e)
		{
			LocResWriter0110.Net011ExceptionsForm ep = new LocResWriter0110.Net011ExceptionsForm();
			ep.ShowDialog (this);
			ep.Dispose();
		}

		private void menuAbout_Click(object sender, System.EventArgs e)
		{
			new AboutForm().ShowDialog(this);
		}

		/// <summary>
		/// HelpNamespace was made absolute in the constructor, so this works whatever the current
		/// directory is.
		/// </summary>
		private void menuHelp1_Click(object sender, System.EventArgs e)
		{
			Help.ShowHelp(this, helpProvider.HelpNamespace);
		}

		/// <summary>
		/// The Default item stores an empty name, meaning the invariant culture; any other item
		/// stores its folder name. Nothing changes in this form until RestartForm is handled.
		/// </summary>
		private void menuLang_Click(object sender, System.EventArgs e)
		{
			if((ToolStripMenuItem) sender == menuDefault)
				Settings.Default.LangName = "";
			else Settings.Default.LangName = ((ToolStripMenuItem)sender).Text;
			Settings.Default.Save();
			if(RestartForm != null) RestartForm (true);
		}

		/// <summary>
		/// The item text is the full project path, so it opens directly in the current language.
		/// </summary>
		private void menuOpenProject_Click(object sender, System.EventArgs e)
		{
			OpenProject (((ToolStripMenuItem) sender).Text, null);
		}

		#region events and methods
		/// <summary>
		/// Asks about unsaved changes unless isClosing is set. Cancel keeps the page open, No
		/// closes it unsaved. A page passed as null does nothing.
		/// </summary>
		private void ClosePage(BasePage page)
		{
			if (page != null) {
			   if (page.Modified && !isClosing) 
				switch (MessageBox.Show(Resources.SaveItem + Environment.NewLine + page.PageName, 
				   Resources.Question, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question)) {
				case DialogResult.Yes:
					page.Save();
					break;
				case DialogResult.Cancel:
					return;
				}
				// OnCloseDictionary leaves an entry alone while its DictPage is set. Clearing the
				// link first lets the dictionary be released, and a later show creates a new page.
				if (page is DictPage) 
				   foreach (DictionaryList dl in dictListBinding) 
					  if (dl.DictPage == page) { dl.DictPage = null; break; }
				// Close, then remove from the tab control, then Dispose: the page leaves the
				// control before its resources go.
				page.Close();
				projectTab.TabPages.Remove(page);
				page.Dispose();
				EnableActions();
			}
		}

		/// <summary>
		/// Closes the open page of a project node that is being closed. The loop stops after one
		/// page, as ClosePage removes it from the collection being enumerated.
		/// </summary>
		private void OnCloseNode (ProjectNode node)
		{
			foreach(TabPage pg in projectTab.TabPages)
			   if ((pg is ResxPage) && (((ResxPage)pg).KeptNode == node)) {
				  ClosePage ((BasePage)pg);
				  EnableActions();
				  break;
			   }
		}
		
		/// <summary>
		/// An empty language becomes "*". Returns null when the user cancels the selection dialog.
		/// </summary>
		private DictManager OnAssignDictionary (string lang)
		{
			DictManager ret = null;
			if (lang.Length == 0) lang = "*";
			SelectDictForm sdf = new SelectDictForm (lang);
			if (sdf.ShowDialog (this) == DialogResult.OK) {
				ret = sdf.DictManager;
			}	
			sdf.Dispose();
			return ret;
		}

		/// <summary>
		/// At the last reference, the matching entry is saved and removed from the list before
		/// RemoveRef. If a page still shows the dictionary, the method returns before saving,
		/// removing or releasing. With more references, for example 2, only RemoveRef runs and the
		/// entry stays.
		/// </summary>
		private void OnCloseDictionary (ILocDictionary dictionary)
		{
			if (dictionary != null) {
			   if (dictionary.RefCount == 1) 
				foreach (DictionaryList dl in dictListBinding) 
				 if (dl.Dictionary == dictionary) {
					if (dl.DictPage != null) return;
					dictionary.SaveDictionary();
					dictListBinding.Remove (dl);
					break;
				 }
			   dictionary.RemoveRef();
			}
			EnableActions();
		}

		private void OnFocusMainForm()
		{
			this.Focus();
		}
		
		/// <summary>
		/// Returns the dictionary, or null when no manager is given and the user cancels selecting
		/// one.
		/// </summary>
		private ILocDictionary OnOpenDictionary (DictManager dictManager, string dictName, string lang)
		{
			ILocDictionary ret = null;
			if (dictManager == null) dictManager = OnAssignDictionary (lang);
			if (dictManager != null) {
			 Cursor.Current = Cursors.WaitCursor;
			 DictionaryList dict = null;
			 // An empty name falls back to the manager's default dictionary name.
			 if (dictName.Length == 0) dictName = dictManager.DictionaryName;
			 // An entry matching assembly, class, language and name is reused rather than opened a
			 // second time, and counts one more reference, which its user releases on closing.
			 foreach (DictionaryList dl in dictListBinding) 
				if (dl.IsMyDictionary (dictManager.AssemblyName, dictManager.ClassName, lang, dictName)) {
				   dict = dl;
				   dl.Dictionary.AddRef();
				   break;
				}
			 // No match: a new instance is created, opened by name and language, and added to the
			 // list with its first reference.
			 if (dict == null) {
				dict = new DictionaryList();
				dict.Dictionary = dictManager.GetDictInstance();
				dict.Dictionary.OpenName (dictName, lang);
				dictListBinding.Add (dict);
			 }
			 Cursor.Current = Cursors.Default;
			 ret = dict.Dictionary;
			}
			EnableActions();
			return ret;
		}

		/// <summary>
		/// A path that does not exist is ignored without a message. A missing language falls back
		/// to the current language row.
		/// </summary>
		private void OpenProject (string projectName, string language)
		{
			if (File.Exists(projectName)) {
			   if ((language == null) || (language.Length == 0))
				language = ((LangList) langListBinding.Current).Name;
			   try {
				projectTree.BeginUpdate();
				ProjectNode node = new ProjectNode (projectName, language);
				node.AssignDictionary += new EventAssignDictionary (OnAssignDictionary);
				node.OpenDictionary += new EventOpenDictionary (OnOpenDictionary);
				node.CloseDictionary += new EventCloseDictionary (OnCloseDictionary);
				node.CloseNode += new EventCloseNode (OnCloseNode);
				// AnalyseProject reports whether the project was taken up; only then is the node
				// shown, selected and remembered.
				bool created = node.AnalyseProject (projectTreeImages, translOpt);
				if (created) projectTree.Nodes.Add (node);
				projectTree.EndUpdate();
				if (created) {
				  node.ExpandAll();
				  projectTree.SelectedNode = node;
				  // Walks backward, so RemoveAt does not skip the item after a removed one and
				  // every earlier copy of the path goes.
				  int i = menuRecentProjects.DropDownItems.Count - 1;
				  while (i >= 0) {
					if (menuRecentProjects.DropDownItems[i].Text.CompareTo (projectName) == 0)
					   menuRecentProjects.DropDownItems.RemoveAt (i);
					i--;
				  }
				  ToolStripMenuItem item = 
					new ToolStripMenuItem (projectName, null, new EventHandler(menuOpenProject_Click));
				  menuRecentProjects.DropDownItems.Insert (0, item);
				  // Example: with 15 entries, inserting the new one makes 16, and the item at
				  // index 15, the oldest, is dropped.
				  if (menuRecentProjects.DropDownItems.Count > 15)
					 menuRecentProjects.DropDownItems.RemoveAt (15);
				  EnableActions();
				}
			   } catch (System.Exception ex) {
				// The tree leaves its update mode, which a failed analysis did not end.
				projectTree.EndUpdate();
				Trace.WriteLine (ex.Message);
			   }
			}
		}

		/// <summary>
		/// Builds a project without adding it to the tree or the recent list. Errors are shown in a
		/// message box, while OpenProject only traces them.
		/// </summary>
		private void OpenSilent (string projectName, string language, bool toExternal)
		{
			if (File.Exists(projectName)) {
			   try {
				ProjectNode node = new ProjectNode (projectName, language);
				node.AssignDictionary += new EventAssignDictionary (OnAssignDictionary);
				node.OpenDictionary += new EventOpenDictionary (OnOpenDictionary);
				node.CloseDictionary += new EventCloseDictionary (OnCloseDictionary);
				node.CloseNode += new EventCloseNode (OnCloseNode);
				node.AnalyseProject (projectTreeImages, translOpt);
				// toExternal chooses BuildProject; otherwise RebuildProject runs, as for
				// actionMoveRes. The node is then closed.
				if (toExternal) node.BuildProject(); else node.RebuildProject();
				node.Close();
			   } catch(System.Exception ex) {
				MessageBox.Show (ex.Message, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
			   }
			}
		}
			
		#endregion events and methods

		private void langListBinding_CurrentChanged(object sender, System.EventArgs e)
		{
			EnableActions();
		}

		private void projectTab_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			EnableActions();
		}

		/// <summary>
		/// Switches the options view to the selected project's options before the action states are
		/// recomputed.
		/// </summary>
		private void projectTree_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			ProjectNode node = (ProjectNode) (projectTree.SelectedNode);
			if(node != null) {
			    optionsView.ProjectOptions = node.ProjectOptions;
			}
			EnableActions();
		}
	}
}
