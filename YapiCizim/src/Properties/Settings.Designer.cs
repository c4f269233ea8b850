namespace YapiCizim.Properties
{

    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.6.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {

        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SonSecilenKlasor {
            get {
                return ((string)(this[nameof(SonSecilenKlasor)]));
            }
            set {
                this[nameof(SonSecilenKlasor)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool YaziYukHer {
            get {
                return ((bool)(this[nameof(YaziYukHer)]));
            }
            set {
                this[nameof(YaziYukHer)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public double YaziDuzEl {
            get {
                return ((double)(this[nameof(YaziDuzEl)]));
            }
            set {
                this[nameof(YaziDuzEl)] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public double YaziDuzkaynakalt {
            get {
                return ((double)(this[nameof(YaziDuzkaynakalt)]));
            }
            set {
                this[nameof(YaziDuzkaynakalt)] = value;
            }
        }
    }
}
