namespace CRM.Properties {
    using System;

    /// <summary>Strongly typed access to the images of Properties/Resources.resx.</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("CRM.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture { get; set; }

        internal static System.Drawing.Bitmap Giris {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Giris", Culture))); }
        }

        internal static System.Drawing.Bitmap GirisYap {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("GirisYap", Culture))); }
        }

        internal static System.Drawing.Bitmap Onay {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Onay", Culture))); }
        }

        internal static System.Drawing.Bitmap Onayla {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Onayla", Culture))); }
        }

        internal static System.Drawing.Bitmap Tamam {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Tamam", Culture))); }
        }

        internal static System.Drawing.Bitmap Temizle {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Temizle", Culture))); }
        }

        internal static System.Drawing.Bitmap verycold {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("verycold", Culture))); }
        }

        internal static System.Drawing.Bitmap cold {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("cold", Culture))); }
        }

        internal static System.Drawing.Bitmap modrate {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("modrate", Culture))); }
        }

        internal static System.Drawing.Bitmap hot {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("hot", Culture))); }
        }

        internal static System.Drawing.Bitmap veryhot {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("veryhot", Culture))); }
        }

        internal static System.Drawing.Bitmap history {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("history", Culture))); }
        }

        internal static System.Drawing.Bitmap status_icon_4 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("status_icon_4", Culture))); }
        }

        internal static System.Drawing.Bitmap importico {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("importico", Culture))); }
        }

        internal static System.Drawing.Bitmap transfer {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("transfer", Culture))); }
        }
    }
}
