namespace CRM
{
    partial class Giris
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
            this.cbSifremiHatirla = new System.Windows.Forms.CheckBox();
            this.txtKullaciAdi = new System.Windows.Forms.TextBox();
            this.txtSifre = new System.Windows.Forms.TextBox();
            this.btnGirisYap = new System.Windows.Forms.Button();
            this.lbSonuc = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // cbSifremiHatirla
            // 
            this.cbSifremiHatirla.AutoSize = true;
            this.cbSifremiHatirla.BackColor = System.Drawing.Color.Transparent;
            this.cbSifremiHatirla.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.cbSifremiHatirla.Location = new System.Drawing.Point(155, 233);
            this.cbSifremiHatirla.Name = "cbSifremiHatirla";
            this.cbSifremiHatirla.Size = new System.Drawing.Size(125, 23);
            this.cbSifremiHatirla.TabIndex = 3;
            this.cbSifremiHatirla.Text = "Şifremi Hatırla";
            this.cbSifremiHatirla.UseVisualStyleBackColor = false;
            this.cbSifremiHatirla.CheckedChanged += new System.EventHandler(this.cbSifremiHatirla_CheckedChanged);
            // 
            // txtKullaciAdi
            // 
            this.txtKullaciAdi.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtKullaciAdi.Location = new System.Drawing.Point(264, 155);
            this.txtKullaciAdi.Name = "txtKullaciAdi";
            this.txtKullaciAdi.Size = new System.Drawing.Size(149, 20);
            this.txtKullaciAdi.TabIndex = 1;
            // 
            // txtSifre
            // 
            this.txtSifre.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtSifre.Location = new System.Drawing.Point(264, 196);
            this.txtSifre.Name = "txtSifre";
            this.txtSifre.PasswordChar = '*';
            this.txtSifre.Size = new System.Drawing.Size(149, 20);
            this.txtSifre.TabIndex = 2;
            // 
            // btnGirisYap
            // 
            this.btnGirisYap.BackColor = System.Drawing.Color.Transparent;
            this.btnGirisYap.BackgroundImage = global::CRM.Properties.Resources.GirisYap;
            this.btnGirisYap.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnGirisYap.FlatAppearance.BorderSize = 0;
            this.btnGirisYap.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGirisYap.Location = new System.Drawing.Point(328, 232);
            this.btnGirisYap.Margin = new System.Windows.Forms.Padding(0);
            this.btnGirisYap.Name = "btnGirisYap";
            this.btnGirisYap.Size = new System.Drawing.Size(89, 34);
            this.btnGirisYap.TabIndex = 4;
            this.btnGirisYap.UseVisualStyleBackColor = false;
            this.btnGirisYap.Click += new System.EventHandler(this.btnGirisYap_Click);
            // 
            // lbSonuc
            // 
            this.lbSonuc.AutoSize = true;
            this.lbSonuc.BackColor = System.Drawing.Color.Transparent;
            this.lbSonuc.ForeColor = System.Drawing.Color.Red;
            this.lbSonuc.Location = new System.Drawing.Point(133, 259);
            this.lbSonuc.Name = "lbSonuc";
            this.lbSonuc.Size = new System.Drawing.Size(0, 19);
            this.lbSonuc.TabIndex = 3;
            // 
            // Giris
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::CRM.Properties.Resources.Giris;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ClientSize = new System.Drawing.Size(494, 300);
            this.Controls.Add(this.lbSonuc);
            this.Controls.Add(this.btnGirisYap);
            this.Controls.Add(this.txtSifre);
            this.Controls.Add(this.txtKullaciAdi);
            this.Controls.Add(this.cbSifremiHatirla);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "Giris";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Ornek Bayi | CRM";
            this.Load += new System.EventHandler(this.Giris_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Giris_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.CheckBox cbSifremiHatirla;
        private System.Windows.Forms.TextBox txtKullaciAdi;
        private System.Windows.Forms.TextBox txtSifre;
        private System.Windows.Forms.Button btnGirisYap;
        private System.Windows.Forms.Label lbSonuc;
    }
}
