namespace LeeyesShelfConverter.Properties {
    /// <summary>
    ///   厳密に型指定されたリソース クラスです。文字列を検索したりするメソッドを提供します。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に ResGen を実行し直すか、
    // または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("LeeyesShelfConverter.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、
        ///   すべての resource 検索に対して現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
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
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap icon_32 {
            get {
                object obj = ResourceManager.GetObject("icon_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap icon_48 {
            get {
                object obj = ResourceManager.GetObject("icon_48", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   {\0x5c48}一覧 (*.lnk) のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string StringDisplayName {
            get {
                return ResourceManager.GetString("StringDisplayName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   エクスプローラのパスが空です。 のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string StringErrExplorerEmptyPath {
            get {
                return ResourceManager.GetString("StringErrExplorerEmptyPath", resourceCulture);
            }
        }
        
        /// <summary>
        ///   第２フィールド (ファイルの場所) を調べてください。 のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string StringErrFname2nd {
            get {
                return ResourceManager.GetString("StringErrFname2nd", resourceCulture);
            }
        }
        
        /// <summary>
        ///   保存先のフォルダがファイルのようです。 のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string StringErrSaveFolderIsFile {
            get {
                return ResourceManager.GetString("StringErrSaveFolderIsFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   リンク先取得中にエラーが発生しました。 のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string StringErrSaveLink {
            get {
                return ResourceManager.GetString("StringErrSaveLink", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &quot;書架&quot; に文字列がありません。 のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string StringErrShelfEmpty {
            get {
                return ResourceManager.GetString("StringErrShelfEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   第１フィールド “&quot;” が空です。 のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string StringErrShelfId {
            get {
                return ResourceManager.GetString("StringErrShelfId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   あるべきファイルがフォルダになっています。 のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string StringErrShelfIsFolder {
            get {
                return ResourceManager.GetString("StringErrShelfIsFolder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ファイルが見つかりません。 のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string StringErrShelfNotFound {
            get {
                return ResourceManager.GetString("StringErrShelfNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   第１フィールド (表示名) を調べてください。 ReadEntrys(236) のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string StringErrSkipFname1st {
            get {
                return ResourceManager.GetString("StringErrSkipFname1st", resourceCulture);
            }
        }
        
        /// <summary>
        ///   shelf.srd3 が小さすぎます。 のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string StringErrTooSmallShelf {
            get {
                return ResourceManager.GetString("StringErrTooSmallShelf", resourceCulture);
            }
        }
        
        /// <summary>
        ///   お気に入り のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string StringFavoriteFolderName {
            get {
                return ResourceManager.GetString("StringFavoriteFolderName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   変換しました のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string StringFinished {
            get {
                return ResourceManager.GetString("StringFinished", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string StringHomepageUrl {
            get {
                return ResourceManager.GetString("StringHomepageUrl", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string StringMiruno {
            get {
                return ResourceManager.GetString("StringMiruno", resourceCulture);
            }
        }
        
        /// <summary>
        ///   保存先のフォルダを選択してください のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string StringSelectSaveFolder {
            get {
                return ResourceManager.GetString("StringSelectSaveFolder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列を検索します。
        /// </summary>
        internal static string StringUrlMiruno {
            get {
                return ResourceManager.GetString("StringUrlMiruno", resourceCulture);
            }
        }
    }
}
