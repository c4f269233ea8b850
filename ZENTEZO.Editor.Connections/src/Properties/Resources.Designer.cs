namespace ZENTEZO.Editor.Connections.Properties {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder という StronglyTypedResourceBuilder クラスを使用して
    // ResGen または Visual Studio のようなツールから自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションを指定して ResGen を
    // 実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ZENTEZO.Editor.Connections.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   現在のスレッドの CurrentUICulture プロパティをすべてのリソース参照に対して
        ///   オーバーライドします。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Brace に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Header_Brace {
            get {
                return ResourceManager.GetString("Header_Brace", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Brace Corner Gusset に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Header_BraceCornerGusset {
            get {
                return ResourceManager.GetString("Header_BraceCornerGusset", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Column Splice に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Header_ColumnSplice {
            get {
                return ResourceManager.GetString("Header_ColumnSplice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Crane Connection に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Header_CraneConnection {
            get {
                return ResourceManager.GetString("Header_CraneConnection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Truss に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Header_Truss {
            get {
                return ResourceManager.GetString("Header_Truss", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Truss Column Top に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Header_Truss_ColumnTop {
            get {
                return ResourceManager.GetString("Header_Truss_ColumnTop", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Truss Pipe に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Header_Truss_Pipe {
            get {
                return ResourceManager.GetString("Header_Truss_Pipe", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Truss Concrete Column Top に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Header_Truss_stc_ColumnTop {
            get {
                return ResourceManager.GetString("Header_Truss_stc_ColumnTop", resourceCulture);
            }
        }
    }
}
