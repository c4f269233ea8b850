namespace Drawing.Properties
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if ((resourceMan == null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Drawing.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }
        internal static byte[] ARTI
        {
            get
            {
                object obj = ResourceManager.GetObject("ARTI", resourceCulture);
                return ((byte[])(obj));
            }
        }
        internal static string EkranKartıUyarı
        {
            get
            {
                return ResourceManager.GetString("EkranKartıUyarı", resourceCulture);
            }
        }
        internal static byte[] EKSI
        {
            get
            {
                object obj = ResourceManager.GetObject("EKSI", resourceCulture);
                return ((byte[])(obj));
            }
        }
        internal static byte[] pan
        {
            get
            {
                object obj = ResourceManager.GetObject("pan", resourceCulture);
                return ((byte[])(obj));
            }
        }
        internal static byte[] rotate
        {
            get
            {
                object obj = ResourceManager.GetObject("rotate", resourceCulture);
                return ((byte[])(obj));
            }
        }
    }
}
