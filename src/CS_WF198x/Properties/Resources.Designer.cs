#pragma warning disable CS1591

namespace CS_WF198x.Properties {
    /// <summary>
    ///   厳密に型指定されたリソース クラスなどを検索するためのメソッドを持つ、
    ///   リソースをルックアップするクラス。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CS_WF198x.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべてのリソース検索の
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
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap barMainTitle_Menu {
            get {
                object obj = ResourceManager.GetObject("barMainTitle_Menu", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap barMainTitle_ToolBar {
            get {
                object obj = ResourceManager.GetObject("barMainTitle_ToolBar", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap barWAVEDESIGNERTitle_Menu {
            get {
                object obj = ResourceManager.GetObject("barWAVEDESIGNERTitle_Menu", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap barWAVEDESIGNERTitle_ToolBar {
            get {
                object obj = ResourceManager.GetObject("barWAVEDESIGNERTitle_ToolBar", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap btnCtrl_F_mini {
            get {
                object obj = ResourceManager.GetObject("btnCtrl_F_mini", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap btnCtrl_FF_mini {
            get {
                object obj = ResourceManager.GetObject("btnCtrl_FF_mini", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap btnCtrl_Pause {
            get {
                object obj = ResourceManager.GetObject("btnCtrl_Pause", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカルライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap btnCtrl_Plane {
            get {
                object obj = ResourceManager.GetObject("btnCtrl_Plane", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap btnCtrl_Play {
            get {
                object obj = ResourceManager.GetObject("btnCtrl_Play", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap btnCtrl_R_mini {
            get {
                object obj = ResourceManager.GetObject("btnCtrl_R_mini", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap btnCtrl_RR_mini {
            get {
                object obj = ResourceManager.GetObject("btnCtrl_RR_mini", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap btnCtrl_Stop {
            get {
                object obj = ResourceManager.GetObject("btnCtrl_Stop", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap btnMarker_Guage_mini {
            get {
                object obj = ResourceManager.GetObject("btnMarker_Guage_mini", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap btnMarker_Guage1_mini {
            get {
                object obj = ResourceManager.GetObject("btnMarker_Guage1_mini", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap btnMarker_Guage2_mini {
            get {
                object obj = ResourceManager.GetObject("btnMarker_Guage2_mini", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap btnMarker_Guage3_mini {
            get {
                object obj = ResourceManager.GetObject("btnMarker_Guage3_mini", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap btnMarker_Guage4_mini {
            get {
                object obj = ResourceManager.GetObject("btnMarker_Guage4_mini", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap btnMarker_Guage5_mini {
            get {
                object obj = ResourceManager.GetObject("btnMarker_Guage5_mini", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap btnMarker_Guage6_mini {
            get {
                object obj = ResourceManager.GetObject("btnMarker_Guage6_mini", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap btnMarker_Guage7_mini {
            get {
                object obj = ResourceManager.GetObject("btnMarker_Guage7_mini", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap btnMarker_Guage8_mini {
            get {
                object obj = ResourceManager.GetObject("btnMarker_Guage8_mini", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap btnMarker_Guage9_mini {
            get {
                object obj = ResourceManager.GetObject("btnMarker_Guage9_mini", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap btnOutput {
            get {
                object obj = ResourceManager.GetObject("btnOutput", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap btnOutput1 {
            get {
                object obj = ResourceManager.GetObject("btnOutput1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカルライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap btnPlane_Control {
            get {
                object obj = ResourceManager.GetObject("btnPlane_Control", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカルライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap btnPlane_Normal {
            get {
                object obj = ResourceManager.GetObject("btnPlane_Normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカルライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap btnPlane_Normal1 {
            get {
                object obj = ResourceManager.GetObject("btnPlane_Normal1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   CannotOutpOFF に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string CmnMsg_CannotOutpOFF {
            get {
                return ResourceManager.GetString("CmnMsg_CannotOutpOFF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CommError に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string CmnMsg_CommError {
            get {
                return ResourceManager.GetString("CmnMsg_CommError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CommProgress に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string CmnMsg_CommProgress {
            get {
                return ResourceManager.GetString("CmnMsg_CommProgress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CommTimeout に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string CmnMsg_CommTimeout {
            get {
                return ResourceManager.GetString("CmnMsg_CommTimeout", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DevChkError に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string CmnMsg_DevChkError {
            get {
                return ResourceManager.GetString("CmnMsg_DevChkError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   EnterNumVal に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string CmnMsg_EnterNumVal {
            get {
                return ResourceManager.GetString("CmnMsg_EnterNumVal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   EnterWithinVal に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string CmnMsg_EnterWithinVal {
            get {
                return ResourceManager.GetString("CmnMsg_EnterWithinVal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   StatErr02 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string CmnMsg_StatErr02 {
            get {
                return ResourceManager.GetString("CmnMsg_StatErr02", resourceCulture);
            }
        }
        
        /// <summary>
        ///   StatErr04 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string CmnMsg_StatErr04 {
            get {
                return ResourceManager.GetString("CmnMsg_StatErr04", resourceCulture);
            }
        }
        
        /// <summary>
        ///   StatErr08 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string CmnMsg_StatErr08 {
            get {
                return ResourceManager.GetString("CmnMsg_StatErr08", resourceCulture);
            }
        }
        
        /// <summary>
        ///   StatErr10 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string CmnMsg_StatErr10 {
            get {
                return ResourceManager.GetString("CmnMsg_StatErr10", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TurnOutpOff に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string CmnMsg_TurnOutpOff {
            get {
                return ResourceManager.GetString("CmnMsg_TurnOutpOff", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CannotOutpOFF に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string CmnMsgTitle_CannotOutpOFF {
            get {
                return ResourceManager.GetString("CmnMsgTitle_CannotOutpOFF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CommError に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string CmnMsgTitle_CommError {
            get {
                return ResourceManager.GetString("CmnMsgTitle_CommError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CommProgress に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string CmnMsgTitle_CommProgress {
            get {
                return ResourceManager.GetString("CmnMsgTitle_CommProgress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CommTimeout に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string CmnMsgTitle_CommTimeout {
            get {
                return ResourceManager.GetString("CmnMsgTitle_CommTimeout", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DevChkError に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string CmnMsgTitle_DevChkError {
            get {
                return ResourceManager.GetString("CmnMsgTitle_DevChkError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   EnterNumVal に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string CmnMsgTitle_EnterNumVal {
            get {
                return ResourceManager.GetString("CmnMsgTitle_EnterNumVal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   EnterWithinVal に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string CmnMsgTitle_EnterWithinVal {
            get {
                return ResourceManager.GetString("CmnMsgTitle_EnterWithinVal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ErrorCheckResp に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string CmnMsgTitle_ErrorCheckResp {
            get {
                return ResourceManager.GetString("CmnMsgTitle_ErrorCheckResp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ErrorResp に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string CmnMsgTitle_ErrorResp {
            get {
                return ResourceManager.GetString("CmnMsgTitle_ErrorResp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TurnOutpOff に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string CmnMsgTitle_TurnOutpOff {
            get {
                return ResourceManager.GetString("CmnMsgTitle_TurnOutpOff", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Off,On,Not Effect に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string EnumArbOpeCmd {
            get {
                return ResourceManager.GetString("EnumArbOpeCmd", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Online,VISA,Offline に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string EnumComState {
            get {
                return ResourceManager.GetString("EnumComState", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Internal,Termocouple+C,Termocouple-C,Termocouple+F,Termocouple-F,Thermistor2kohm,Thermistor5kohm,InternalV2,InternalV3 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string EnumControlType {
            get {
                return ResourceManager.GetString("EnumControlType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Temp,A(A-),B(B+),A-B,? に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string EnumMeasData {
            get {
                return ResourceManager.GetString("EnumMeasData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   WF1974,WF1973,WF1972 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string EnumModel {
            get {
                return ResourceManager.GetString("EnumModel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   製品 ID 一覧のローカライズされた文字列を検索します。
        /// </summary>
        internal static string EnumProductID {
            get {
                return ResourceManager.GetString("EnumProductID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Normal,Cold,Hot,Spec に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string EnumRangeState {
            get {
                return ResourceManager.GetString("EnumRangeState", resourceCulture);
            }
        }
        
        /// <summary>
        ///   None,USB,GPIB,LAN に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string EnumRemoteCtrlIF {
            get {
                return ResourceManager.GetString("EnumRemoteCtrlIF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   WIRE2p,WIRE3p,WIRE4p,MAX,MAX_ARB に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string EnumResCalibType {
            get {
                return ResourceManager.GetString("EnumResCalibType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Off,On,Not Effect に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string EnumRmtOpeCmd {
            get {
                return ResourceManager.GetString("EnumRmtOpeCmd", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Off,On,Paused,Off_Wait,Off_Time,Off_Sync,- に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string EnumRunStatus {
            get {
                return ResourceManager.GetString("EnumRunStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   400mV,2V に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string EnumSepAmpltRangeMode {
            get {
                return ResourceManager.GetString("EnumSepAmpltRangeMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Signal,Marker に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string EnumSepSyncOutpMode {
            get {
                return ResourceManager.GetString("EnumSepSyncOutpMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Step,Arb,Arb Triggered に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string EnumSeqCtrlMode {
            get {
                return ResourceManager.GetString("EnumSeqCtrlMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   -,×1,×100,×1000 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string EnumSeqGraphType {
            get {
                return ResourceManager.GetString("EnumSeqGraphType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Off,Off_Wait,Off_Time,Off_Sync に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string EnumSeqNon {
            get {
                return ResourceManager.GetString("EnumSeqNon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Off,On に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string EnumSeqOffOn {
            get {
                return ResourceManager.GetString("EnumSeqOffOn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Step,SweepUp,SweepDown に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string EnumSeqStepCode {
            get {
                return ResourceManager.GetString("EnumSeqStepCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Off,Wait,Time に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string EnumSeqStepMode {
            get {
                return ResourceManager.GetString("EnumSeqStepMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   BUS,EXT_Pos,EXT_Neg に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string EnumSeqTrigger {
            get {
                return ResourceManager.GetString("EnumSeqTrigger", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ns,us,ms に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string EnumTimeUnit {
            get {
                return ResourceManager.GetString("EnumTimeUnit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ベンダー ID 一覧のローカライズされた文字列を検索します。
        /// </summary>
        internal static string EnumVenderID {
            get {
                return ResourceManager.GetString("EnumVenderID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sin,Positive Pulse,Rectangle,Triangle,StairDown,StairUp,UserDef,- に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string EnumWaveType {
            get {
                return ResourceManager.GetString("EnumWaveType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Linear,Logarithmic,Percent に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string EnumZoomXType {
            get {
                return ResourceManager.GetString("EnumZoomXType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定ファイルはWFファイルフォーマットではない に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string FileLoadErr_Format {
            get {
                return ResourceManager.GetString("FileLoadErr_Format", resourceCulture);
            }
        }
        
        /// <summary>
        ///   WFのモデルと指定ファイルのモデルが異なる に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string FileLoadErr_Model {
            get {
                return ResourceManager.GetString("FileLoadErr_Model", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定ファイルが存在しない に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string FileLoadErr_NotExist {
            get {
                return ResourceManager.GetString("FileLoadErr_NotExist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap iconClearMemory {
            get {
                object obj = ResourceManager.GetObject("iconClearMemory", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Icon 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Icon iconCS_WF198x {
            get {
                object obj = ResourceManager.GetObject("iconCS_WF198x", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap iconExport {
            get {
                object obj = ResourceManager.GetObject("iconExport", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap iconExportUSBFileImage {
            get {
                object obj = ResourceManager.GetObject("iconExportUSBFileImage", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap iconGoWAVEDESIGNER {
            get {
                object obj = ResourceManager.GetObject("iconGoWAVEDESIGNER", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap iconImport {
            get {
                object obj = ResourceManager.GetObject("iconImport", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap iconLogging {
            get {
                object obj = ResourceManager.GetObject("iconLogging", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap iconLoggingStart {
            get {
                object obj = ResourceManager.GetObject("iconLoggingStart", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap iconLoggingStop {
            get {
                object obj = ResourceManager.GetObject("iconLoggingStop", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Icon 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Icon iconMeasLogging {
            get {
                object obj = ResourceManager.GetObject("iconMeasLogging", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap iconNewFile {
            get {
                object obj = ResourceManager.GetObject("iconNewFile", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap iconOpenFile {
            get {
                object obj = ResourceManager.GetObject("iconOpenFile", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap iconRead {
            get {
                object obj = ResourceManager.GetObject("iconRead", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap iconRead1 {
            get {
                object obj = ResourceManager.GetObject("iconRead1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap iconRecallSetting {
            get {
                object obj = ResourceManager.GetObject("iconRecallSetting", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap iconSaveFile {
            get {
                object obj = ResourceManager.GetObject("iconSaveFile", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap iconStoreSetting {
            get {
                object obj = ResourceManager.GetObject("iconStoreSetting", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカルライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap iconTransferMemory {
            get {
                object obj = ResourceManager.GetObject("iconTransferMemory", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Icon 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Icon iconWAVEDESIGNER {
            get {
                object obj = ResourceManager.GetObject("iconWAVEDESIGNER", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap iconWrite {
            get {
                object obj = ResourceManager.GetObject("iconWrite", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Main_TabOff {
            get {
                object obj = ResourceManager.GetObject("Main_TabOff", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Main_TabRemote {
            get {
                object obj = ResourceManager.GetObject("Main_TabRemote", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Main_TabSequence {
            get {
                object obj = ResourceManager.GetObject("Main_TabSequence", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Main_TabSimulation {
            get {
                object obj = ResourceManager.GetObject("Main_TabSimulation", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap MarkerBLUE {
            get {
                object obj = ResourceManager.GetObject("MarkerBLUE", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカルライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap MarkerRED {
            get {
                object obj = ResourceManager.GetObject("MarkerRED", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap mk_Const {
            get {
                object obj = ResourceManager.GetObject("mk_Const", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap mk_Keep {
            get {
                object obj = ResourceManager.GetObject("mk_Keep", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap mk_Sweep {
            get {
                object obj = ResourceManager.GetObject("mk_Sweep", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカルライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap mk_Sweep1 {
            get {
                object obj = ResourceManager.GetObject("mk_Sweep1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   ChangeSystem に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Msg_ChangeSystem {
            get {
                return ResourceManager.GetString("Msg_ChangeSystem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ChangeSystem に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MsgTitle_ChangeSystem {
            get {
                return ResourceManager.GetString("MsgTitle_ChangeSystem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   WaveDataSetting に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ProgressMsg_WaveDataSetting {
            get {
                return ResourceManager.GetString("ProgressMsg_WaveDataSetting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカルライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap SeqDwnBtn_Off {
            get {
                object obj = ResourceManager.GetObject("SeqDwnBtn_Off", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカルライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap SeqDwnBtn_On {
            get {
                object obj = ResourceManager.GetObject("SeqDwnBtn_On", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   A,B,Not (A&amp;B),A&amp;B,A or B,A xor B,Not A,Not B に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SeqEventBranch {
            get {
                return ResourceManager.GetString("SeqEventBranch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカルライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap SeqUpBtn_Off {
            get {
                object obj = ResourceManager.GetObject("SeqUpBtn_Off", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカルライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap SeqUpBtn_On {
            get {
                object obj = ResourceManager.GetObject("SeqUpBtn_On", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカルライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Status01_OFF {
            get {
                object obj = ResourceManager.GetObject("Status01_OFF", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカルライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Status01_ON {
            get {
                object obj = ResourceManager.GetObject("Status01_ON", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカルライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Status02_OFF {
            get {
                object obj = ResourceManager.GetObject("Status02_OFF", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカルライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Status02_ON {
            get {
                object obj = ResourceManager.GetObject("Status02_ON", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカルライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Status03_OFF {
            get {
                object obj = ResourceManager.GetObject("Status03_OFF", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカルライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Status03_ON {
            get {
                object obj = ResourceManager.GetObject("Status03_ON", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカルライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Status04_OFF {
            get {
                object obj = ResourceManager.GetObject("Status04_OFF", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカルライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Status04_ON {
            get {
                object obj = ResourceManager.GetObject("Status04_ON", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカルライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Status05_OFF {
            get {
                object obj = ResourceManager.GetObject("Status05_OFF", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカルライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Status05_ON {
            get {
                object obj = ResourceManager.GetObject("Status05_ON", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカルライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Status06_OFF {
            get {
                object obj = ResourceManager.GetObject("Status06_OFF", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカルライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Status06_ON {
            get {
                object obj = ResourceManager.GetObject("Status06_ON", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカルライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Status07_OFF {
            get {
                object obj = ResourceManager.GetObject("Status07_OFF", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカルライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Status07_ON {
            get {
                object obj = ResourceManager.GetObject("Status07_ON", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカルライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Status08_OFF {
            get {
                object obj = ResourceManager.GetObject("Status08_OFF", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカルライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Status08_ON {
            get {
                object obj = ResourceManager.GetObject("Status08_ON", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカルライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Status09_OFF {
            get {
                object obj = ResourceManager.GetObject("Status09_OFF", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカルライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Status09_ON {
            get {
                object obj = ResourceManager.GetObject("Status09_ON", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカルライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Status10_OFF {
            get {
                object obj = ResourceManager.GetObject("Status10_OFF", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカルライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Status10_ON {
            get {
                object obj = ResourceManager.GetObject("Status10_ON", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカルライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Status11_OFF {
            get {
                object obj = ResourceManager.GetObject("Status11_OFF", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカルライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Status11_ON {
            get {
                object obj = ResourceManager.GetObject("Status11_ON", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカルライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Status12_OFF {
            get {
                object obj = ResourceManager.GetObject("Status12_OFF", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカルライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Status12_ON {
            get {
                object obj = ResourceManager.GetObject("Status12_ON", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカルライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Status13_OFF {
            get {
                object obj = ResourceManager.GetObject("Status13_OFF", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカルライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Status13_ON {
            get {
                object obj = ResourceManager.GetObject("Status13_ON", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカルライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Status14_OFF {
            get {
                object obj = ResourceManager.GetObject("Status14_OFF", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカルライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Status14_ON {
            get {
                object obj = ResourceManager.GetObject("Status14_ON", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカルライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Status15_OFF {
            get {
                object obj = ResourceManager.GetObject("Status15_OFF", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカルライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Status15_ON {
            get {
                object obj = ResourceManager.GetObject("Status15_ON", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカルライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Status16_OFF {
            get {
                object obj = ResourceManager.GetObject("Status16_OFF", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカルライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Status16_ON {
            get {
                object obj = ResourceManager.GetObject("Status16_ON", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカルライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap StatusAlert_OFF {
            get {
                object obj = ResourceManager.GetObject("StatusAlert_OFF", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap StatusAlert_ON {
            get {
                object obj = ResourceManager.GetObject("StatusAlert_ON", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   OUTPUT OFF に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string StatusTooltip_OutpOff {
            get {
                return ResourceManager.GetString("StatusTooltip_OutpOff", resourceCulture);
            }
        }
        
        /// <summary>
        ///   OVERLOAD に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string StatusTooltip_Overload {
            get {
                return ResourceManager.GetString("StatusTooltip_Overload", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap StatusWarn_OFF {
            get {
                object obj = ResourceManager.GetObject("StatusWarn_OFF", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap StatusWarn_ON {
            get {
                object obj = ResourceManager.GetObject("StatusWarn_ON", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}

#pragma warning restore CS1591
