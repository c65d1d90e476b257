/*
 * Hosts one dictionary's DictView as a page and passes the page's insert, delete, edit,
 * export/import, save and close commands on to that view. The constructor follows the dictionary's
 * Modified event and calls AddRef on it. Close stops following the dictionary, closes the view,
 * hands the dictionary to CloseDictionary listeners and then disposes the view.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;

using Localize.Net.Utils;
using Localize.Net.Dictionary;

namespace Localize.Net {
    internal class DictPage : BasePage {
        internal event EventCloseDictionary CloseDictionary;

        private DictView frm = null;
        private ILocDictionary dictionary = null;
        private System.ComponentModel.IContainer components = null;


        internal DictPage(ILocDictionary dictionary) {
            InitializeComponent();
            dictionary.Modified += DoModified;
            this.dictionary = dictionary;

            frm = new DictView(this.dictionary, this);
            this.dictionary.AddRef();
            this.Controls.Add(frm);
            // Set after the view exists, because PageName reads its text from the view and is
            // empty while frm is null.
            this.Text = PageName;
        }

        internal void Insert() {
            frm.Insert();
        }

        internal void Delete() {
            frm.Delete();
        }

        internal void Edit() {
            frm.Edit();
        }

        internal void ExportImport() {
            frm.ExportImport();
        }

        internal override void Close() {
            // The dictionary outlives the page, so the page stops following its changes.
            dictionary.Modified -= DoModified;
            frm.Close();
            if (CloseDictionary != null) CloseDictionary(dictionary);
            frm.Dispose();
        }

        internal override void Save() {
            frm.Save();
            // The modified state is cleared only after the view has saved; if frm.Save throws, the
            // page stays modified.
            DoModified(false);
        }

        internal override string PageName {
            get { return frm == null ? "" : frm.PageName; }
        }

        internal ContextMenuStrip GridContextMenu {
            set { if (frm != null) frm.GridContextMenu = value; }
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.SuspendLayout();
            // 
            // DictPage
            // 
            this.ResumeLayout(false);
        }
    }
}
