namespace CRM
{
    partial class frmOnay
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
            this.txtKod = new System.Windows.Forms.TextBox();
            this.txtOnayKod = new System.Windows.Forms.TextBox();
            this.btnGirisYap = new System.Windows.Forms.Button();
            this.lbSonuc = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // txtKod
            // 
            this.txtKod.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtKod.Font = new System.Drawing.Font("Calibri", 20F);
            this.txtKod.Location = new System.Drawing.Point(205, 146);
            this.txtKod.Name = "txtKod";
            this.txtKod.Size = new System.Drawing.Size(243, 33);
            this.txtKod.TabIndex = 2;
            // 
            // txtOnayKod
            // 
            this.txtOnayKod.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtOnayKod.Font = new System.Drawing.Font("Calibri", 20F);
            this.txtOnayKod.Location = new System.Drawing.Point(205, 195);
            this.txtOnayKod.Name = "txtOnayKod";
            this.txtOnayKod.Size = new System.Drawing.Size(243, 33);
            this.txtOnayKod.TabIndex = 3;
            // 
            // btnGirisYap
            // 
            this.btnGirisYap.BackColor = System.Drawing.Color.Transparent;
            this.btnGirisYap.BackgroundImage = global::CRM.Properties.Resources.Onayla;
            this.btnGirisYap.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnGirisYap.FlatAppearance.BorderSize = 0;
            this.btnGirisYap.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGirisYap.Location = new System.Drawing.Point(359, 237);
            this.btnGirisYap.Margin = new System.Windows.Forms.Padding(0);
            this.btnGirisYap.Name = "btnGirisYap";
            this.btnGirisYap.Size = new System.Drawing.Size(89, 34);
            this.btnGirisYap.TabIndex = 4;
            this.btnGirisYap.UseVisualStyleBackColor = false;
            this.btnGirisYap.Click += new System.EventHandler(this.btnGirisYap_Click);
            // 
            // lbSonuc
            // 
            this.lbSonuc.BackColor = System.Drawing.Color.Transparent;
            this.lbSonuc.Font = new System.Drawing.Font("Calibri", 14F);
            this.lbSonuc.ForeColor = System.Drawing.Color.Red;
            this.lbSonuc.Location = new System.Drawing.Point(41, 237);
            this.lbSonuc.Name = "lbSonuc";
            this.lbSonuc.Size = new System.Drawing.Size(315, 34);
            this.lbSonuc.TabIndex = 5;
            this.lbSonuc.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // frmOnay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BackgroundImage = global::CRM.Properties.Resources.Onay;
            this.ClientSize = new System.Drawing.Size(494, 300);
            this.Controls.Add(this.lbSonuc);
            this.Controls.Add(this.btnGirisYap);
            this.Controls.Add(this.txtOnayKod);
            this.Controls.Add(this.txtKod);
            this.Font = new System.Drawing.Font("Calibri", 10.25F);
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "frmOnay";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Ornek CRM - Güvenlik Kodu";
            this.Shown += new System.EventHandler(this.frmOnay_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox txtKod;
        private System.Windows.Forms.TextBox txtOnayKod;
        private System.Windows.Forms.Button btnGirisYap;
        private System.Windows.Forms.Label lbSonuc;
    }
}
