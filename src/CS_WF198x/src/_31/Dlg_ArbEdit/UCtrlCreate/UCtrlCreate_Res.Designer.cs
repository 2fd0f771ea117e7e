namespace CS_WF198x.src._31.Dlg_ArbEdit.UCtrlCreate {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder が ResGen
    // または Visual Studio のようなツールを使用して、.resx ファイルから自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class UCtrlCreate_Res {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal UCtrlCreate_Res() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CS_WF198x.src._31.Dlg_ArbEdit.UCtrlCreate.UCtrlCreate_Res", typeof(UCtrlCreate_Res).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての検索リソースの
        ///   現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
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
        
        internal static string CrtFileHeader00 {
            get {
                return ResourceManager.GetString("CrtFileHeader00", resourceCulture);
            }
        }
        
        internal static string CrtFileHeader01 {
            get {
                return ResourceManager.GetString("CrtFileHeader01", resourceCulture);
            }
        }
        
        internal static string CrtFileHeader02 {
            get {
                return ResourceManager.GetString("CrtFileHeader02", resourceCulture);
            }
        }
        
        internal static string CrtFileHeader03 {
            get {
                return ResourceManager.GetString("CrtFileHeader03", resourceCulture);
            }
        }
        
        internal static string CrtFileHeader04 {
            get {
                return ResourceManager.GetString("CrtFileHeader04", resourceCulture);
            }
        }
        
        internal static string CrtFileHeader05 {
            get {
                return ResourceManager.GetString("CrtFileHeader05", resourceCulture);
            }
        }
        
        internal static string CrtFileHeader06 {
            get {
                return ResourceManager.GetString("CrtFileHeader06", resourceCulture);
            }
        }
        
        internal static string CrtFileHeader07 {
            get {
                return ResourceManager.GetString("CrtFileHeader07", resourceCulture);
            }
        }
        
        internal static string CrtFileHeader08 {
            get {
                return ResourceManager.GetString("CrtFileHeader08", resourceCulture);
            }
        }
        
        internal static string CrtFileHeader09 {
            get {
                return ResourceManager.GetString("CrtFileHeader09", resourceCulture);
            }
        }
        
        internal static string CrtFileHeader10 {
            get {
                return ResourceManager.GetString("CrtFileHeader10", resourceCulture);
            }
        }
        
        internal static string CrtFileParam00 {
            get {
                return ResourceManager.GetString("CrtFileParam00", resourceCulture);
            }
        }
        
        internal static string CrtFileParam01 {
            get {
                return ResourceManager.GetString("CrtFileParam01", resourceCulture);
            }
        }
        
        internal static string CrtFileParam02 {
            get {
                return ResourceManager.GetString("CrtFileParam02", resourceCulture);
            }
        }
        
        internal static string CrtFileParam03 {
            get {
                return ResourceManager.GetString("CrtFileParam03", resourceCulture);
            }
        }
        
        internal static string CrtFileParam04 {
            get {
                return ResourceManager.GetString("CrtFileParam04", resourceCulture);
            }
        }
        
        internal static string CrtFileParam05 {
            get {
                return ResourceManager.GetString("CrtFileParam05", resourceCulture);
            }
        }
        
        internal static string CrtFileParam06 {
            get {
                return ResourceManager.GetString("CrtFileParam06", resourceCulture);
            }
        }
        
        internal static string CrtFileParam07 {
            get {
                return ResourceManager.GetString("CrtFileParam07", resourceCulture);
            }
        }
        
        internal static string CrtFileParam08 {
            get {
                return ResourceManager.GetString("CrtFileParam08", resourceCulture);
            }
        }
        
        internal static string CrtFileParam09 {
            get {
                return ResourceManager.GetString("CrtFileParam09", resourceCulture);
            }
        }
        
        internal static string CrtFileParam10 {
            get {
                return ResourceManager.GetString("CrtFileParam10", resourceCulture);
            }
        }
        
        internal static string CrtFileParam11 {
            get {
                return ResourceManager.GetString("CrtFileParam11", resourceCulture);
            }
        }
        
        internal static string CrtFileParam12 {
            get {
                return ResourceManager.GetString("CrtFileParam12", resourceCulture);
            }
        }
        
        internal static string CrtFileParam13 {
            get {
                return ResourceManager.GetString("CrtFileParam13", resourceCulture);
            }
        }
        
        internal static string CrtFileParam14 {
            get {
                return ResourceManager.GetString("CrtFileParam14", resourceCulture);
            }
        }
        
        internal static string CrtFileParam15 {
            get {
                return ResourceManager.GetString("CrtFileParam15", resourceCulture);
            }
        }
        
        internal static string CrtFileParam16 {
            get {
                return ResourceManager.GetString("CrtFileParam16", resourceCulture);
            }
        }
        
        internal static string CrtPrintParam00 {
            get {
                return ResourceManager.GetString("CrtPrintParam00", resourceCulture);
            }
        }
        
        internal static string CrtPrintParam01 {
            get {
                return ResourceManager.GetString("CrtPrintParam01", resourceCulture);
            }
        }
        
        internal static string CrtPrintParam02 {
            get {
                return ResourceManager.GetString("CrtPrintParam02", resourceCulture);
            }
        }
        
        internal static string CrtPrintParam03 {
            get {
                return ResourceManager.GetString("CrtPrintParam03", resourceCulture);
            }
        }
        
        internal static string CrtPrintParam04 {
            get {
                return ResourceManager.GetString("CrtPrintParam04", resourceCulture);
            }
        }
        
        internal static string CrtPrintParam05 {
            get {
                return ResourceManager.GetString("CrtPrintParam05", resourceCulture);
            }
        }
        
        internal static string CrtPrintParam06 {
            get {
                return ResourceManager.GetString("CrtPrintParam06", resourceCulture);
            }
        }
        
        internal static string CrtPrintParam07 {
            get {
                return ResourceManager.GetString("CrtPrintParam07", resourceCulture);
            }
        }
        
        internal static string CrtPrintParam08 {
            get {
                return ResourceManager.GetString("CrtPrintParam08", resourceCulture);
            }
        }
        
        internal static string CrtPrintParam09 {
            get {
                return ResourceManager.GetString("CrtPrintParam09", resourceCulture);
            }
        }
        
        internal static string CrtPrintParam10 {
            get {
                return ResourceManager.GetString("CrtPrintParam10", resourceCulture);
            }
        }
        
        internal static string CrtPrintParam11 {
            get {
                return ResourceManager.GetString("CrtPrintParam11", resourceCulture);
            }
        }
        
        internal static string CrtPrintParam12 {
            get {
                return ResourceManager.GetString("CrtPrintParam12", resourceCulture);
            }
        }
        
        internal static string CrtPrintParam13 {
            get {
                return ResourceManager.GetString("CrtPrintParam13", resourceCulture);
            }
        }
        
        internal static string CrtPrintParamPWF01_p1 {
            get {
                return ResourceManager.GetString("CrtPrintParamPWF01_p1", resourceCulture);
            }
        }
        
        internal static string CrtPrintParamPWF01_p2 {
            get {
                return ResourceManager.GetString("CrtPrintParamPWF01_p2", resourceCulture);
            }
        }
        
        internal static string CrtPrintParamPWF02_p1 {
            get {
                return ResourceManager.GetString("CrtPrintParamPWF02_p1", resourceCulture);
            }
        }
        
        internal static string CrtPrintParamPWF03_p1 {
            get {
                return ResourceManager.GetString("CrtPrintParamPWF03_p1", resourceCulture);
            }
        }
        
        internal static string CrtPrintParamPWF04_p1 {
            get {
                return ResourceManager.GetString("CrtPrintParamPWF04_p1", resourceCulture);
            }
        }
        
        internal static string CrtPrintParamPWF05_inf {
            get {
                return ResourceManager.GetString("CrtPrintParamPWF05_inf", resourceCulture);
            }
        }
        
        internal static string CrtPrintParamPWF05_p1 {
            get {
                return ResourceManager.GetString("CrtPrintParamPWF05_p1", resourceCulture);
            }
        }
        
        internal static string CrtPrintParamPWF05_p2 {
            get {
                return ResourceManager.GetString("CrtPrintParamPWF05_p2", resourceCulture);
            }
        }
        
        internal static string CrtPrintParamPWF06_p1 {
            get {
                return ResourceManager.GetString("CrtPrintParamPWF06_p1", resourceCulture);
            }
        }
        
        internal static string CrtPrintParamPWF06_p2 {
            get {
                return ResourceManager.GetString("CrtPrintParamPWF06_p2", resourceCulture);
            }
        }
        
        internal static string CrtPrintParamPWF07_p1 {
            get {
                return ResourceManager.GetString("CrtPrintParamPWF07_p1", resourceCulture);
            }
        }
        
        internal static string CrtPrintParamPWF07_p2 {
            get {
                return ResourceManager.GetString("CrtPrintParamPWF07_p2", resourceCulture);
            }
        }
        
        internal static string CrtPrintParamPWF08_p1 {
            get {
                return ResourceManager.GetString("CrtPrintParamPWF08_p1", resourceCulture);
            }
        }
        
        internal static string CrtPrintParamPWF08_p2 {
            get {
                return ResourceManager.GetString("CrtPrintParamPWF08_p2", resourceCulture);
            }
        }
        
        internal static string CrtPrintParamPWF09_p1 {
            get {
                return ResourceManager.GetString("CrtPrintParamPWF09_p1", resourceCulture);
            }
        }
        
        internal static string CrtPrintParamPWF09_p2 {
            get {
                return ResourceManager.GetString("CrtPrintParamPWF09_p2", resourceCulture);
            }
        }
        
        internal static string CrtPrintParamPWF09_p3 {
            get {
                return ResourceManager.GetString("CrtPrintParamPWF09_p3", resourceCulture);
            }
        }
        
        internal static string CrtPrintParamPWF09_p4 {
            get {
                return ResourceManager.GetString("CrtPrintParamPWF09_p4", resourceCulture);
            }
        }
        
        internal static string CrtPrintParamPWF10_p1 {
            get {
                return ResourceManager.GetString("CrtPrintParamPWF10_p1", resourceCulture);
            }
        }
        
        internal static string CrtPrintParamPWF10_p2 {
            get {
                return ResourceManager.GetString("CrtPrintParamPWF10_p2", resourceCulture);
            }
        }
        
        internal static string CrtPrintParamPWF10_p3 {
            get {
                return ResourceManager.GetString("CrtPrintParamPWF10_p3", resourceCulture);
            }
        }
        
        internal static string CrtPrintParamPWF10_p4 {
            get {
                return ResourceManager.GetString("CrtPrintParamPWF10_p4", resourceCulture);
            }
        }
        
        internal static string CrtPrintParamPWF11_p1 {
            get {
                return ResourceManager.GetString("CrtPrintParamPWF11_p1", resourceCulture);
            }
        }
        
        internal static string CrtPrintParamPWF12_p1 {
            get {
                return ResourceManager.GetString("CrtPrintParamPWF12_p1", resourceCulture);
            }
        }
        
        internal static string CrtPrintParamPWF13_p1 {
            get {
                return ResourceManager.GetString("CrtPrintParamPWF13_p1", resourceCulture);
            }
        }
        
        internal static string CrtPrintParamPWF14_p1 {
            get {
                return ResourceManager.GetString("CrtPrintParamPWF14_p1", resourceCulture);
            }
        }
        
        internal static string CrtPrintParamPWF15_p1 {
            get {
                return ResourceManager.GetString("CrtPrintParamPWF15_p1", resourceCulture);
            }
        }
        
        internal static string CrtPrintParamPWF15_p2 {
            get {
                return ResourceManager.GetString("CrtPrintParamPWF15_p2", resourceCulture);
            }
        }
        
        internal static string CrtPrintParamPWF16_p1 {
            get {
                return ResourceManager.GetString("CrtPrintParamPWF16_p1", resourceCulture);
            }
        }
        
        internal static string CrtPrintParamPWF17_p1 {
            get {
                return ResourceManager.GetString("CrtPrintParamPWF17_p1", resourceCulture);
            }
        }
        
        internal static string CrtPrintParamPWF18_p1 {
            get {
                return ResourceManager.GetString("CrtPrintParamPWF18_p1", resourceCulture);
            }
        }
        
        internal static string CrtPrintParamPWF19_p1 {
            get {
                return ResourceManager.GetString("CrtPrintParamPWF19_p1", resourceCulture);
            }
        }
        
        internal static string CrtPrintParamPWF19_p2 {
            get {
                return ResourceManager.GetString("CrtPrintParamPWF19_p2", resourceCulture);
            }
        }
        
        internal static string CrtPrintParamPWF20_p1 {
            get {
                return ResourceManager.GetString("CrtPrintParamPWF20_p1", resourceCulture);
            }
        }
        
        internal static string CrtPrintParamPWF20_p2 {
            get {
                return ResourceManager.GetString("CrtPrintParamPWF20_p2", resourceCulture);
            }
        }
        
        internal static string CrtPrintParamPWF21_p1 {
            get {
                return ResourceManager.GetString("CrtPrintParamPWF21_p1", resourceCulture);
            }
        }
        
        internal static string CrtPrintParamPWF21_p2 {
            get {
                return ResourceManager.GetString("CrtPrintParamPWF21_p2", resourceCulture);
            }
        }
        
        internal static string CrtPrintParamPWF21_p3 {
            get {
                return ResourceManager.GetString("CrtPrintParamPWF21_p3", resourceCulture);
            }
        }
        
        internal static string CrtPrintParamPWF22_p1 {
            get {
                return ResourceManager.GetString("CrtPrintParamPWF22_p1", resourceCulture);
            }
        }
        
        internal static string CrtPrintParamPWF22_p2 {
            get {
                return ResourceManager.GetString("CrtPrintParamPWF22_p2", resourceCulture);
            }
        }
        
        internal static string CrtPrintParamPWF23_p1 {
            get {
                return ResourceManager.GetString("CrtPrintParamPWF23_p1", resourceCulture);
            }
        }
        
        internal static string CrtPrintParamPWF23_p2 {
            get {
                return ResourceManager.GetString("CrtPrintParamPWF23_p2", resourceCulture);
            }
        }
        
        internal static string CrtPrintParamPWF23_p3 {
            get {
                return ResourceManager.GetString("CrtPrintParamPWF23_p3", resourceCulture);
            }
        }
        
        internal static string CrtPrintParamPWF23_p4 {
            get {
                return ResourceManager.GetString("CrtPrintParamPWF23_p4", resourceCulture);
            }
        }
        
        internal static string CrtPrintParamPWF23_p5 {
            get {
                return ResourceManager.GetString("CrtPrintParamPWF23_p5", resourceCulture);
            }
        }
        
        internal static string CrtPrintParamPWF24_p1 {
            get {
                return ResourceManager.GetString("CrtPrintParamPWF24_p1", resourceCulture);
            }
        }
        
        internal static string CrtPrintParamPWF24_p2 {
            get {
                return ResourceManager.GetString("CrtPrintParamPWF24_p2", resourceCulture);
            }
        }
        
        internal static string CrtPrintParamPWF24_p3 {
            get {
                return ResourceManager.GetString("CrtPrintParamPWF24_p3", resourceCulture);
            }
        }
        
        internal static string CrtPrintParamPWF25_p1 {
            get {
                return ResourceManager.GetString("CrtPrintParamPWF25_p1", resourceCulture);
            }
        }
        
        internal static string CrtPrintParamPWF25_p2 {
            get {
                return ResourceManager.GetString("CrtPrintParamPWF25_p2", resourceCulture);
            }
        }
        
        internal static string CrtPrintParamPWF25_p3 {
            get {
                return ResourceManager.GetString("CrtPrintParamPWF25_p3", resourceCulture);
            }
        }
        
        internal static string CrtPrintParamPWF25_p4 {
            get {
                return ResourceManager.GetString("CrtPrintParamPWF25_p4", resourceCulture);
            }
        }
        
        internal static string CrtPrintParamPWF25_p5 {
            get {
                return ResourceManager.GetString("CrtPrintParamPWF25_p5", resourceCulture);
            }
        }
        
        internal static string CrtPrintParamPWF25_p6 {
            get {
                return ResourceManager.GetString("CrtPrintParamPWF25_p6", resourceCulture);
            }
        }
        
        internal static string CrtPrintParamPWF26_p1 {
            get {
                return ResourceManager.GetString("CrtPrintParamPWF26_p1", resourceCulture);
            }
        }
        
        internal static string CrtWaveForm {
            get {
                return ResourceManager.GetString("CrtWaveForm", resourceCulture);
            }
        }
        
        internal static string CrtWaveType00 {
            get {
                return ResourceManager.GetString("CrtWaveType00", resourceCulture);
            }
        }
        
        internal static string CrtWaveType01 {
            get {
                return ResourceManager.GetString("CrtWaveType01", resourceCulture);
            }
        }
        
        internal static string CrtWaveType02 {
            get {
                return ResourceManager.GetString("CrtWaveType02", resourceCulture);
            }
        }
        
        internal static string CrtWaveType03 {
            get {
                return ResourceManager.GetString("CrtWaveType03", resourceCulture);
            }
        }
        
        internal static string CrtWaveType04 {
            get {
                return ResourceManager.GetString("CrtWaveType04", resourceCulture);
            }
        }
        
        internal static string CrtWaveType05 {
            get {
                return ResourceManager.GetString("CrtWaveType05", resourceCulture);
            }
        }
        
        internal static string CrtWaveType06 {
            get {
                return ResourceManager.GetString("CrtWaveType06", resourceCulture);
            }
        }
        
        internal static string FILE_FILTER_PWF_TEXT {
            get {
                return ResourceManager.GetString("FILE_FILTER_PWF_TEXT", resourceCulture);
            }
        }
        
        internal static string FILE_FILTER_TEXT {
            get {
                return ResourceManager.GetString("FILE_FILTER_TEXT", resourceCulture);
            }
        }
        
        internal static string UnitNameX00 {
            get {
                return ResourceManager.GetString("UnitNameX00", resourceCulture);
            }
        }
        
        internal static string UnitNameX01 {
            get {
                return ResourceManager.GetString("UnitNameX01", resourceCulture);
            }
        }
        
        internal static string UnitNameX02 {
            get {
                return ResourceManager.GetString("UnitNameX02", resourceCulture);
            }
        }
        
        internal static string UnitNameY00 {
            get {
                return ResourceManager.GetString("UnitNameY00", resourceCulture);
            }
        }
        
        internal static string UnitNameY01 {
            get {
                return ResourceManager.GetString("UnitNameY01", resourceCulture);
            }
        }
        
        internal static string UnitNameY02 {
            get {
                return ResourceManager.GetString("UnitNameY02", resourceCulture);
            }
        }
    }
}
