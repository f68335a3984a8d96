/*
 * Dialog for editing one ConfigVar: the constructor shows its name read-only and its value as
 * text, Change writes the edited text back to val, and isCancelled tells the caller which button
 * closed it.
 */
namespace DAvE3GUI
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	using iDAvE;

	public class ModifyCfgDataForm : System.Windows.Forms.Form
	{
       private ConfigVar reqChange;
        /// <summary>
        /// Stays true unless Change is pressed, so closing the form any other way counts as a
        /// cancel.
        /// </summary>
        public bool isCancelled = true;

        private ErrorProvider dataInValidError;
        private Label valueNameLbl;
        private TextBox valueNameTbox;
        private Label valueDataLbl;
        private TextBox valueDataTbox;
        private Button changeBtn;
        private Button cancelBtn;

        private System.ComponentModel.Container components = null;

        public ModifyCfgDataForm(ref ConfigVar reqChange)
		{
			InitializeComponent();

            this.reqChange = reqChange;
            ValueName = this.reqChange.name;
            // A val that is not a string gives null, leaving the box empty.
            ValueData = this.reqChange.val as string;
		}

        public string ValueName
        {
            set { valueNameTbox.Text = value; }
        }

        public string ValueData
        {
            get { return valueDataTbox.Text; }
            set { valueDataTbox.Text = value; }
        }

		
	
	
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#region Windows Form Designer generated code
		

		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ModifyCfgDataForm));
			this.valueNameLbl = new System.Windows.Forms.Label();
			this.valueNameTbox = new System.Windows.Forms.TextBox();
			this.valueDataLbl = new System.Windows.Forms.Label();
			this.valueDataTbox = new System.Windows.Forms.TextBox();
			this.changeBtn = new System.Windows.Forms.Button();
			this.cancelBtn = new System.Windows.Forms.Button();
			this.dataInValidError = new System.Windows.Forms.ErrorProvider();
			this.SuspendLayout();
			// 
			// valueNameLbl
			// 
			this.valueNameLbl.AccessibleDescription = resources.GetString("valueNameLbl.AccessibleDescription");
			this.valueNameLbl.AccessibleName = resources.GetString("valueNameLbl.AccessibleName");
			this.valueNameLbl.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("valueNameLbl.Anchor")));
			this.valueNameLbl.AutoSize = ((bool)(resources.GetObject("valueNameLbl.AutoSize")));
			this.valueNameLbl.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("valueNameLbl.Dock")));
			this.valueNameLbl.Enabled = ((bool)(resources.GetObject("valueNameLbl.Enabled")));
			this.dataInValidError.SetError(this.valueNameLbl, resources.GetString("valueNameLbl.Error"));
			this.valueNameLbl.Font = ((System.Drawing.Font)(resources.GetObject("valueNameLbl.Font")));
			this.dataInValidError.SetIconAlignment(this.valueNameLbl, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("valueNameLbl.IconAlignment"))));
			this.dataInValidError.SetIconPadding(this.valueNameLbl, ((int)(resources.GetObject("valueNameLbl.IconPadding"))));
			this.valueNameLbl.Image = ((System.Drawing.Image)(resources.GetObject("valueNameLbl.Image")));
			this.valueNameLbl.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("valueNameLbl.ImageAlign")));
			this.valueNameLbl.ImageIndex = ((int)(resources.GetObject("valueNameLbl.ImageIndex")));
			this.valueNameLbl.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("valueNameLbl.ImeMode")));
			this.valueNameLbl.Location = ((System.Drawing.Point)(resources.GetObject("valueNameLbl.Location")));
			this.valueNameLbl.Name = "valueNameLbl";
			this.valueNameLbl.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("valueNameLbl.RightToLeft")));
			this.valueNameLbl.Size = ((System.Drawing.Size)(resources.GetObject("valueNameLbl.Size")));
			this.valueNameLbl.TabIndex = ((int)(resources.GetObject("valueNameLbl.TabIndex")));
			this.valueNameLbl.Text = resources.GetString("valueNameLbl.Text");
			this.valueNameLbl.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("valueNameLbl.TextAlign")));
			this.valueNameLbl.Visible = ((bool)(resources.GetObject("valueNameLbl.Visible")));
			// 
			// valueNameTbox
			// 
			this.valueNameTbox.AccessibleDescription = resources.GetString("valueNameTbox.AccessibleDescription");
			this.valueNameTbox.AccessibleName = resources.GetString("valueNameTbox.AccessibleName");
			this.valueNameTbox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("valueNameTbox.Anchor")));
			this.valueNameTbox.AutoSize = ((bool)(resources.GetObject("valueNameTbox.AutoSize")));
			this.valueNameTbox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("valueNameTbox.BackgroundImage")));
			this.valueNameTbox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("valueNameTbox.Dock")));
			this.valueNameTbox.Enabled = ((bool)(resources.GetObject("valueNameTbox.Enabled")));
			this.dataInValidError.SetError(this.valueNameTbox, resources.GetString("valueNameTbox.Error"));
			this.valueNameTbox.Font = ((System.Drawing.Font)(resources.GetObject("valueNameTbox.Font")));
			this.dataInValidError.SetIconAlignment(this.valueNameTbox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("valueNameTbox.IconAlignment"))));
			this.dataInValidError.SetIconPadding(this.valueNameTbox, ((int)(resources.GetObject("valueNameTbox.IconPadding"))));
			this.valueNameTbox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("valueNameTbox.ImeMode")));
			this.valueNameTbox.Location = ((System.Drawing.Point)(resources.GetObject("valueNameTbox.Location")));
			this.valueNameTbox.MaxLength = ((int)(resources.GetObject("valueNameTbox.MaxLength")));
			this.valueNameTbox.Multiline = ((bool)(resources.GetObject("valueNameTbox.Multiline")));
			this.valueNameTbox.Name = "valueNameTbox";
			this.valueNameTbox.PasswordChar = ((char)(resources.GetObject("valueNameTbox.PasswordChar")));
			this.valueNameTbox.ReadOnly = true;
			this.valueNameTbox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("valueNameTbox.RightToLeft")));
			this.valueNameTbox.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("valueNameTbox.ScrollBars")));
			this.valueNameTbox.Size = ((System.Drawing.Size)(resources.GetObject("valueNameTbox.Size")));
			this.valueNameTbox.TabIndex = ((int)(resources.GetObject("valueNameTbox.TabIndex")));
			this.valueNameTbox.Text = resources.GetString("valueNameTbox.Text");
			this.valueNameTbox.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("valueNameTbox.TextAlign")));
			this.valueNameTbox.Visible = ((bool)(resources.GetObject("valueNameTbox.Visible")));
			this.valueNameTbox.WordWrap = ((bool)(resources.GetObject("valueNameTbox.WordWrap")));
			// 
			// valueDataLbl
			// 
			this.valueDataLbl.AccessibleDescription = resources.GetString("valueDataLbl.AccessibleDescription");
			this.valueDataLbl.AccessibleName = resources.GetString("valueDataLbl.AccessibleName");
			this.valueDataLbl.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("valueDataLbl.Anchor")));
			this.valueDataLbl.AutoSize = ((bool)(resources.GetObject("valueDataLbl.AutoSize")));
			this.valueDataLbl.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("valueDataLbl.Dock")));
			this.valueDataLbl.Enabled = ((bool)(resources.GetObject("valueDataLbl.Enabled")));
			this.dataInValidError.SetError(this.valueDataLbl, resources.GetString("valueDataLbl.Error"));
			this.valueDataLbl.Font = ((System.Drawing.Font)(resources.GetObject("valueDataLbl.Font")));
			this.dataInValidError.SetIconAlignment(this.valueDataLbl, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("valueDataLbl.IconAlignment"))));
			this.dataInValidError.SetIconPadding(this.valueDataLbl, ((int)(resources.GetObject("valueDataLbl.IconPadding"))));
			this.valueDataLbl.Image = ((System.Drawing.Image)(resources.GetObject("valueDataLbl.Image")));
			this.valueDataLbl.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("valueDataLbl.ImageAlign")));
			this.valueDataLbl.ImageIndex = ((int)(resources.GetObject("valueDataLbl.ImageIndex")));
			this.valueDataLbl.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("valueDataLbl.ImeMode")));
			this.valueDataLbl.Location = ((System.Drawing.Point)(resources.GetObject("valueDataLbl.Location")));
			this.valueDataLbl.Name = "valueDataLbl";
			this.valueDataLbl.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("valueDataLbl.RightToLeft")));
			this.valueDataLbl.Size = ((System.Drawing.Size)(resources.GetObject("valueDataLbl.Size")));
			this.valueDataLbl.TabIndex = ((int)(resources.GetObject("valueDataLbl.TabIndex")));
			this.valueDataLbl.Text = resources.GetString("valueDataLbl.Text");
			this.valueDataLbl.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("valueDataLbl.TextAlign")));
			this.valueDataLbl.Visible = ((bool)(resources.GetObject("valueDataLbl.Visible")));
			// 
			// valueDataTbox
			// 
			this.valueDataTbox.AccessibleDescription = resources.GetString("valueDataTbox.AccessibleDescription");
			this.valueDataTbox.AccessibleName = resources.GetString("valueDataTbox.AccessibleName");
			this.valueDataTbox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("valueDataTbox.Anchor")));
			this.valueDataTbox.AutoSize = ((bool)(resources.GetObject("valueDataTbox.AutoSize")));
			this.valueDataTbox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("valueDataTbox.BackgroundImage")));
			this.valueDataTbox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("valueDataTbox.Dock")));
			this.valueDataTbox.Enabled = ((bool)(resources.GetObject("valueDataTbox.Enabled")));
			this.dataInValidError.SetError(this.valueDataTbox, resources.GetString("valueDataTbox.Error"));
			this.valueDataTbox.Font = ((System.Drawing.Font)(resources.GetObject("valueDataTbox.Font")));
			this.dataInValidError.SetIconAlignment(this.valueDataTbox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("valueDataTbox.IconAlignment"))));
			this.dataInValidError.SetIconPadding(this.valueDataTbox, ((int)(resources.GetObject("valueDataTbox.IconPadding"))));
			this.valueDataTbox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("valueDataTbox.ImeMode")));
			this.valueDataTbox.Location = ((System.Drawing.Point)(resources.GetObject("valueDataTbox.Location")));
			this.valueDataTbox.MaxLength = ((int)(resources.GetObject("valueDataTbox.MaxLength")));
			this.valueDataTbox.Multiline = ((bool)(resources.GetObject("valueDataTbox.Multiline")));
			this.valueDataTbox.Name = "valueDataTbox";
			this.valueDataTbox.PasswordChar = ((char)(resources.GetObject("valueDataTbox.PasswordChar")));
			this.valueDataTbox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("valueDataTbox.RightToLeft")));
			this.valueDataTbox.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("valueDataTbox.ScrollBars")));
			this.valueDataTbox.Size = ((System.Drawing.Size)(resources.GetObject("valueDataTbox.Size")));
			this.valueDataTbox.TabIndex = ((int)(resources.GetObject("valueDataTbox.TabIndex")));
			this.valueDataTbox.Text = resources.GetString("valueDataTbox.Text");
			this.valueDataTbox.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("valueDataTbox.TextAlign")));
			this.valueDataTbox.Visible = ((bool)(resources.GetObject("valueDataTbox.Visible")));
			this.valueDataTbox.WordWrap = ((bool)(resources.GetObject("valueDataTbox.WordWrap")));
			this.valueDataTbox.Validating += new System.ComponentModel.CancelEventHandler(this.TextDataValidating);
			// 
			// changeBtn
			// 
			this.changeBtn.AccessibleDescription = resources.GetString("changeBtn.AccessibleDescription");
			this.changeBtn.AccessibleName = resources.GetString("changeBtn.AccessibleName");
			this.changeBtn.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("changeBtn.Anchor")));
			this.changeBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("changeBtn.BackgroundImage")));
			this.changeBtn.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("changeBtn.Dock")));
			this.changeBtn.Enabled = ((bool)(resources.GetObject("changeBtn.Enabled")));
			this.dataInValidError.SetError(this.changeBtn, resources.GetString("changeBtn.Error"));
			this.changeBtn.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("changeBtn.FlatStyle")));
			this.changeBtn.Font = ((System.Drawing.Font)(resources.GetObject("changeBtn.Font")));
			this.dataInValidError.SetIconAlignment(this.changeBtn, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("changeBtn.IconAlignment"))));
			this.dataInValidError.SetIconPadding(this.changeBtn, ((int)(resources.GetObject("changeBtn.IconPadding"))));
			this.changeBtn.Image = ((System.Drawing.Image)(resources.GetObject("changeBtn.Image")));
			this.changeBtn.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("changeBtn.ImageAlign")));
			this.changeBtn.ImageIndex = ((int)(resources.GetObject("changeBtn.ImageIndex")));
			this.changeBtn.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("changeBtn.ImeMode")));
			this.changeBtn.Location = ((System.Drawing.Point)(resources.GetObject("changeBtn.Location")));
			this.changeBtn.Name = "changeBtn";
			this.changeBtn.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("changeBtn.RightToLeft")));
			this.changeBtn.Size = ((System.Drawing.Size)(resources.GetObject("changeBtn.Size")));
			this.changeBtn.TabIndex = ((int)(resources.GetObject("changeBtn.TabIndex")));
			this.changeBtn.Text = resources.GetString("changeBtn.Text");
			this.changeBtn.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("changeBtn.TextAlign")));
			this.changeBtn.Visible = ((bool)(resources.GetObject("changeBtn.Visible")));
			this.changeBtn.Click += new System.EventHandler(this.ButtonChange_Click);
			// 
			// cancelBtn
			// 
			this.cancelBtn.AccessibleDescription = resources.GetString("cancelBtn.AccessibleDescription");
			this.cancelBtn.AccessibleName = resources.GetString("cancelBtn.AccessibleName");
			this.cancelBtn.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cancelBtn.Anchor")));
			this.cancelBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cancelBtn.BackgroundImage")));
			this.cancelBtn.CausesValidation = false;
			this.cancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelBtn.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cancelBtn.Dock")));
			this.cancelBtn.Enabled = ((bool)(resources.GetObject("cancelBtn.Enabled")));
			this.dataInValidError.SetError(this.cancelBtn, resources.GetString("cancelBtn.Error"));
			this.cancelBtn.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("cancelBtn.FlatStyle")));
			this.cancelBtn.Font = ((System.Drawing.Font)(resources.GetObject("cancelBtn.Font")));
			this.dataInValidError.SetIconAlignment(this.cancelBtn, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cancelBtn.IconAlignment"))));
			this.dataInValidError.SetIconPadding(this.cancelBtn, ((int)(resources.GetObject("cancelBtn.IconPadding"))));
			this.cancelBtn.Image = ((System.Drawing.Image)(resources.GetObject("cancelBtn.Image")));
			this.cancelBtn.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("cancelBtn.ImageAlign")));
			this.cancelBtn.ImageIndex = ((int)(resources.GetObject("cancelBtn.ImageIndex")));
			this.cancelBtn.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cancelBtn.ImeMode")));
			this.cancelBtn.Location = ((System.Drawing.Point)(resources.GetObject("cancelBtn.Location")));
			this.cancelBtn.Name = "cancelBtn";
			this.cancelBtn.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cancelBtn.RightToLeft")));
			this.cancelBtn.Size = ((System.Drawing.Size)(resources.GetObject("cancelBtn.Size")));
			this.cancelBtn.TabIndex = ((int)(resources.GetObject("cancelBtn.TabIndex")));
			this.cancelBtn.Text = resources.GetString("cancelBtn.Text");
			this.cancelBtn.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("cancelBtn.TextAlign")));
			this.cancelBtn.Visible = ((bool)(resources.GetObject("cancelBtn.Visible")));
			this.cancelBtn.Click += new System.EventHandler(this.ButtonCancel_Click);
			// 
			// dataInValidError
			// 
			this.dataInValidError.ContainerControl = this;
			this.dataInValidError.Icon = ((System.Drawing.Icon)(resources.GetObject("dataInValidError.Icon")));
			// 
			// ModifyCfgDataForm
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.CancelButton = this.cancelBtn;
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.cancelBtn);
			this.Controls.Add(this.changeBtn);
			this.Controls.Add(this.valueDataTbox);
			this.Controls.Add(this.valueDataLbl);
			this.Controls.Add(this.valueNameTbox);
			this.Controls.Add(this.valueNameLbl);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximizeBox = false;
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimizeBox = false;
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "ModifyCfgDataForm";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.ResumeLayout(false);
		}
		
		/// <summary>
		/// Cancelling keeps focus in the empty data box; cancelBtn skips validation so it can still
		/// close the form.
		/// </summary>
		private void TextDataValidating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			string errMsg = "Null Value can't be accepted";
			if (valueDataTbox.Text == string.Empty)
			{
				dataInValidError.SetError((Control)sender, errMsg);
				e.Cancel = true;
			}
			else
			{
				// An empty message clears the error icon.
				dataInValidError.SetError((Control)sender, string.Empty);
				e.Cancel = false;
			}
		}

		#endregion

		private void ButtonCancel_Click(object sender, System.EventArgs e)
		{
            isCancelled = true;
			this.Close();
		}

		private void ButtonChange_Click(object sender, System.EventArgs e)
		{
            // Stored as a string whatever type val held before.
            reqChange.val = ValueData;
            isCancelled = false;
			this.Close();
		}		
	}
}
