/*
 * Helpers that turn stored code strings into Turkish display text and read the active period and
 * firm numbers from two SQL Server databases. BelgeTuru, Durum, StokHesapla and SiparisDurum map
 * codes to labels or button images, and IsNumeric and Sinirla check and trim strings. DonemYaz and
 * FirmaYaz query a database and keep their results in the shared static fields strDonem and
 * strFirma, so they must run before any code that reads those fields.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace CRM
{
    class Fonksiyon
    {
        /// <summary>
        /// Shared results of DonemYaz and FirmaYaz. Both stay null until those methods find a row.
        /// During FirmaYaz, strFirma briefly holds the settings firm text before the padded firm
        /// number replaces it.
        /// </summary>
        public static string strDonem, strFirma;

        /// <summary>
        /// Maps a module code and a type code to a document name: ("4","38") gives "Satış Faturası"
        /// and ("5","2") gives "Nakit Ödeme". An unknown pair returns strModul unchanged, so
        /// ("5","99") returns "5". The result is written back into strModul, so later blocks test
        /// the new value, but no mapped name equals a module number, so at most one block applies.
        /// </summary>
        public static string BelgeTuru(string strModul, string strTur) 
        {
            if (strModul == "4") 
            {
                if (strTur=="31")
                {
                    strModul="Alış Faturası";
                }
                if (strTur=="33")
                {
                    strModul = "Satış İade Faturası";
                }
                if (strTur == "38")
                {
                    strModul = "Satış Faturası";
                }
            }
            if (strModul == "5") 
            {
                if (strTur == "1") 
                {
                    strModul = "Nakit Tahsilat";
                }
                if (strTur == "2") 
                {
                    strModul = "Nakit Ödeme";
                }
                if (strTur=="3") 
                {
                    strModul="Borç Dekontu";
                }
                if (strTur=="4") 
                {
                    strModul="Alacak Dekontu";
                }
                if (strTur=="5") 
                {
                    strModul="Virman Fişi";
                }
                if (strTur=="6") 
                {
                    strModul="Kur Farkı Fişi";
                }
                if (strTur=="12") 
                {
                    strModul="Özel Fiş";
                }
                if (strTur=="14") 
                {
                    strModul="Açılış Fişi";
                }
                if (strTur=="41") 
                {
                    strModul="Verilen Vade Farkı Faturası";
                }
                if (strTur=="42") 
                {
                    strModul="Alınan Vade Farkı Faturası";
                }
            }

            if (strModul=="7") 
            {
                if (strTur=="20") 
                {
                    strModul="Gelen Havale";
                }
                if (strTur=="21") 
                {
                    strModul="Gönderilen Havale";
                }
            }

            if (strModul=="6") 
            {
                if (strTur=="62") 
                {
                    strModul="Senet Girişi";
                }
                if (strTur=="61") 
                {
                    strModul="Çek Girişi";
                }
            }

            if (strModul=="10") 
            {
                if (strTur=="1") 
                {
                    strModul="Kasa Tahsilat";
                }
                if (strTur=="2") 
                {
                    strModul="Kasa Ödeme";
                }
            }

            return strModul;
        }

        /// <summary>
        /// Returns "VAR" for a number of 1 or more, and "YOK" for empty text, zero or a negative
        /// number. Null also gives "YOK" because Convert.ToInt32 returns 0 for a null string.
        /// Non-numeric or out-of-range text throws.
        /// </summary>
        public static string StokHesapla(string strLogicalRef) 
        {   
            
            if (strLogicalRef == "") 
            {
            
                strLogicalRef="YOK";
            }
            else if (Convert.ToInt32(strLogicalRef)>=1) 
            {
            
                strLogicalRef="VAR";
            }
            else 
            {
            
                strLogicalRef="YOK";
            } 

            return strLogicalRef;

        }

        /// <summary>
        /// Unlike the other helpers this is an instance method, so it needs a Fonksiyon object.
        /// Status "2" shows the Tamam image, and any other value, null included, shows Temizle.
        /// </summary>
        public void SiparisDurum(Button btn, string strButton) 
        {
            if (strButton == "2") 
            {
                btn.BackgroundImage = Properties.Resources.Tamam;
            }
            else 
            {
                btn.BackgroundImage = Properties.Resources.Temizle;
            }
        }

        /// <summary>
        /// Only the exact text "2" counts as approved; every other value, null included, gives
        /// "Onaylanmadı".
        /// </summary>
        public static string Durum(string sBool) 
        {

            if (sBool == "2")
            {
                sBool = "Onaylandı";
            }
            else 
            {
                sBool = "Onaylanmadı";
            }

            return sBool;
        }

        /// <summary>
        /// True only for text that Convert.ToInt32 accepts, so "-42" and " 7 " pass. "12.5", "" and
        /// "3000000000" fail, with the thrown exception swallowed.
        /// </summary>
        public static bool IsNumeric(string strData) 
        {
            bool isNum = false;
            if (strData != null)
            {
                try
                {
                    Convert.ToInt32(strData);
                    isNum = true;
                }
                catch
                {
                    isNum = false;
                }
            }
            else
            {
                isNum = false;
            }
            return isNum;
        }

        /// <summary>
        /// Reads the first row of L_CAPIPERIOD with ACTIVE=1 from the Logo database and stores its
        /// NR padded to two digits, so 3 becomes "03" and 12 stays "12". With no active row,
        /// strDonem keeps its earlier value, which is null on first use.
        /// </summary>
        public static string DonemYaz()
        {
            using (SqlConnection sqlBgln = new SqlConnection(Kullanici.Default.MsSQLLogo))
            {
                sqlBgln.Open();

                SqlCommand sqlCmd = new SqlCommand("SELECT * FROM L_CAPIPERIOD WHERE ACTIVE=1", sqlBgln);
                SqlDataReader sqlRd = sqlCmd.ExecuteReader();

                if (sqlRd.Read())
                {
                    if (Convert.ToInt32(sqlRd["NR"].ToString()) < 10)
                    {
                        Fonksiyon.strDonem = "0" + sqlRd["NR"].ToString();
                    }
                    else
                    {
                        Fonksiyon.strDonem = sqlRd["NR"].ToString();
                    }
                }

                sqlRd.Close();
                sqlRd.Dispose();
                sqlCmd.Dispose();
                sqlBgln.Close();
            }

            return strDonem;
        }

        /// <summary>
        /// Runs in two steps whose order matters. It first reads Firma from the first Ayarlar row
        /// in the MsSQL database, then looks up L_CAPIFIRM using that text minus its first five
        /// characters. Firma must therefore have at least five characters, or Substring throws.
        /// </summary>
        public static string FirmaYaz()
        {

            using (SqlConnection sqlBglnSky = new SqlConnection(Kullanici.Default.MsSQLLogo))
            using (SqlConnection sqlBgln = new SqlConnection(Kullanici.Default.MsSQL))
            {


                sqlBgln.Open();

                SqlCommand sqlCmd = new SqlCommand("SELECT  * FROM Ayarlar", sqlBgln);
                SqlDataReader sqlRd = sqlCmd.ExecuteReader();

                if (sqlRd.Read())
                {
                    Fonksiyon.strFirma = sqlRd["Firma"].ToString();
                }

                sqlRd.Close();
                sqlRd.Dispose();
                sqlCmd.Dispose();
                sqlBgln.Close();

                // The Logo connection opens only after the settings connection has closed, so one
                // is open at a time; the using statements dispose both on exit.
                sqlBglnSky.Open();

                SqlCommand sqlCmdSky = new SqlCommand("SELECT * FROM L_CAPIFIRM WHERE NAME=@Name", sqlBglnSky);
                sqlCmdSky.Parameters.AddWithValue("@Name", Fonksiyon.strFirma.Substring(5, strFirma.Length - 5));
                SqlDataReader sqlRdSky = sqlCmdSky.ExecuteReader();

                if (sqlRdSky.Read())
                {
                    // Pads the firm number to three digits: 7 becomes "007", 42 becomes "042" and
                    // 123 stays "123". If no firm row matches, strFirma keeps the raw settings
                    // text.
                    if (Convert.ToInt32(sqlRdSky["NR"].ToString()) < 10)
                    {
                        Fonksiyon.strFirma = "00" + sqlRdSky["NR"].ToString();
                    }
                    else if (Convert.ToInt32(sqlRdSky["NR"].ToString()) < 100)
                    {
                        Fonksiyon.strFirma = "0" + sqlRdSky["NR"].ToString();
                    }
                    else
                    {
                        Fonksiyon.strFirma = sqlRdSky["NR"].ToString();
                    }
                }

                sqlRdSky.Close();
                sqlRdSky.Dispose();
                sqlCmdSky.Dispose();
                sqlBglnSky.Close();

                return strFirma;
            }
        }

       /// <summary>
       /// Cuts text to at most karakter characters: ("abcdef", 3) gives "abc" and ("ab", 3) gives
       /// "ab". A negative karakter makes Substring throw for any non-null text.
       /// </summary>
       public static string Sinirla(string metin, int karakter)
    {
        if (metin != null) // Verdiğimiz yazı boş değilse
        {
            // ve uzunluğu, belirttiğimiz karakterden fazla ise
            if (metin.Length > karakter) 
                return metin.Substring(0, karakter); // istediğimiz karakter uzunluğunda ufalt ve gönder.
            else // eğer değilse, uzunluğu karakterden az ya da eşitse
                return metin; // aynı kelimeyi gönder.
        }
        return ""; // yok boş değeri gönder, eğer boş değer gönderilmiş ise
    }
}
}
