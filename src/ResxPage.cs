/*
 * Tab page that hosts a ResourcesView for one project node and mirrors the resourcer's modified
 * state into the tab caption. The constructor subscribes DoModified to the resourcer's
 * ModifiedEvent and syncs the initial state. Close unsubscribes from that event, then closes and
 * disposes the view. Entering and leaving the page toggle the resourcer's focus, and the remaining
 * methods forward to the view.
 */
namespace Localize.Net {
	using System;
	using System.ComponentModel;
	using System.Windows.Forms;

	using Localize.Net.Utils;

	internal class ResxPage : BasePage {
		ResourcesView frm = null;
		ProjectNode keptNode = null;
		bool focused = false;
		private IContainer components = null;

		internal ResxPage(ProjectNode node) {
			this.InitializeComponent();
			this.Text = node.Text;
			this.keptNode = node;
			this.frm = new ResourcesView(this, this.keptNode);
			this.Controls.Add(this.frm);
			node.Resourcer.ModifiedEvent += this.DoModified;
			// The constructor already set Text to the node's text, so a false state changes
			// nothing and a true state appends the asterisk.
			this.DoModified(node.Resourcer.IsModified);
		}

		internal override void Close() {
			// The resourcer outlives the page, so the page stops following its changes.
			this.keptNode.Resourcer.ModifiedEvent -= this.DoModified;
			this.frm.Close();
			this.frm.Dispose();
		}

		internal override void Save() {
			this.frm.Save();
			this.DoModified(false);
		}

		/// <summary>
		/// The focused flag pairs Focus(true) with Focus(false), so repeated Enter or Leave events
		/// make each call only once per switch.
		/// </summary>
		protected override void OnEnter(EventArgs e) {
			if (!this.focused) this.keptNode.Resourcer.Focus(true);
			this.focused = true;
			base.OnEnter(e);
		}

		internal void RestoreOriginal() {
			this.frm.RestoreOriginal();
		}

		internal void SetStatus(TranslStatus translStatus) {
			this.frm.SetStatus(translStatus);
		}

		internal void LockSelected(bool locking) {
			this.frm.LockSelected(locking);
		}

		protected override void OnLeave(EventArgs e) {
			base.OnLeave(e);
			if (this.focused) this.keptNode.Resourcer.Focus(false);
			this.focused = false;
		}

		internal override string PageName {
			get {
				return this.keptNode.Text;
			}
		}
		internal ProjectNode KeptNode {
			get {
				return this.keptNode;
			}
		}
		internal ContextMenuStrip GridContextMenu {
			set {
				if (this.frm != null) this.frm.GridContextMenu = value;
			}
		}

		protected override void Dispose(bool disposing) {
			if (disposing && this.components != null) {
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this.SuspendLayout();
			this.ResumeLayout(false);
		}

	}
}
