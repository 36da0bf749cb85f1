namespace Zeiterfassung
{
	partial class LoginForm
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Vom Windows Form-Designer generierter Code

		private void InitializeComponent()
		{
			this.lblBenutzername = new System.Windows.Forms.Label();
			this.lblPasswort = new System.Windows.Forms.Label();
			this.Benutzername = new System.Windows.Forms.TextBox();
			this.Passwort = new System.Windows.Forms.TextBox();
			this.OK = new System.Windows.Forms.Button();
			this.Abbrechen = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblBenutzername
			// 
			this.lblBenutzername.AutoSize = true;
			this.lblBenutzername.Location = new System.Drawing.Point(12, 15);
			this.lblBenutzername.Name = "lblBenutzername";
			this.lblBenutzername.Size = new System.Drawing.Size(78, 13);
			this.lblBenutzername.TabIndex = 0;
			this.lblBenutzername.Text = "Benutzername:";
			// 
			// lblPasswort
			// 
			this.lblPasswort.AutoSize = true;
			this.lblPasswort.Location = new System.Drawing.Point(12, 41);
			this.lblPasswort.Name = "lblPasswort";
			this.lblPasswort.Size = new System.Drawing.Size(53, 13);
			this.lblPasswort.TabIndex = 2;
			this.lblPasswort.Text = "Passwort:";
			// 
			// Benutzername
			// 
			this.Benutzername.Location = new System.Drawing.Point(100, 12);
			this.Benutzername.Name = "Benutzername";
			this.Benutzername.Size = new System.Drawing.Size(172, 20);
			this.Benutzername.TabIndex = 1;
			// 
			// Passwort
			// 
			this.Passwort.Location = new System.Drawing.Point(100, 38);
			this.Passwort.Name = "Passwort";
			this.Passwort.PasswordChar = '*';
			this.Passwort.Size = new System.Drawing.Size(172, 20);
			this.Passwort.TabIndex = 3;
			// 
			// OK
			// 
			this.OK.Location = new System.Drawing.Point(116, 71);
			this.OK.Name = "OK";
			this.OK.Size = new System.Drawing.Size(75, 23);
			this.OK.TabIndex = 4;
			this.OK.Text = "OK";
			this.OK.UseVisualStyleBackColor = true;
			this.OK.Click += new System.EventHandler(this.OK_Click);
			// 
			// Abbrechen
			// 
			this.Abbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.Abbrechen.Location = new System.Drawing.Point(197, 71);
			this.Abbrechen.Name = "Abbrechen";
			this.Abbrechen.Size = new System.Drawing.Size(75, 23);
			this.Abbrechen.TabIndex = 5;
			this.Abbrechen.Text = "Abbrechen";
			this.Abbrechen.UseVisualStyleBackColor = true;
			// 
			// LoginForm
			// 
			this.AcceptButton = this.OK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.Abbrechen;
			this.ClientSize = new System.Drawing.Size(284, 106);
			this.Controls.Add(this.Abbrechen);
			this.Controls.Add(this.OK);
			this.Controls.Add(this.Passwort);
			this.Controls.Add(this.Benutzername);
			this.Controls.Add(this.lblPasswort);
			this.Controls.Add(this.lblBenutzername);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "LoginForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Zeiterfassung - Anmeldung";
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Label lblBenutzername;
		private System.Windows.Forms.Label lblPasswort;
		private System.Windows.Forms.TextBox Benutzername;
		private System.Windows.Forms.TextBox Passwort;
		private System.Windows.Forms.Button OK;
		private System.Windows.Forms.Button Abbrechen;
	}
}
