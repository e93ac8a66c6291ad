/*
 * Signs a user in by matching the entered e-mail and password against the firm's CLCARD table,
 * then opens the main form. On success the row's LOGICALREF and CODE values are written to the
 * Kullanici.Default settings and saved. The password is kept only when the remember box is ticked,
 * and it is encrypted with Windows DPAPI for the current user. On load the form reads those
 * settings back, decrypts the password through SifreCoz, and blanks both fields if remembering is
 * off.
 */
using System;
using System.Data.SqlClient;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace CRM
{
    public partial class Giris : Form
    {
        /// <summary>
        /// This is evaluated when the form is constructed, and its value is spliced into the table
        /// name of the login query.
        /// </summary>
        public string strFirma = Fonksiyon.FirmaYaz();
        public string strDonem = Fonksiyon.DonemYaz();
        
        public Giris()
        {
            InitializeComponent();
        }

        private void btnGirisYap_Click(object sender, EventArgs e)
        {

            SqlConnection sqlBglnSky = new SqlConnection(Kullanici.Default.MsSQLLogo);

            // If either field is empty, the database is never touched and the same message as a
            // failed match is shown.
            if (txtKullaciAdi.Text != "" && txtSifre.Text != "")
            {
                // EMAILADDR<>'' stops rows without an e-mail from matching. Only the first
                // returned row is read, so duplicate e-mail and password pairs resolve to
                // whichever row the server returns first.
                SqlCommand sqlCmd = new SqlCommand("SELECT * FROM LG_" + strFirma + "_CLCARD WHERE EMAILADDR=@Mail AND SUBSCRIBEREXT=@Sifre AND EMAILADDR<>''", sqlBglnSky);
                sqlCmd.Parameters.AddWithValue("@Mail", txtKullaciAdi.Text);
                sqlCmd.Parameters.AddWithValue("@Sifre", txtSifre.Text);
                sqlBglnSky.Open();
                SqlDataReader sqlRdr = sqlCmd.ExecuteReader();
                if (sqlRdr.Read())
                {
                    if (cbSifremiHatirla.Checked)
                    {
                        Kullanici.Default.Hatirla = cbSifremiHatirla.Checked;
                        Kullanici.Default.KullaniciAdi = txtKullaciAdi.Text;
                        // The password is stored as Base64 of the DPAPI output, which SifreCoz
                        // reverses when the form loads.
                        Kullanici.Default.Sifre = SifreKoru(txtSifre.Text);
                        Kullanici.Default.UserID = sqlRdr["LOGICALREF"].ToString();
                        Kullanici.Default.CariKod = sqlRdr["CODE"].ToString();
                        Kullanici.Default.SecilenKullaniciAdi = txtKullaciAdi.Text;
                        Kullanici.Default.SecilenUserID = sqlRdr["LOGICALREF"].ToString();
                        Kullanici.Default.SecilenCariKod = sqlRdr["CODE"].ToString();
                        Kullanici.Default.Save();
                    }
                    else
                    {
                        Kullanici.Default.Hatirla = cbSifremiHatirla.Checked;
                        Kullanici.Default.KullaniciAdi = txtKullaciAdi.Text;
                        // The stored password is cleared here, so a later load has no password to
                        // restore.
                        Kullanici.Default.Sifre = string.Empty;
                        Kullanici.Default.UserID = sqlRdr["LOGICALREF"].ToString();
                        Kullanici.Default.CariKod = sqlRdr["CODE"].ToString();
                        Kullanici.Default.SecilenKullaniciAdi = txtKullaciAdi.Text;
                        Kullanici.Default.SecilenUserID = sqlRdr["LOGICALREF"].ToString();
                        Kullanici.Default.SecilenCariKod = sqlRdr["CODE"].ToString();
                        Kullanici.Default.Save();
                    }
                    sqlRdr.Close();
                    sqlRdr.Dispose();
                    sqlCmd.Dispose();
                    sqlBglnSky.Close();
                    Form frmIlk = new frm();
                    frmIlk.Show();
                    this.Close();
                }
                else
                {
                    lbSonuc.Text = "Kullanıcı adı veya şifre yanlış";
                }
                sqlRdr.Close();
                sqlRdr.Dispose();
                sqlCmd.Dispose();
                sqlBglnSky.Close();
                GC.Collect();
            }
            else
            {
                lbSonuc.Text = "Kullanıcı adı veya şifre yanlış";
            }
        }

        private static string SifreKoru(string sifre)
        {
            // With no extra entropy and CurrentUser scope, only the same Windows user account can
            // decrypt the result.
            byte[] veri = ProtectedData.Protect(Encoding.UTF8.GetBytes(sifre), null, DataProtectionScope.CurrentUser);
            return Convert.ToBase64String(veri);
        }

        private static string SifreCoz(string kayit)
        {
            // A null or empty value is passed through, which leaves the password box blank.
            if (string.IsNullOrEmpty(kayit))
                return kayit;
            try
            {
                byte[] veri = ProtectedData.Unprotect(Convert.FromBase64String(kayit), null, DataProtectionScope.CurrentUser);
                return Encoding.UTF8.GetString(veri);
            }
            catch (FormatException)
            {
                return kayit;
            }
            catch (CryptographicException)
            {
                return kayit;
            }
        }

        private void Giris_Load(object sender, EventArgs e)
        {
            cbSifremiHatirla.Checked = Kullanici.Default.Hatirla;
            txtSifre.Text = SifreCoz(Kullanici.Default.Sifre);
            txtKullaciAdi.Text = Kullanici.Default.KullaniciAdi; 
            // The fields are filled first and then blanked when remembering is off, so a stale
            // saved name never shows.
            if (!cbSifremiHatirla.Checked)
            {
                txtSifre.Text = string.Empty;
                txtKullaciAdi.Text = string.Empty;
            }
        }

        private void cbSifremiHatirla_CheckedChanged(object sender, EventArgs e)
        {
            // Unticking the box clears both fields immediately. Ticking it again does not bring
            // them back.
            if (!cbSifremiHatirla.Checked)
            {
                txtKullaciAdi.Text = string.Empty;
                txtSifre.Text = string.Empty;
            }
        }

        private void Giris_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // The handler is called with null sender and args, which it never reads.
                btnGirisYap_Click(null, null);
            }
        }
    }
}
