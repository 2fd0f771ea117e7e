namespace CS_WF198x.src._11.UI_Remote.FormRemote {
    /// <summary>
    ///   A strongly typed resource class for looking up localized strings.
    /// </summary>
    // Written in the form StronglyTypedResourceBuilder produces; the texts live in FormRemote_Res.resx
    // beside this file, whose folder path gives the manifest name "CS_WF198x.src._11.UI_Remote.FormRemote.FormRemote_Res".
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class FormRemote_Res {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal FormRemote_Res() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CS_WF198x.src._11.UI_Remote.FormRemote.FormRemote_Res", typeof(FormRemote_Res).Assembly);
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
        
        internal static string FILEOPEN_FILTER_DATA {
            get {
                return ResourceManager.GetString("FILEOPEN_FILTER_DATA", resourceCulture);
            }
        }
        
        internal static string FILESAVE_FILTER_DATA {
            get {
                return ResourceManager.GetString("FILESAVE_FILTER_DATA", resourceCulture);
            }
        }
        
        internal static string Msg_CloseArbEdit {
            get {
                return ResourceManager.GetString("Msg_CloseArbEdit", resourceCulture);
            }
        }
        
        internal static string Msg_LoadFileError {
            get {
                return ResourceManager.GetString("Msg_LoadFileError", resourceCulture);
            }
        }
        
        internal static string Msg_ResetMemory {
            get {
                return ResourceManager.GetString("Msg_ResetMemory", resourceCulture);
            }
        }
        
        internal static string Msg_SaveFileError {
            get {
                return ResourceManager.GetString("Msg_SaveFileError", resourceCulture);
            }
        }
        
        internal static string MsgTitle_CloseArbEdit {
            get {
                return ResourceManager.GetString("MsgTitle_CloseArbEdit", resourceCulture);
            }
        }
        
        internal static string MsgTitle_LoadFileError {
            get {
                return ResourceManager.GetString("MsgTitle_LoadFileError", resourceCulture);
            }
        }
        
        internal static string MsgTitle_ResetMemory {
            get {
                return ResourceManager.GetString("MsgTitle_ResetMemory", resourceCulture);
            }
        }
        
        internal static string MsgTitle_SaveFileError {
            get {
                return ResourceManager.GetString("MsgTitle_SaveFileError", resourceCulture);
            }
        }
    }
}
