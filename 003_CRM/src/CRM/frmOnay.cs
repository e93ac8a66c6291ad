/*
 * Gates the login form behind a one-time approval: the form shows a random 17-digit key and
 * expects a code derived from it. A correct code is saved in user settings and Giris opens; on
 * later runs a saved code skips the check entirely.
 */
using System;
using System.Windows.Forms;

namespace CRM
{
    public partial class frmOnay : Form
    {
        public frmOnay()
        {
            InitializeComponent();

            Random rnd = new Random();
	        for (var i=0;i<17;i++ ) 
	        {
		        txtKod.Text += rnd.Next(0, 9).ToString();
	        }  
        }

        private void btnGirisYap_Click(object sender, EventArgs e)
        {
            string strOnaySonuc;
            // The expected code comes from the displayed key by fixed unsigned 64-bit arithmetic
            // in which the division truncates; a 17-digit key stays within ulong range.
            strOnaySonuc=Convert.ToUInt64((Convert.ToUInt64(txtKod.Text) * 106) / 27 + 1410494808).ToString("##");

            if (strOnaySonuc == txtOnayKod.Text)
                {
                    Kullanici.Default.OnayKod = strOnaySonuc;
                    Kullanici.Default.Save();
                    this.Hide();
                    Form frmGiris = new Giris();
                    frmGiris.Show();
                }
                else
                {
                    lbSonuc.Text = "Sisteme girişiniz onaylanmadı";
                }
        }

        private void frmOnay_Shown(object sender, EventArgs e)
        {
            if (Kullanici.Default.OnayKod!="") 
            {
                this.Hide();
                Form frmGiris = new Giris();
                frmGiris.Show();
            }
        }
    }
}
