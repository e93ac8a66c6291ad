/*
 * Drives the Giris login form through its own controls and button handler, then checks what it
 * leaves behind: the remembered user in Kullanici.Default, the MainWindow it opens, and the
 * message it shows on a bad entry. LogIn fills the three inputs, fires the login handler and finds
 * the opened MainWindow in Application.OpenForms, so every test depends on shared static state and
 * starts with StandIn.Use().
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace CRM.Tests
{
    /// <summary>
    /// xUnit never runs two tests of one collection in parallel, and these tests share
    /// Kullanici.Default and the open forms list.
    /// </summary>
    [Collection("Leads")]
    public class LoginTests
    {
        [Fact]
        public void Giris_fills_the_saved_user_when_remember_me_is_set()
        {
            StandIn.Use();
            Kullanici.Default.Hatirla = true;
            Kullanici.Default.KullaniciAdi = "ali@ornek.com";
            Kullanici.Default.Sifre = "1234";
            // The settings are written before the form is built, so its load reads them.
            using (var giris = new Giris())
            {
                StandIn.Load(giris);
                Assert.Equal("ali@ornek.com", StandIn.Field<TextBox>(giris, "txtKullaciAdi").Text);
                Assert.Equal("1234", StandIn.Field<TextBox>(giris, "txtSifre").Text);
            }
        }

        static MainWindow LogIn(Giris giris, string mail, string password, bool remember)
        {
            StandIn.Field<CheckBox>(giris, "cbSifremiHatirla").Checked = remember;
            StandIn.Field<TextBox>(giris, "txtKullaciAdi").Text = mail;
            StandIn.Field<TextBox>(giris, "txtSifre").Text = password;
            StandIn.Call(giris, "btnGirisYap_Click", null, EventArgs.Empty);
            // SingleOrDefault gives null when the login failed and no MainWindow opened, and
            // throws if more than one is open.
            return Application.OpenForms.OfType<MainWindow>().SingleOrDefault();
        }

        [Fact]
        public void A_good_card_opens_the_main_window_with_its_lead_user()
        {
            StandIn.Use();
            using (var giris = new Giris())
            using (var main = LogIn(giris, "ali@ornek.com", "1234", false))
            {
                Assert.Equal("1", main.user_id);
                Assert.Equal("Ali Yilmaz", main.user_name);
                Assert.Equal("1", main.rp);
                Assert.Equal(main.user_id, main.cmain.admin_id);
                // Without remember-me a good login keeps the mail, empties the saved password and
                // disposes Giris.
                Assert.Equal("ali@ornek.com", Kullanici.Default.KullaniciAdi);
                Assert.Equal("", Kullanici.Default.Sifre);
                Assert.True(giris.IsDisposed);
            }
        }

        [Theory]
        [InlineData("ali@ornek.com", "9999")]
        [InlineData("ali@ornek.com", "")]
        [InlineData("", "1234")]
        public void A_wrong_or_empty_entry_shows_the_forms_message(string mail, string password)
        {
            StandIn.Use();
            using (var giris = new Giris())
            {
                // All three entries fail the same way: no MainWindow opens and one shared message
                // appears.
                Assert.Null(LogIn(giris, mail, password, false));
                Assert.Equal("Kullanıcı adı veya şifre yanlış", StandIn.Field<Label>(giris, "lbSonuc").Text);
            }
        }

        [Fact]
        public void Remember_me_keeps_the_password_and_unticking_it_clears_the_boxes()
        {
            StandIn.Use();
            using (var giris = new Giris())
                LogIn(giris, "ali@ornek.com", "1234", true).Dispose();
            // The stored value differs from the typed password, yet the next Giris shows the typed
            // one, so the form converts it when it loads.
            Assert.NotEqual("1234", Kullanici.Default.Sifre);
            using (var giris = new Giris())
            {
                StandIn.Load(giris);
                Assert.Equal("1234", StandIn.Field<TextBox>(giris, "txtSifre").Text);
                // Unticking the box empties both inputs at once, with no button press.
                StandIn.Field<CheckBox>(giris, "cbSifremiHatirla").Checked = false;
                Assert.Equal("", StandIn.Field<TextBox>(giris, "txtKullaciAdi").Text);
                Assert.Equal("", StandIn.Field<TextBox>(giris, "txtSifre").Text);
            }
        }
    }
}
