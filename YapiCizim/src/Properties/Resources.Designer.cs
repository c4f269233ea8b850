namespace YapiCizim.Properties
{
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    // Bu sınıf ResGen veya Visual Studio gibi bir araç StronglyTypedResourceBuilder
    // sınıfı aracılığıyla otomatik olarak oluşturuldu.
    // Üye eklemek veya kaldırmak için bir .ResX dosyasını düzenleyip ardından /str seçeneğiyle
    // ResGen'ı yeniden çalıştırın veya VS projenizi yeniden derleyin.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(YapiCizim.Properties.Resources.resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("YapiCizim.Properties.Resources", typeof(Resources).Assembly);
                    YapiCizim.Properties.Resources.resourceMan = temp;
                }
                object obj = ((global::System.Resources.ResourceManager)(YapiCizim.Properties.Resources.resourceMan));
                return ((global::System.Resources.ResourceManager)(obj));
            }
        }
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                object obj = ((global::System.Globalization.CultureInfo)(YapiCizim.Properties.Resources.resourceCulture));
                return ((global::System.Globalization.CultureInfo)(obj));
            }
            set {
                YapiCizim.Properties.Resources.resourceCulture = value;
            }
        }
        internal static System.Drawing.Bitmap aksyeni {
            get {
                object obj = global::YapiCizim.Properties.Resources.ResourceManager.GetObject("aksyeni", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap benzerCiz {
            get {
                object obj = global::YapiCizim.Properties.Resources.ResourceManager.GetObject("benzerCiz", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap benzerCizME {
            get {
                object obj = global::YapiCizim.Properties.Resources.ResourceManager.GetObject("benzerCizME", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap benzerSonPafta {
            get {
                object obj = global::YapiCizim.Properties.Resources.ResourceManager.GetObject("benzerSonPafta", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap bezerYeniPafta {
            get {
                object obj = global::YapiCizim.Properties.Resources.ResourceManager.GetObject("bezerYeniPafta", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap bloklu {
            get {
                object obj = global::YapiCizim.Properties.Resources.ResourceManager.GetObject("bloklu", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap bloksuz {
            get {
                object obj = global::YapiCizim.Properties.Resources.ResourceManager.GetObject("bloksuz", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static byte[] detay_iskele {
            get {
                object obj = global::YapiCizim.Properties.Resources.ResourceManager.GetObject("detay_iskele", resourceCulture);
                return ((byte[])(obj));
            }
        }
        internal static System.Drawing.Bitmap dimgeneral {
            get {
                object obj = global::YapiCizim.Properties.Resources.ResourceManager.GetObject("dimgeneral", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap geri {
            get {
                object obj = global::YapiCizim.Properties.Resources.ResourceManager.GetObject("geri", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap isimYaz {
            get {
                object obj = global::YapiCizim.Properties.Resources.ResourceManager.GetObject("isimYaz", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap isimYazma {
            get {
                object obj = global::YapiCizim.Properties.Resources.ResourceManager.GetObject("isimYazma", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap kalem2 {
            get {
                object obj = global::YapiCizim.Properties.Resources.ResourceManager.GetObject("kalem2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap kalem3 {
            get {
                object obj = global::YapiCizim.Properties.Resources.ResourceManager.GetObject("kalem3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap kesimYap {
            get {
                object obj = global::YapiCizim.Properties.Resources.ResourceManager.GetObject("kesimYap", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap kesimYapma {
            get {
                object obj = global::YapiCizim.Properties.Resources.ResourceManager.GetObject("kesimYapma", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap move24 {
            get {
                object obj = global::YapiCizim.Properties.Resources.ResourceManager.GetObject("move24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap onof {
            get {
                object obj = global::YapiCizim.Properties.Resources.ResourceManager.GetObject("onof", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap planyeni {
            get {
                object obj = global::YapiCizim.Properties.Resources.ResourceManager.GetObject("planyeni", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ProfilArkasiGizle {
            get {
                object obj = global::YapiCizim.Properties.Resources.ResourceManager.GetObject("ProfilArkasiGizle", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap ProfilArkasiGoster {
            get {
                object obj = global::YapiCizim.Properties.Resources.ResourceManager.GetObject("ProfilArkasiGoster", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap redo {
            get {
                object obj = global::YapiCizim.Properties.Resources.ResourceManager.GetObject("redo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap secenekler {
            get {
                object obj = global::YapiCizim.Properties.Resources.ResourceManager.GetObject("secenekler", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static byte[] tip_iskele_ayak {
            get {
                object obj = global::YapiCizim.Properties.Resources.ResourceManager.GetObject("tip_iskele_ayak", resourceCulture);
                return ((byte[])(obj));
            }
        }
        internal static byte[] tip_iskele_birles {
            get {
                object obj = global::YapiCizim.Properties.Resources.ResourceManager.GetObject("tip_iskele_birles", resourceCulture);
                return ((byte[])(obj));
            }
        }
        internal static System.Drawing.Bitmap undo {
            get {
                object obj = global::YapiCizim.Properties.Resources.ResourceManager.GetObject("undo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
