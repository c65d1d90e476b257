/*
 * Loads one layer of localization options from an XML file and chains it to an optional superior
 * set, which supplies values this set leaves unset and answers list lookups this set does not
 * settle. The constructor reads the file or creates a default row, fills unset fields from the
 * superior, then accepts changes so that only later edits count for Save. IsIgnored and
 * IsDesignated check this set's own lists before walking up the chain. CheckDictionary and
 * SelectDictionary find a dictionary manager through the events and open it, and WorkDictInstance
 * closes the previous instance whenever it is replaced.
 */
using System;
using System.Data;
using System.IO;
using Localize.Net;
using Localize.Net.Dictionary;

namespace Localize.Net.Utils
{
	internal class OptionSets
	{
	private string fileName = "";
        private string langName = "";
        private string optionsName = "";
        private bool changedDictionary = false;
        private bool listsChanged = false;
        private bool rootOptions = false;
        private OptionsDataset optionsData = null;
        private OptionsDataset.MainOptionsRow mainOptionsRow = null;
        private OptionSets superior = null;
        private ILocDictionary workDictInstance = null;

	    internal event EventAssignDictionary AssignDictionary = null;
	    internal event EventOpenDictionary OpenDictionary = null;
	    internal event EventCloseDictionary CloseDictionary = null;

        public OptionSets()
        {
        }

        public OptionSets(string fileName, OptionSets superiorOptions, string langName)
            : this(fileName, superiorOptions, langName, false)
        {
        }

	    public OptionSets(string fileName, OptionSets superiorOptions, string langName, bool rootOptions)
		{
			optionsData = new OptionsDataset();
            this.langName = langName;
            this.rootOptions = rootOptions;
			optionsName = Path.GetFileNameWithoutExtension(fileName);
			// The options file keeps the full given name plus ".options", while optionsName drops
			// the extension: "Main.resx" gives file "Main.resx.options" and name "Main".
			this.fileName = fileName + ".options";
			if (File.Exists(this.fileName))
				optionsData.ReadXml(this.fileName);
			superior = superiorOptions;
			//read default option data
			bool defaultOption = false;
			// A missing file, or one with no MainOptions row, gets a default row, and
			// defaultOption then stops all inheritance below.
			if (optionsData.MainOptions.Count == 0)
			{
				optionsData.MainOptions.AddMainOptionsRow(false, false, false, true, "", "", "", "");
				defaultOption = true;
			}
			// Only the first MainOptions row is ever read or written through the properties.
			mainOptionsRow = (OptionsDataset.MainOptionsRow) optionsData.MainOptions.Rows[0];
			if (superior != null)
			{
				//fill default option data of superior options if default in own options
						if (!defaultOption && mainOptionsRow.IsIgnoredNull())
							mainOptionsRow.Ignored = superior.Ignored;
						if (!defaultOption && mainOptionsRow.IsDesignatedNull())
							mainOptionsRow.Designated = superior.Designated;
						if (!defaultOption && mainOptionsRow.IsAutoTranslNull())
							mainOptionsRow.AutoTransl = superior.AutoTransl;
						if (!defaultOption && mainOptionsRow.IsEmptyLinesNull())
							mainOptionsRow.EmptyLines = superior.EmptyLines;
				// A DictClass stored as an empty string blocks all three dictionary values from
				// the superior, so this set has no dictionary of its own; a null DictClass
				// inherits them instead.
				bool nullDict = !mainOptionsRow.IsDictClassNull() && mainOptionsRow.DictClass == "";
				if (!defaultOption && mainOptionsRow.IsDictAssemblyNull() && !nullDict)
					mainOptionsRow.DictAssembly = superior.DictAssembly;
				if (!defaultOption && mainOptionsRow.IsDictClassNull() && !nullDict)
					mainOptionsRow.DictClass = superior.DictClass;
				if (!defaultOption && mainOptionsRow.IsDictNameNull() && !nullDict)
					mainOptionsRow.DictName = superior.DictName;
			}
			// Defaults and inherited values are accepted here, so they alone never make Save
			// write; a later write includes them anyway.
			optionsData.AcceptChanges();
			// The options tab commits each change of a list at once, so Save learns of it here.
			optionsData.Ignored.RowChanged += new DataRowChangeEventHandler(List_Changed);
			optionsData.Ignored.RowDeleted += new DataRowChangeEventHandler(List_Changed);
			optionsData.Designated.RowChanged += new DataRowChangeEventHandler(List_Changed);
			optionsData.Designated.RowDeleted += new DataRowChangeEventHandler(List_Changed);
		}

		private void List_Changed(object sender, DataRowChangeEventArgs e)
		{
			// Commit actions come from AcceptChanges, so Save's own AcceptChanges call does not
			// set the flag again.
			if (e.Action != DataRowAction.Commit) listsChanged = true;
		}
            
        public void Close()
        {
            // Assigning through the property raises CloseDictionary for the open instance before
            // the data is cleared.
            WorkDictInstance = null;
            optionsData.Clear();
        }
	
