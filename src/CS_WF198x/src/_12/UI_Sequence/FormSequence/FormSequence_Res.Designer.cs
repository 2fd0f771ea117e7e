namespace CS_WF198x.src._12.UI_Sequence.FormSequence {
    /// <summary>
    ///   A strongly typed resource class for looking up localized strings.
    /// </summary>
    // Written in the form StronglyTypedResourceBuilder produces; the texts live in FormSequence_Res.resx
    // beside this file, whose folder path gives the manifest name "CS_WF198x.src._12.UI_Sequence.FormSequence.FormSequence_Res".
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class FormSequence_Res {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal FormSequence_Res() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CS_WF198x.src._12.UI_Sequence.FormSequence.FormSequence_Res", typeof(FormSequence_Res).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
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
        
        internal static string FileLoadErr_Format {
            get {
                return ResourceManager.GetString("FileLoadErr_Format", resourceCulture);
            }
        }
        
        internal static string FileLoadErr_Model {
            get {
                return ResourceManager.GetString("FileLoadErr_Model", resourceCulture);
            }
        }
        
        internal static string FileLoadErr_NotExist {
            get {
                return ResourceManager.GetString("FileLoadErr_NotExist", resourceCulture);
            }
        }
        
        internal static string FILEOPEN_FILTER_DATA {
            get {
                return ResourceManager.GetString("FILEOPEN_FILTER_DATA", resourceCulture);
            }
        }
        
        internal static string FILEOPEN_FILTER_DATA_WFSEQ {
            get {
                return ResourceManager.GetString("FILEOPEN_FILTER_DATA_WFSEQ", resourceCulture);
            }
        }
        
        internal static string FILESAVE_FILTER_DATA {
            get {
                return ResourceManager.GetString("FILESAVE_FILTER_DATA", resourceCulture);
            }
        }
        
        internal static string FILESAVE_FILTER_DATA_WFSEQ {
            get {
                return ResourceManager.GetString("FILESAVE_FILTER_DATA_WFSEQ", resourceCulture);
            }
        }
        
        internal static string Grid_Area_Header01 {
            get {
                return ResourceManager.GetString("Grid_Area_Header01", resourceCulture);
            }
        }
        
        internal static string Grid_Area_Header02 {
            get {
                return ResourceManager.GetString("Grid_Area_Header02", resourceCulture);
            }
        }
        
        internal static string Grid_Area_Header03 {
            get {
                return ResourceManager.GetString("Grid_Area_Header03", resourceCulture);
            }
        }
        
        internal static string Grid_Area_Header04 {
            get {
                return ResourceManager.GetString("Grid_Area_Header04", resourceCulture);
            }
        }
        
        internal static string Grid_Area_Header05 {
            get {
                return ResourceManager.GetString("Grid_Area_Header05", resourceCulture);
            }
        }
        
        internal static string Grid_Area_Header06 {
            get {
                return ResourceManager.GetString("Grid_Area_Header06", resourceCulture);
            }
        }
        
        internal static string Grid_Area_Header07 {
            get {
                return ResourceManager.GetString("Grid_Area_Header07", resourceCulture);
            }
        }
        
        internal static string Grid_Area_Header08 {
            get {
                return ResourceManager.GetString("Grid_Area_Header08", resourceCulture);
            }
        }
        
        internal static string Grid_Area_Header09 {
            get {
                return ResourceManager.GetString("Grid_Area_Header09", resourceCulture);
            }
        }
        
        internal static string Grid_Area_Header10 {
            get {
                return ResourceManager.GetString("Grid_Area_Header10", resourceCulture);
            }
        }
        
        internal static string Grid_Cmn_Header01 {
            get {
                return ResourceManager.GetString("Grid_Cmn_Header01", resourceCulture);
            }
        }
        
        internal static string Grid_Cmn_Header02 {
            get {
                return ResourceManager.GetString("Grid_Cmn_Header02", resourceCulture);
            }
        }
        
        internal static string Grid_Cmn_Header03 {
            get {
                return ResourceManager.GetString("Grid_Cmn_Header03", resourceCulture);
            }
        }
        
        internal static string Grid_Cmn_Header04 {
            get {
                return ResourceManager.GetString("Grid_Cmn_Header04", resourceCulture);
            }
        }
        
        internal static string Grid_Cmn_Header05 {
            get {
                return ResourceManager.GetString("Grid_Cmn_Header05", resourceCulture);
            }
        }
        
        internal static string Grid_Cmn_Header06 {
            get {
                return ResourceManager.GetString("Grid_Cmn_Header06", resourceCulture);
            }
        }
        
        internal static string Grid_Cmn_Header07 {
            get {
                return ResourceManager.GetString("Grid_Cmn_Header07", resourceCulture);
            }
        }
        
        internal static string Grid_Cmn_Header08 {
            get {
                return ResourceManager.GetString("Grid_Cmn_Header08", resourceCulture);
            }
        }
        
        internal static string Grid_Cmn_Header09 {
            get {
                return ResourceManager.GetString("Grid_Cmn_Header09", resourceCulture);
            }
        }
        
        internal static string Grid_Cmn_Header10 {
            get {
                return ResourceManager.GetString("Grid_Cmn_Header10", resourceCulture);
            }
        }
        
        internal static string Msg_ChangeSeqData {
            get {
                return ResourceManager.GetString("Msg_ChangeSeqData", resourceCulture);
            }
        }
        
        internal static string Msg_CloseArbEdit {
            get {
                return ResourceManager.GetString("Msg_CloseArbEdit", resourceCulture);
            }
        }
        
        internal static string Msg_DeleteJumptoSetting {
            get {
                return ResourceManager.GetString("Msg_DeleteJumptoSetting", resourceCulture);
            }
        }
        
        internal static string Msg_DiffCopySrcArea {
            get {
                return ResourceManager.GetString("Msg_DiffCopySrcArea", resourceCulture);
            }
        }
        
        internal static string Msg_LoadFileError {
            get {
                return ResourceManager.GetString("Msg_LoadFileError", resourceCulture);
            }
        }
        
        internal static string Msg_NoStepData {
            get {
                return ResourceManager.GetString("Msg_NoStepData", resourceCulture);
            }
        }
        
        internal static string Msg_OverJumptoSetting {
            get {
                return ResourceManager.GetString("Msg_OverJumptoSetting", resourceCulture);
            }
        }
        
        internal static string Msg_SaveFileError {
            get {
                return ResourceManager.GetString("Msg_SaveFileError", resourceCulture);
            }
        }
        
        internal static string Msg_SettingInit {
            get {
                return ResourceManager.GetString("Msg_SettingInit", resourceCulture);
            }
        }
        
        internal static string Msg_StopSequenceAndEditMode {
            get {
                return ResourceManager.GetString("Msg_StopSequenceAndEditMode", resourceCulture);
            }
        }
        
        internal static string Msg_TerminalStepEnd {
            get {
                return ResourceManager.GetString("Msg_TerminalStepEnd", resourceCulture);
            }
        }
        
        internal static string MsgTitle_ChangeSeqData {
            get {
                return ResourceManager.GetString("MsgTitle_ChangeSeqData", resourceCulture);
            }
        }
        
        internal static string MsgTitle_CloseArbEdit {
            get {
                return ResourceManager.GetString("MsgTitle_CloseArbEdit", resourceCulture);
            }
        }
        
        internal static string MsgTitle_DeleteJumptoSetting {
            get {
                return ResourceManager.GetString("MsgTitle_DeleteJumptoSetting", resourceCulture);
            }
        }
        
        internal static string MsgTitle_DiffCopySrcArea {
            get {
                return ResourceManager.GetString("MsgTitle_DiffCopySrcArea", resourceCulture);
            }
        }
        
        internal static string MsgTitle_LoadFileError {
            get {
                return ResourceManager.GetString("MsgTitle_LoadFileError", resourceCulture);
            }
        }
        
        internal static string MsgTitle_NoStepData {
            get {
                return ResourceManager.GetString("MsgTitle_NoStepData", resourceCulture);
            }
        }
        
        internal static string MsgTitle_OverJumptoSetting {
            get {
                return ResourceManager.GetString("MsgTitle_OverJumptoSetting", resourceCulture);
            }
        }
        
        internal static string MsgTitle_SaveFileError {
            get {
                return ResourceManager.GetString("MsgTitle_SaveFileError", resourceCulture);
            }
        }
        
        internal static string MsgTitle_SettingInit {
            get {
                return ResourceManager.GetString("MsgTitle_SettingInit", resourceCulture);
            }
        }
        
        internal static string MsgTitle_StopSequenceAndEditMode {
            get {
                return ResourceManager.GetString("MsgTitle_StopSequenceAndEditMode", resourceCulture);
            }
        }
        
        internal static string MsgTitle_TerminalStepEnd {
            get {
                return ResourceManager.GetString("MsgTitle_TerminalStepEnd", resourceCulture);
            }
        }
    }
}
