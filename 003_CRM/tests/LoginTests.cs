using System.Windows.Forms;
using Xunit;

namespace CRM.Tests
{
    public class LoginTests
    {
        [Fact]
        public void Giris_fills_the_saved_user_when_remember_me_is_set()
        {
            StandIn.Use();
            Kullanici.Default.Hatirla = true;
            Kullanici.Default.KullaniciAdi = "ali@ornek.com";
            Kullanici.Default.Sifre = "1234";
            using (var giris = new Giris())
            {
                StandIn.Load(giris);
                Assert.Equal("ali@ornek.com", StandIn.Field<TextBox>(giris, "txtKullaciAdi").Text);
                Assert.Equal("1234", StandIn.Field<TextBox>(giris, "txtSifre").Text);
            }
        }
    }
}
