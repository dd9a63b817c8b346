/*
 * Hides the name and code fields on load when the caller marks the copy registered; otherwise
 * Register checks the typed pair and, if it passes, stores it in public fields for the caller to
 * read afterwards. A rejected pair shows a message and leaves the dialog open.
 */
using System;
using System.Windows.Forms;

namespace ionTimer
{
	/// <summary>
	/// The about box. While the copy is not registered it also takes a name and code, which
	/// RegistrationCheck must accept before didRegister is set.
	/// </summary>
	public class about : System.Windows.Forms.Form
	{
		#region Variables
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox nameTextBox;
		private System.Windows.Forms.TextBox codeTextBox;
		private System.Windows.Forms.Button registerButton;
		private System.Windows.Forms.Button okButton;
		/// <summary>
		/// Must be set before the dialog is shown, as about_Load reads it.
		/// </summary>
		public bool isRegistered;
		public bool didRegister;
		public string regUserName;
		public string regUserCode;
		#endregion

		public about()
		{
			InitializeComponent();
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.nameTextBox = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.codeTextBox = new System.Windows.Forms.TextBox();
			this.registerButton = new System.Windows.Forms.Button();
			this.okButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label1.Location = new System.Drawing.Point(12, 12);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(276, 30);
			this.label1.Text = "ionTimer";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(12, 57);
			this.label2.Name = "label2";
			this.label2.Text = "Name:";
			// 
			// nameTextBox
			// 
			this.nameTextBox.Location = new System.Drawing.Point(60, 54);
			this.nameTextBox.Name = "nameTextBox";
			this.nameTextBox.Size = new System.Drawing.Size(228, 20);
			this.nameTextBox.TabIndex = 0;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(12, 85);
			this.label3.Name = "label3";
			this.label3.Text = "Code:";
			// 
			// codeTextBox
			// 
			this.codeTextBox.Location = new System.Drawing.Point(60, 82);
			this.codeTextBox.Name = "codeTextBox";
			this.codeTextBox.Size = new System.Drawing.Size(228, 20);
			this.codeTextBox.TabIndex = 1;
			// 
			// registerButton
			// 
			this.registerButton.Location = new System.Drawing.Point(132, 116);
			this.registerButton.Name = "registerButton";
			this.registerButton.Size = new System.Drawing.Size(75, 23);
			this.registerButton.TabIndex = 2;
			this.registerButton.Text = "&Register";
			this.registerButton.Click += new System.EventHandler(this.registerButton_Click);
			// 
			// okButton
			// 
			this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.okButton.Location = new System.Drawing.Point(213, 116);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(75, 23);
			this.okButton.TabIndex = 3;
			this.okButton.Text = "OK";
			// 
			// about
			// 
			this.AcceptButton = this.okButton;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.okButton;
			this.ClientSize = new System.Drawing.Size(300, 151);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.nameTextBox);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.codeTextBox);
			this.Controls.Add(this.registerButton);
			this.Controls.Add(this.okButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "about";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "About ionTimer";
			this.Load += new System.EventHandler(this.about_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		private void about_Load(object sender, System.EventArgs e)
		{
			// The name and code are asked for only while the copy is not registered.
			label2.Visible = !isRegistered;
			nameTextBox.Visible = !isRegistered;
			label3.Visible = !isRegistered;
			codeTextBox.Visible = !isRegistered;
			registerButton.Visible = !isRegistered;
		}

		private void registerButton_Click(object sender, System.EventArgs e)
		{
			if (RegistrationCheck.IsValid(nameTextBox.Text, codeTextBox.Text))
			{
				didRegister = true;
				regUserName = nameTextBox.Text;
				regUserCode = codeTextBox.Text;
				// Close ends the modal dialog with Cancel, so the caller learns of a registration
				// from didRegister, not the result.
				Close();
			}
			else
			{
				MessageBox.Show("The registration code is not valid.", "Register");
			}
		}
	}
}
