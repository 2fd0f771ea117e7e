namespace CS_WF198x.src._31.Dlg_ArbEdit.DlgArbMain {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder が ResGen
    // または Visual Studio のようなツールを使用して、.resx ファイルから自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class DlgArbMain_Res {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal DlgArbMain_Res() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CS_WF198x.src._31.Dlg_ArbEdit.DlgArbMain.DlgArbMain_Res", typeof(DlgArbMain_Res).Assembly);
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
        
        internal static string ArbAskMsg_EndConfirm {
            get {
                return ResourceManager.GetString("ArbAskMsg_EndConfirm", resourceCulture);
            }
        }
        
        internal static string ArbAskMsgTitle_EndConfirm {
            get {
                return ResourceManager.GetString("ArbAskMsgTitle_EndConfirm", resourceCulture);
            }
        }
        
        internal static string ArbErrMsg_CplipBoardErr {
            get {
                return ResourceManager.GetString("ArbErrMsg_CplipBoardErr", resourceCulture);
            }
        }
        
        internal static string ArbErrMsg_FileReadFailer {
            get {
                return ResourceManager.GetString("ArbErrMsg_FileReadFailer", resourceCulture);
            }
        }
        
        internal static string ArbErrMsg_FileWriteFailer {
            get {
                return ResourceManager.GetString("ArbErrMsg_FileWriteFailer", resourceCulture);
            }
        }
        
        internal static string ArbErrMsg_MemoryAllocFailer {
            get {
                return ResourceManager.GetString("ArbErrMsg_MemoryAllocFailer", resourceCulture);
            }
        }
        
        internal static string ArbErrMsg_NoPluginDll {
            get {
                return ResourceManager.GetString("ArbErrMsg_NoPluginDll", resourceCulture);
            }
        }
        
        internal static string ArbErrMsg_WaveSize {
            get {
                return ResourceManager.GetString("ArbErrMsg_WaveSize", resourceCulture);
            }
        }
        
        internal static string ArbErrMsg_WaveSizeFile {
            get {
                return ResourceManager.GetString("ArbErrMsg_WaveSizeFile", resourceCulture);
            }
        }
        
        internal static string ArbErrMsg_WaveType {
            get {
                return ResourceManager.GetString("ArbErrMsg_WaveType", resourceCulture);
            }
        }
        
        internal static string ArbErrMsg_WaveTypeFile {
            get {
                return ResourceManager.GetString("ArbErrMsg_WaveTypeFile", resourceCulture);
            }
        }
        
        internal static string ArbErrMsg_WrongFileFormat {
            get {
                return ResourceManager.GetString("ArbErrMsg_WrongFileFormat", resourceCulture);
            }
        }
        
        internal static string ArbErrMsgTitle_CplipBoardErr {
            get {
                return ResourceManager.GetString("ArbErrMsgTitle_CplipBoardErr", resourceCulture);
            }
        }
        
        internal static string ArbErrMsgTitle_FileReadFailer {
            get {
                return ResourceManager.GetString("ArbErrMsgTitle_FileReadFailer", resourceCulture);
            }
        }
        
        internal static string ArbErrMsgTitle_FileWriteFailer {
            get {
                return ResourceManager.GetString("ArbErrMsgTitle_FileWriteFailer", resourceCulture);
            }
        }
        
        internal static string ArbErrMsgTitle_MemoryAllocFailer {
            get {
                return ResourceManager.GetString("ArbErrMsgTitle_MemoryAllocFailer", resourceCulture);
            }
        }
        
        internal static string ArbErrMsgTitle_NoPluginDll {
            get {
                return ResourceManager.GetString("ArbErrMsgTitle_NoPluginDll", resourceCulture);
            }
        }
        
        internal static string ArbErrMsgTitle_WaveSize {
            get {
                return ResourceManager.GetString("ArbErrMsgTitle_WaveSize", resourceCulture);
            }
        }
        
        internal static string ArbErrMsgTitle_WaveSizeFile {
            get {
                return ResourceManager.GetString("ArbErrMsgTitle_WaveSizeFile", resourceCulture);
            }
        }
        
        internal static string ArbErrMsgTitle_WaveType {
            get {
                return ResourceManager.GetString("ArbErrMsgTitle_WaveType", resourceCulture);
            }
        }
        
        internal static string ArbErrMsgTitle_WaveTypeFile {
            get {
                return ResourceManager.GetString("ArbErrMsgTitle_WaveTypeFile", resourceCulture);
            }
        }
        
        internal static string ArbErrMsgTitle_WrongFileFormat {
            get {
                return ResourceManager.GetString("ArbErrMsgTitle_WrongFileFormat", resourceCulture);
            }
        }
        
        internal static string CrtErrMsg_EvalDivByZero {
            get {
                return ResourceManager.GetString("CrtErrMsg_EvalDivByZero", resourceCulture);
            }
        }
        
        internal static string CrtErrMsg_EvalFuncArgErr {
            get {
                return ResourceManager.GetString("CrtErrMsg_EvalFuncArgErr", resourceCulture);
            }
        }
        
        internal static string CrtErrMsg_EvalFuncParenthErr {
            get {
                return ResourceManager.GetString("CrtErrMsg_EvalFuncParenthErr", resourceCulture);
            }
        }
        
        internal static string CrtErrMsg_EvalNotECode {
            get {
                return ResourceManager.GetString("CrtErrMsg_EvalNotECode", resourceCulture);
            }
        }
        
        internal static string CrtErrMsg_EvalNotEnoughBuf {
            get {
                return ResourceManager.GetString("CrtErrMsg_EvalNotEnoughBuf", resourceCulture);
            }
        }
        
        internal static string CrtErrMsg_EvalNumErr {
            get {
                return ResourceManager.GetString("CrtErrMsg_EvalNumErr", resourceCulture);
            }
        }
        
        internal static string CrtErrMsg_EvalParenthErr {
            get {
                return ResourceManager.GetString("CrtErrMsg_EvalParenthErr", resourceCulture);
            }
        }
        
        internal static string CrtErrMsg_EvalStackOver {
            get {
                return ResourceManager.GetString("CrtErrMsg_EvalStackOver", resourceCulture);
            }
        }
        
        internal static string CrtErrMsg_NoEnableData {
            get {
                return ResourceManager.GetString("CrtErrMsg_NoEnableData", resourceCulture);
            }
        }
        
        internal static string CrtErrMsg_WrongConst {
            get {
                return ResourceManager.GetString("CrtErrMsg_WrongConst", resourceCulture);
            }
        }
        
        internal static string CrtErrMsgTitle_EvalDivByZero {
            get {
                return ResourceManager.GetString("CrtErrMsgTitle_EvalDivByZero", resourceCulture);
            }
        }
        
        internal static string CrtErrMsgTitle_EvalFuncArgErr {
            get {
                return ResourceManager.GetString("CrtErrMsgTitle_EvalFuncArgErr", resourceCulture);
            }
        }
        
        internal static string CrtErrMsgTitle_EvalFuncParenthErr {
            get {
                return ResourceManager.GetString("CrtErrMsgTitle_EvalFuncParenthErr", resourceCulture);
            }
        }
        
        internal static string CrtErrMsgTitle_EvalNotECode {
            get {
                return ResourceManager.GetString("CrtErrMsgTitle_EvalNotECode", resourceCulture);
            }
        }
        
        internal static string CrtErrMsgTitle_EvalNotEnoughBuf {
            get {
                return ResourceManager.GetString("CrtErrMsgTitle_EvalNotEnoughBuf", resourceCulture);
            }
        }
        
        internal static string CrtErrMsgTitle_EvalNumErr {
            get {
                return ResourceManager.GetString("CrtErrMsgTitle_EvalNumErr", resourceCulture);
            }
        }
        
        internal static string CrtErrMsgTitle_EvalParenthErr {
            get {
                return ResourceManager.GetString("CrtErrMsgTitle_EvalParenthErr", resourceCulture);
            }
        }
        
        internal static string CrtErrMsgTitle_EvalStackOver {
            get {
                return ResourceManager.GetString("CrtErrMsgTitle_EvalStackOver", resourceCulture);
            }
        }
        
        internal static string CrtErrMsgTitle_NoEnableData {
            get {
                return ResourceManager.GetString("CrtErrMsgTitle_NoEnableData", resourceCulture);
            }
        }
        
        internal static string CrtErrMsgTitle_WrongConst {
            get {
                return ResourceManager.GetString("CrtErrMsgTitle_WrongConst", resourceCulture);
            }
        }
        
        internal static string FILE_FILTER_BIN {
            get {
                return ResourceManager.GetString("FILE_FILTER_BIN", resourceCulture);
            }
        }
        
        internal static string FILE_FILTER_BINTEXT {
            get {
                return ResourceManager.GetString("FILE_FILTER_BINTEXT", resourceCulture);
            }
        }
        
        internal static string FILE_FILTER_MEM {
            get {
                return ResourceManager.GetString("FILE_FILTER_MEM", resourceCulture);
            }
        }
        
        internal static string FILE_FILTER_MEM_ARRAY {
            get {
                return ResourceManager.GetString("FILE_FILTER_MEM_ARRAY", resourceCulture);
            }
        }
        
        internal static string FILE_FILTER_MEM_CTRLP {
            get {
                return ResourceManager.GetString("FILE_FILTER_MEM_CTRLP", resourceCulture);
            }
        }
        
        internal static string FILE_FILTER_TEXT {
            get {
                return ResourceManager.GetString("FILE_FILTER_TEXT", resourceCulture);
            }
        }
        
        internal static string SplErrMsg_NoSplinePoint {
            get {
                return ResourceManager.GetString("SplErrMsg_NoSplinePoint", resourceCulture);
            }
        }
        
        internal static string SplErrMsg_SplinePointOver {
            get {
                return ResourceManager.GetString("SplErrMsg_SplinePointOver", resourceCulture);
            }
        }
        
        internal static string SplErrMsg_SplineSameLR {
            get {
                return ResourceManager.GetString("SplErrMsg_SplineSameLR", resourceCulture);
            }
        }
        
        internal static string SplErrMsgTitle_NoSplinePoint {
            get {
                return ResourceManager.GetString("SplErrMsgTitle_NoSplinePoint", resourceCulture);
            }
        }
        
        internal static string SplErrMsgTitle_SplinePointOver {
            get {
                return ResourceManager.GetString("SplErrMsgTitle_SplinePointOver", resourceCulture);
            }
        }
        
        internal static string SplErrMsgTitle_SplineSameLR {
            get {
                return ResourceManager.GetString("SplErrMsgTitle_SplineSameLR", resourceCulture);
            }
        }
    }
}