        public void Save()
        {
            // listsChanged catches list edits that were already committed, which HasChanges no
            // longer reports.
            if (optionsData.HasChanges() || listsChanged)
            {
                // The flag is reset before AcceptChanges, whose commit events List_Changed
                // ignores.
                listsChanged = false;
                optionsData.AcceptChanges();
                optionsData.WriteXml(fileName, XmlWriteMode.IgnoreSchema);
            }
        }

	    public void CheckDictionary()
	    {
	        DictManager manager = null;
	        // The steps run in order. An empty DictClass first takes all three dictionary values
	        // from the superior set, if there is one. If it is still empty, the user is asked.
	        // Otherwise the manager is looked up by assembly and class.
	        if (DictClass.Length == 0 && superior != null)
	        {
	            DictAssembly = superior.DictAssembly;
	            DictClass = superior.DictClass;
	            DictName = superior.DictName;
	        }
	        // If the user picks nothing, manager stays null and FindManager is still called with
	        // the current, possibly empty, values.
	        if (DictClass.Length == 0)
	            manager = SelectDictionary();
	        if (manager == null)
	            manager = DictManager.FindManager(DictAssembly, DictClass);
	        // Without a manager, this set shares the superior's open instance, or has none without
	        // a superior. If a manager is found but nothing handles OpenDictionary, the current
	        // instance stays.
	        if (manager == null)
	            WorkDictInstance = superior == null ? null : superior.WorkDictInstance;
	        else
	            if (OpenDictionary != null)
	                WorkDictInstance = OpenDictionary(manager, DictName, langName);
	    }

	    /// <summary>
	    /// Returns null when no handler is attached or the handler returns null; a chosen manager's
	    /// three names are stored and saved at once, so the choice persists.
	    /// </summary>
	    public DictManager SelectDictionary()
	    {
	        DictManager manager = null;
	        if (AssignDictionary != null)
	        {
	            manager = AssignDictionary(langName);
	            if (manager != null)
	            {
	                DictAssembly = manager.AssemblyName;
	                DictClass = manager.ClassName;
	                DictName = manager.DictionaryName;
	                Save();
	            }
	        }
	        return manager;
	    }

	    public bool IsDesignated(string text)
		{
			bool designated = false;
			// Empty text is never designated, at any level of the chain.
			if (text != "")
			{
				// This is an exact key lookup on the text, not a substring match.
				designated = (optionsData.Designated.FindBydText(text) != null);
				if (!designated && (superior != null) && !Designated)	//if not designated in gobal set use the global information
					designated = superior.IsDesignated(text);
			}
			return designated;
		}

		public bool IsIgnored(string text)
		{
			bool ignored = false;
			if (text != "")
			{
				foreach(OptionsDataset.IgnoredRow ignoredRow in optionsData.Ignored)
				{
					// With iPosition true the entry must start the text, otherwise it may appear
					// anywhere: "ID_" matches "ID_Name" either way, but matches "X_ID_" only when
					// iPosition is false.
					int pos = text.IndexOf(ignoredRow.iText);
					ignored = ((ignoredRow.iPosition && pos == 0) || (!ignoredRow.iPosition && pos >= 0));
					if (ignored)
						break;
				}
				if (!ignored && (superior != null) && !Ignored)	//if not ignored in gobal set use the global information
					ignored = superior.IsIgnored(text);
			}
			return ignored;
		}

		public bool AutoTransl
		{
			get { return mainOptionsRow.AutoTransl; }
		}

		public bool Designated
		{
			get { return mainOptionsRow.Designated; }
		}

		/// <summary>
		/// The dictionary setters edit the row directly, so the change shows in HasChanges and the
		/// next Save writes it.
		/// </summary>
		public string DictAssembly
		{
			get {return mainOptionsRow.DictAssembly;}
			set {mainOptionsRow.DictAssembly = value;}
		}

		public string DictClass
		{
			get {return mainOptionsRow.DictClass;}
			set {mainOptionsRow.DictClass = value;}
		}

		public string DictName
		{
			get {return mainOptionsRow.DictName;}
			set { mainOptionsRow.DictName = value; }
		}

		public string Directory
		{
			get { return mainOptionsRow.Directory; }
		}

		public bool EmptyLines
		{
			get { return mainOptionsRow.EmptyLines; }
		}

		public bool Ignored
		{
			get { return mainOptionsRow.Ignored; }
		}

		public bool ChangedDictionary
		{
			get
			{
				// Reading the flag also clears it, so each change is reported once.
				bool changed = changedDictionary;
				changedDictionary = false;
				return changed;
			}
		}

		public OptionsDataset OptionsData
		{
			get { return optionsData; }
			set { optionsData = value; }
		}

		public string OptionsName
		{
			get {return optionsName;}
		}
		
		public string LangName
		{
			get {return langName;}
		}

	    internal bool RootOptions { get { return rootOptions; } }

	    public ILocDictionary WorkDictInstance
	    {
	        get { return workDictInstance; }
	        set
	        {
	            // Assigning the instance already held does nothing. Otherwise the old instance
	            // goes to CloseDictionary when a handler exists and is replaced either way.
	            if (workDictInstance != value)
	            {
	                if ((CloseDictionary != null) && (workDictInstance != null))
	                    CloseDictionary(workDictInstance);
	                workDictInstance = value;
	            }
	        }
	    }
	}
}
