/*
 * Loads one resource set from a stream, in .resx or binary .resources form, and merges it with a
 * companion store file that holds earlier translations, locks and statuses keyed by resource key.
 * Every entry becomes a ResourceRow in resManager, and CheckView sorts the visible rows into
 * string, picture and property lists for callers. Strings are translated through the work
 * dictionary and other values through the type editors, and SaveStored writes all rows back to the
 * store. ModifiedEvent reports changes of the modified flag, and StatusEvent reports the highest
 * status among string rows.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using System.Reflection;
using System.Resources;
using Localize.Net.Editors;

namespace Localize.Net.Utils {
    internal class LocResourcer {
        public event Action<bool> ModifiedEvent;
        public event Action<TranslStatus> StatusEvent;

        private string locDir = "";
        private string locFile = "";
        private string storeName = "";
        private string sourceLanguage = "";
        private bool isModified = false;
        /// <summary>
        /// Read only when loading: false skips the existing store, but SaveStored still writes it.
        /// </summary>
        private bool useStoreFile = true;
        private bool resx = false;

        /// <summary>
        /// Holds every row read, hidden ones included; the three lists below hold only the rows
        /// CheckView shows.
        /// </summary>
        private List<ResourceRow> resManager = new List<ResourceRow>();

        private SortBindingList<ResourceRow> resStrings = new SortBindingList<ResourceRow>();
        private SortBindingList<ResourceRow> resProperties = new SortBindingList<ResourceRow>();
        private SortBindingList<ResourceRow> resPictures = new SortBindingList<ResourceRow>();
        private LocTypes propEditors;

        private OptionSets options = null;
        
        public LocResourcer(bool isResx, string storePath, string resourceName, string sourceLanguage, OptionSets options) {
            this.sourceLanguage = sourceLanguage;
            locDir = storePath;
            locFile = resourceName;
            // For example, resourceName MainForm gives MainForm.store inside storePath.
            storeName = Path.Combine(locDir, locFile + ".store");
            this.options = options;
            propEditors = LocTypes.LocEditors;
            resx = isResx;
        }

        public void ProcessResources(Stream stream) {
            // The store is rewritten only after a load that did not throw, so it then matches the
            // rows just read.
            ReadResources(stream);
            SaveStored();
        }

        private void ReadResources(Stream stream) {
            // Keyed by resource key; SortedList.Add throws on a repeated key, which also fails the
            // load.
            SortedList<string, StoredRow> storedRows = new SortedList<string, StoredRow>();

            // Read stored data
            Cursor.Current = Cursors.WaitCursor;
            if (useStoreFile && File.Exists(storeName)) {
                ResourceReader rr = new ResourceReader(storeName);
                // A store that cannot be read whole fails the load, so that it is not saved
                // again without the rows that were not read.
                try {
                    foreach (DictionaryEntry de in rr) {
                        ResourceRow row = (ResourceRow)de.Value;
                        storedRows.Add(de.Key.ToString(), new StoredRow(row.RowLock, row.Original, row.Translate, row.Status));
                    }
                }
                finally {
                    rr.Close();
                }
            }
            Cursor.Current = Cursors.Default;

            // Resources that cannot be read fail the load, so that an empty list does not
            // replace the stored translations.
            try {
                Cursor.Current = Cursors.WaitCursor;
                IResourceReader rr;
                if (resx)
                    rr = new ResXResourceReader(stream);
                else
                    rr = new ResourceReader(stream);
                try {
                    IDictionaryEnumerator resIterator = rr.GetEnumerator();

                // Add read lines from local resource in list
                    while (resIterator.MoveNext()) {
                        // Entries whose key begins with >> are skipped and never become rows.
                        if (resIterator.Key.ToString().Length >= 2 && resIterator.Key.ToString().IndexOf(">>") == 0) continue;
                        // A failure on one entry drops just that entry, and reading goes on.
                        try {
                            if (resIterator.Value != null) {
                                ResourceRow row = new ResourceRow();
                                // TypeIndex keeps its default when no editors are available.
                                if (propEditors != null) row.TypeIndex = propEditors.GetEditIndex(resIterator.Value.GetType());
                                row.Key = resIterator.Key.ToString();
                                row.Original = resIterator.Value;
                                row.Translate = resIterator.Value;
                                row.Status = TranslStatus.InWork;

                                // Check state and read translation from store for this row
                                int storedIndex = storedRows.IndexOfKey(row.Key);
                                // Stored data is kept only when the stored original still matches
                                // the current value; for a changed original the row starts again
                                // as InWork, with the new value as its translation. A stored
                                // InWork status is raised to Translated.
                                if (storedIndex >= 0) {
                                    StoredRow storedRow = storedRows.Values[storedIndex];
                                    if (SameValue(storedRow.Original, row.Original)) {
                                        row.RowLock = storedRow.RowLock;
                                        row.Translate = storedRow.Translate;
                                        if (storedRow.Status == TranslStatus.InWork)
                                            row.Status = TranslStatus.Translated;
                                        else
                                            row.Status = storedRow.Status;
                                    }
                                }
                                
                                // Auto translating this string use of Dictionary
                                if (row.Original is string && options.AutoTransl) TranslateRow(row);
                                
                                // Add row in manager
                                resManager.Add(row);
                                // Attached only after the row is merged with the store and
                                // auto-translated, so neither step calls DoModified.
                                row.Modified += DoModified;
                            }
                        }
                        catch {
                        }
                    }
                    
                    // The lists must be rebuilt first, because DoStatusEvent reads resStrings.
                    CheckView();
                    DoStatusEvent();                
                }
                finally {
                    rr.Close();
                }
            }
            finally {
                Cursor.Current = Cursors.Default;
            }            
        }

        /// <summary>
        /// A value of a class that compares by reference, such as a picture, is the same when its
        /// serialized form is.
        /// </summary>
        private static bool SameValue(object stored, object value) {
            // Equals settles equal strings and values; otherwise both values must have the same
            // serializable type, and their BinaryFormatter bytes are compared.
            if (stored.Equals(value)) return true;
            if (stored.GetType() != value.GetType() || !stored.GetType().IsSerializable) return false;
            BinaryFormatter formatter = new BinaryFormatter();
            MemoryStream storedData = new MemoryStream();
            MemoryStream valueData = new MemoryStream();
            formatter.Serialize(storedData, stored);
            formatter.Serialize(valueData, value);
            return storedData.ToArray().SequenceEqual(valueData.ToArray());
        }

        /// <summary>
        /// Calls should alternate, since each true adds one more OnGetProperties handler to the
        /// editors' GetProperties event.
        /// </summary>
        public void Focus(bool focus) {
         // Focus visual form controls
            if (focus)
                propEditors.GetProperties += OnGetProperties;
            else
                propEditors.GetProperties -= OnGetProperties;
        }

        public void CheckView() { // Check view rows in tables
            // Rebuilds the three lists from resManager on every call, so it must run again after
            // options or rows change.
            resStrings.Clear();
            resPictures.Clear();
            resProperties.Clear();
            foreach (ResourceRow row in resManager) {
                // With the EmptyLines option, empty strings are hidden and copied through
                // unchanged, skipping all other filters.
                if (options.EmptyLines && row.Original is string && ((string)row.Original).Length == 0) {
                    row.Visibility = (byte)Visibility.Hidden;
                    row.Translate = row.Original;
                    continue;
                }
                
                // Set visibility rows
                if (row.Visibility == (byte)Visibility.ByDesignated)
                    row.Status = TranslStatus.InWork;
                // Visibility is reset to Visible on every pass; the status reset just above lets a
                // string that is no longer designated drop its Design status.
                row.Visibility = (byte)Visibility.Visible;

                if (row.Original is string && options.IsDesignated((string)row.Original)) { // Designated filter
                    row.Visibility = (byte)Visibility.ByDesignated;
                    row.Translate = row.Original;
                    row.Status = TranslStatus.Design;
                }

                // Runs after the designated check, so an ignored key is hidden even when its text
                // is designated.
                if (options.IsIgnored(row.Key)) { // Ignored filter
                    row.Visibility = (byte)Visibility.Hidden;
                    row.Translate = row.Original;
                    row.Status = TranslStatus.InWork;
                }

                // Only rows whose visibility byte is below Hidden are listed; strings,
                // reference-type values such as pictures, and value types each go to their own
                // list.
                if (row.Visibility < (byte)Visibility.Hidden) {
                    if (row.Original is string) { // Strings
                        resStrings.Add(row);
                    }
                    else if (row.Original.GetType().IsClass) { // Classes
                        resPictures.Add(row);
                    }
                    else { // Properties
                        resProperties.Add(row);
                    }
                }

            }
        }

        /// <summary>
        /// Sets the property to the translation of the first row whose key compares equal to
        /// propertyName; without such a row the property is left unchanged.
        /// </summary>
        public void OnGetProperties(string propertyName, PropertyInfo propInfo, object obj) {
            foreach (ResourceRow row in resManager) {
                if (row.Key.CompareTo(propertyName) == 0) {
                    propInfo.SetValue(obj, row.Translate, null);
                    break;
                }
            }
        }

        public void SaveStored() {
            // Every row, hidden ones too, is written as an object under its key, which
            // ReadResources later reads back as a ResourceRow.
            using (ResourceWriter rw = new ResourceWriter(storeName)) {
                foreach (ResourceRow row in resManager) {
                    rw.AddResource(row.Key, row);
                }
            }
            DoModified(false);
        }
		
		private void DoModified(bool modified) {
            // Raised only when the flag changes, so repeated calls with the same value stay
            // silent.
            if (isModified != modified) {
                isModified = modified;
                if (ModifiedEvent != null) ModifiedEvent(isModified);
            }
        }

        private void DoStatusEvent() {
            if (StatusEvent != null) {
                // Starts at Design and keeps the highest status among string rows, so Design is
                // reported when there are no visible string rows. Picture and property rows do not
                // count.
                TranslStatus status = TranslStatus.Design;
                foreach (ResourceRow row in resStrings)
                    if (row.Status > status)
                        status = row.Status;
                StatusEvent(status);
            }
        }

        public void SetStatus(ResourceRow row, TranslStatus status) {
            if (row != null) {
                // A row marked Design whose translation still equals the original becomes Original
                // instead.
                if (status == TranslStatus.Design && row.Translate.Equals(row.Original))
                    status = TranslStatus.Original;
                row.Status = status;
                DoStatusEvent();
            }
        }

        public void RestoreRow(ResourceRow row) {
            row.Translate = row.Original;
            row.Status = TranslStatus.Translated;
        }

        private void TranslateRow(ResourceRow row, string translate) {
            // A null translation leaves the row as it is. Original must be a string here; a
            // translation equal to it gives Original, and any other gives Design.
            if (translate != null) {
                row.Translate = translate;
                if (((string)row.Original).CompareTo(translate) == 0)
                    row.Status = TranslStatus.Original;
                else
                    row.Status = TranslStatus.Design;
            }
        }

        internal void TranslateSingleRow(ResourceRow row, string translate) {
            TranslateRow(row, translate);
            DoStatusEvent();
        }

        private void TranslateRow(ResourceRow row) {
            // Locked rows and rows whose status is below Translated are left alone; only the
            // others are sent to the work dictionary with the source language.
            if (!((row.RowLock) || (row.Status < TranslStatus.Translated))) {
                string translate = options.WorkDictInstance.AutoTranslate((string)row.Original, sourceLanguage);
                TranslateRow(row, translate);
            }
        }

        public void TranslateAll() {
            foreach (ResourceRow row in resManager) {
                if (row.Original is string) TranslateRow(row);
            }
            DoStatusEvent();
            // The store is written only when the modified flag is already set.
            if (isModified) SaveStored();
        }

        public void TranslateProperty(ResourceRow row) {
            if ((row != null) && (propEditors != null)) {
                // Unlike strings, a value equal to its original gets Translated here rather than
                // Original.
                row.Translate = propEditors.EditValue(row.TypeIndex, row.Key, row.Translate);
                if (row.Translate.Equals(row.Original))
                    row.Status = TranslStatus.Translated;
                else
                    row.Status = TranslStatus.Design;
                DoStatusEvent();
            }
        }

        public bool IsModified {
            get { return isModified; }
        }

        public string SourceLanguage {
            get { return sourceLanguage; }
            set {
                // Only an actual change marks the resourcer modified.
                if (sourceLanguage.CompareTo(value) != 0) {
                    sourceLanguage = value;
                    DoModified(true);
                }
            }
        }

        public bool UseStoreFile {
            get { return useStoreFile; }
            set { useStoreFile = value; }
        }

        public SortBindingList<ResourceRow> ResStrings {
            get { return resStrings; }
        }

        public SortBindingList<ResourceRow> ResProperties {
            get { return resProperties; }
        }

        public SortBindingList<ResourceRow> ResPictures {
            get { return resPictures; }
        }

        public OptionSets Options {
            get { return options; }
        }

        /// <summary>
        /// True when no entry was read into a row.
        /// </summary>
        public bool IsResourcesEmpty {
            get { return resManager.Count == 0; }
        }

        public List<ResourceRow> ResManager {
            get { return resManager; }
        }

    }
}
