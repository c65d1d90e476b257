using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace Localize.Net {
	/// <summary> Form to show about of the program.
	/// </summary>
	internal class AboutForm : System.Windows.Forms.Form {
		private System.Windows.Forms.LinkLabel webLabel;
		private System.Windows.Forms.Label copyrightLabel;
		private System.Windows.Forms.Label versionValLabel;
    private System.Windows.Forms.Label versionLabel;
		private System.Windows.Forms.PictureBox pictureBox2;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Label programLabel;
		private System.Windows.Forms.Button okBtn;
		private System.Windows.Forms.GroupBox aboutBox;
		/// <summary> Customized constructor of class.
		/// </summary>
		public AboutForm() {
			// This must run first: it creates the labels and fills them from resources. The lines
			// below then overwrite that resource text.
			InitializeComponent();

      Assembly assembly = Assembly.GetExecutingAssembly();
      // Taking element [0] requires the assembly to declare an AssemblyTitle attribute; if it has
      // none, this throws.
      programLabel.Text = ((AssemblyTitleAttribute)assembly.GetCustomAttributes(typeof(AssemblyTitleAttribute), false)[0]).Title;
      versionValLabel.Text = assembly.GetName().Version.ToString();
      copyrightLabel.Text = ((AssemblyCopyrightAttribute)assembly.GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false)[0]).Copyright;
		}

		private void webLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e) {
			// Process.Start is given a web address, so the system's default handler for that
			// address opens it.
			System.Diagnostics.Process.Start("http://www.vendor.example");
		}

    private void licenceLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
      System.Diagnostics.Process.Start("http://www.gnu.org/copyleft/gpl.html");
    }
    private System.Windows.Forms.LinkLabel licenceLabel;
    private System.ComponentModel.IContainer components = null;

		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			// The null check matters: InitializeComponent here never creates a components
			// container, so the field can stay null.
			if( disposing ) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AboutForm));
			this.webLabel = new System.Windows.Forms.LinkLabel();
			this.copyrightLabel = new System.Windows.Forms.Label();
			this.versionValLabel = new System.Windows.Forms.Label();
      this.versionLabel = new System.Windows.Forms.Label();
			this.programLabel = new System.Windows.Forms.Label();
			this.okBtn = new System.Windows.Forms.Button();
			this.aboutBox = new System.Windows.Forms.GroupBox();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.licenceLabel = new System.Windows.Forms.LinkLabel();
			this.aboutBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// webLabel
			// 
			resources.ApplyResources(this.webLabel, "webLabel");
			this.webLabel.LinkColor = System.Drawing.Color.Blue;
			this.webLabel.Name = "webLabel";
			this.webLabel.TabStop = true;
			this.webLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.webLabel_LinkClicked);
			// 
			// copyrightLabel
			// 
			resources.ApplyResources(this.copyrightLabel, "copyrightLabel");
			this.copyrightLabel.Name = "copyrightLabel";
			// 
			// versionValLabel
			// 
			resources.ApplyResources(this.versionValLabel, "versionValLabel");
			this.versionValLabel.Name = "versionValLabel";
			// 
			// versionLabel
			// 
			resources.ApplyResources(this.versionLabel, "versionLabel");
			this.versionLabel.Name = "versionLabel";
			// 
			// programLabel
			// 
			resources.ApplyResources(this.programLabel, "programLabel");
			this.programLabel.Name = "programLabel";
			// 
			// okBtn
			// 
			this.okBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
			resources.ApplyResources(this.okBtn, "okBtn");
			this.okBtn.Name = "okBtn";
			// 
			// aboutBox
			// 
			this.aboutBox.Controls.Add(this.licenceLabel);
			this.aboutBox.Controls.Add(this.webLabel);
			this.aboutBox.Controls.Add(this.copyrightLabel);
			this.aboutBox.Controls.Add(this.versionValLabel);
			this.aboutBox.Controls.Add(this.versionLabel);
			this.aboutBox.Controls.Add(this.pictureBox2);
			this.aboutBox.Controls.Add(this.pictureBox1);
			this.aboutBox.Controls.Add(this.programLabel);
			resources.ApplyResources(this.aboutBox, "aboutBox");
			this.aboutBox.Name = "aboutBox";
			this.aboutBox.TabStop = false;
			// 
			// pictureBox2
			// 
			resources.ApplyResources(this.pictureBox2, "pictureBox2");
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.TabStop = false;
			// 
			// pictureBox1
			// 
			resources.ApplyResources(this.pictureBox1, "pictureBox1");
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.TabStop = false;
			// 
			// licenceLabel
			// 
			resources.ApplyResources(this.licenceLabel, "licenceLabel");
			this.licenceLabel.Name = "licenceLabel";
			this.licenceLabel.TabStop = true;
			this.licenceLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.licenceLabel_LinkClicked);
			// 
			// AboutForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.okBtn);
			this.Controls.Add(this.aboutBox);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AboutForm";
			this.ShowInTaskbar = false;
			this.aboutBox.ResumeLayout(false);
			this.aboutBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

	}
}
