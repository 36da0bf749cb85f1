namespace TransparentPictureBeispiel
{
    partial class BeispielForm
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

        private void InitializeComponent()
        {
            this.transparentPicture1 = new TransparentPicture.TransparentPicture();
            this.transparentPicture2 = new TransparentPicture.TransparentPicture();
            this.SuspendLayout();
            // 
            // transparentPicture1
            // 
            this.transparentPicture1.Location = new System.Drawing.Point(30, 30);
            this.transparentPicture1.Name = "transparentPicture1";
            this.transparentPicture1.Size = new System.Drawing.Size(120, 120);
            this.transparentPicture1.TabIndex = 0;
            this.transparentPicture1.Winkel = 0F;
            // 
            // transparentPicture2
            // 
            this.transparentPicture2.Location = new System.Drawing.Point(180, 30);
            this.transparentPicture2.Name = "transparentPicture2";
            this.transparentPicture2.Size = new System.Drawing.Size(120, 120);
            this.transparentPicture2.TabIndex = 1;
            this.transparentPicture2.Winkel = 45F;
            // 
            // BeispielForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.MediumSeaGreen;
            this.ClientSize = new System.Drawing.Size(330, 180);
            this.Controls.Add(this.transparentPicture1);
            this.Controls.Add(this.transparentPicture2);
            this.Name = "BeispielForm";
            this.Text = "TransparentPicture Beispiel";
            this.ResumeLayout(false);

        }

        private TransparentPicture.TransparentPicture transparentPicture1;
        private TransparentPicture.TransparentPicture transparentPicture2;
    }
}
