// Stand-in for the outside ActionList component library, which no package registry serves. It
// holds only the members that the program's forms call: an Action carries the state of a command
// (text, image, checked, enabled, visible, shortcut, tool tip) and raises Execute; ActionList binds
// menu items and tool strip buttons to actions, so that a click on a bound item, or its shortcut,
// raises the action's Execute and every change of the action's state shows on each item bound to
// it.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ActionList
{
	/// <summary>
	/// Binds tool strip items to actions.
	/// </summary>
	public class ActionList : Component, IMessageFilter
	{
		private readonly ActionCollection actions;
		private readonly Dictionary<ToolStripItem, Action> bound = new Dictionary<ToolStripItem, Action>();

		public ActionList()
		{
			actions = new ActionCollection();
			Application.AddMessageFilter(this);
		}

		public ActionList(IContainer container) : this()
		{
			if (container != null) container.Add(this);
		}

		public ActionCollection Actions
		{
			get { return actions; }
		}

		public object Tag { get; set; }

		/// <summary>
		/// Binds the item to the action (null unbinds it): the item takes the action's state now
		/// and whenever it changes, and a click on the item executes the action.
		/// </summary>
		public void SetAction(ToolStripItem item, Action action)
		{
			Action old;
			if (bound.TryGetValue(item, out old))
			{
				old.Items.Remove(item);
				item.Click -= OnItemClick;
				bound.Remove(item);
			}
			if (action == null) return;
			bound[item] = action;
			action.Items.Add(item);
			item.Click += OnItemClick;
			action.UpdateItem(item);
		}

		private void OnItemClick(object sender, EventArgs e)
		{
			Action action;
			if (bound.TryGetValue((ToolStripItem)sender, out action)) action.DoExecute(sender);
		}

		/// <summary>
		/// The shortcut of an item on a context menu runs its action while the control that the
		/// menu belongs to, or a control inside it, has the focus.
		/// </summary>
		public bool PreFilterMessage(ref Message m)
		{
			const int WM_KEYDOWN = 0x100, WM_SYSKEYDOWN = 0x104;
			if (m.Msg != WM_KEYDOWN && m.Msg != WM_SYSKEYDOWN) return false;
			Keys keys = (Keys)(int)m.WParam | Control.ModifierKeys;
			for (Control control = Control.FromHandle(m.HWnd); control != null; control = control.Parent)
				if (control.ContextMenuStrip != null)
					foreach (KeyValuePair<ToolStripItem, Action> pair in bound)
						if (pair.Key.Owner == control.ContextMenuStrip && pair.Value.ShortcutKeys == keys && pair.Value.Enabled && pair.Value.RightRun)
						{
							pair.Value.DoExecute(pair.Key);
							return true;
						}
			return false;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing) Application.RemoveMessageFilter(this);
			base.Dispose(disposing);
		}
	}

	public class ActionCollection : Collection<Action>
	{
		public void AddRange(Action[] actions)
		{
			foreach (Action action in actions) Add(action);
		}
	}

	/// <summary>
	/// One command of the user interface and its state.
	/// </summary>
	public class Action : Component
	{
		private string text = "";
		private string toolTipText;
		private bool isChecked;
		private bool enabled = true;
		private bool visible = true;
		private bool rightRun = true;
		private bool rightVisible = true;
		private Image image;
		private Keys shortcutKeys = Keys.None;

		internal readonly List<ToolStripItem> Items = new List<ToolStripItem>();

		public event EventHandler Execute;

		public Action()
		{
		}

		public Action(IContainer container) : this()
		{
			if (container != null) container.Add(this);
		}

		[Localizable(true)]
		public string Text
		{
			get { return text; }
			set { text = value; UpdateItems(); }
		}

		[Localizable(true)]
		public string ToolTipText
		{
			get { return toolTipText; }
			set { toolTipText = value; UpdateItems(); }
		}

		public bool Checked
		{
			get { return isChecked; }
			set { isChecked = value; UpdateItems(); }
		}

		public bool Enabled
		{
			get { return enabled; }
			set { enabled = value; UpdateItems(); }
		}

		public bool Visible
		{
			get { return visible; }
			set { visible = value; UpdateItems(); }
		}

		/// <summary>
		/// The right to run the action: without it the action stays disabled.
		/// </summary>
		public bool RightRun
		{
			get { return rightRun; }
			set { rightRun = value; UpdateItems(); }
		}

		/// <summary>
		/// The right to see the action: without it the bound items stay hidden.
		/// </summary>
		public bool RightVisible
		{
			get { return rightVisible; }
			set { rightVisible = value; UpdateItems(); }
		}

		[Localizable(true)]
		public Image Image
		{
			get { return image; }
			set { image = value; UpdateItems(); }
		}

		[Localizable(true)]
		public Keys ShortcutKeys
		{
			get { return shortcutKeys; }
			set { shortcutKeys = value; UpdateItems(); }
		}

		public object Tag { get; set; }

		/// <summary>
		/// Raises Execute when the action is enabled and may be run.
		/// </summary>
		public void DoExecute(object sender)
		{
			if (enabled && rightRun && Execute != null) Execute(sender ?? this, EventArgs.Empty);
		}

		private void UpdateItems()
		{
			foreach (ToolStripItem item in Items) UpdateItem(item);
		}

		internal void UpdateItem(ToolStripItem item)
		{
			if (!string.IsNullOrEmpty(text)) item.Text = text;
			if (toolTipText != null) item.ToolTipText = toolTipText;
			if (image != null) item.Image = image;
			item.Enabled = enabled && rightRun;
			item.Visible = visible && rightVisible;
			ToolStripMenuItem menuItem = item as ToolStripMenuItem;
			if (menuItem != null)
			{
				menuItem.Checked = isChecked;
				menuItem.ShortcutKeys = shortcutKeys;
			}
			ToolStripButton button = item as ToolStripButton;
			if (button != null) button.Checked = isChecked;
		}
	}
}
