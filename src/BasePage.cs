/*
 * Tab page base that records whether its content has unsaved changes and shows this as an asterisk
 * after the PageName caption; subclasses override PageName, Save and Close.
 */
namespace Localize.Net {
	using System.ComponentModel;
	using System.Windows.Forms;

	internal class BasePage : TabPage {
		bool modified = false;
		private IContainer components = null;

		internal BasePage() {
			this.InitializeComponent();
		}

		internal virtual void Close() {
		}

		internal virtual void Save() {
		}

		protected void DoModified(bool modified) {
			// The caption is rebuilt only when the flag flips, so PageName "a.resx" becomes
			// "a.resx*" on true and goes back on false.
			if (this.modified != modified) {
				this.modified = modified;
				this.Text = this.PageName;
				if (this.modified) this.Text += "*";
			}
		}

		internal virtual string PageName {
			get { return ""; }
		}

		internal bool Modified {
			get { return this.modified; }
		}

		protected override void Dispose(bool disposing) {
			if (disposing && this.components != null) {
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			ComponentResourceManager resources = new ComponentResourceManager(typeof(BasePage));
			this.SuspendLayout();
			resources.ApplyResources(this, "$this");
			this.ResumeLayout(false);
		}

	}
}
