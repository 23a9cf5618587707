namespace EIB.Properties {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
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
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("EIB.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string ERR_01 {
            get {
                return ResourceManager.GetString("ERR_01", resourceCulture);
            }
        }
        
        internal static string ERR_02 {
            get {
                return ResourceManager.GetString("ERR_02", resourceCulture);
            }
        }
        
        internal static string ERR_03 {
            get {
                return ResourceManager.GetString("ERR_03", resourceCulture);
            }
        }
        
        internal static string ERR_04 {
            get {
                return ResourceManager.GetString("ERR_04", resourceCulture);
            }
        }
        
        internal static string ERR_05 {
            get {
                return ResourceManager.GetString("ERR_05", resourceCulture);
            }
        }
        
        internal static string ERR_06 {
            get {
                return ResourceManager.GetString("ERR_06", resourceCulture);
            }
        }
        
        internal static string ERR_07 {
            get {
                return ResourceManager.GetString("ERR_07", resourceCulture);
            }
        }
        
        internal static string ERR_08 {
            get {
                return ResourceManager.GetString("ERR_08", resourceCulture);
            }
        }
        
        internal static string ERR_09 {
            get {
                return ResourceManager.GetString("ERR_09", resourceCulture);
            }
        }
        
        internal static string ERR_10 {
            get {
                return ResourceManager.GetString("ERR_10", resourceCulture);
            }
        }
        
        internal static string ERR_CONNECT {
            get {
                return ResourceManager.GetString("ERR_CONNECT", resourceCulture);
            }
        }
        
        internal static string FS_01 {
            get {
                return ResourceManager.GetString("FS_01", resourceCulture);
            }
        }
        
        internal static string FS_02 {
            get {
                return ResourceManager.GetString("FS_02", resourceCulture);
            }
        }
        
        internal static string FS_03 {
            get {
                return ResourceManager.GetString("FS_03", resourceCulture);
            }
        }
        
        internal static string FS_04 {
            get {
                return ResourceManager.GetString("FS_04", resourceCulture);
            }
        }
        
        internal static string FS_05 {
            get {
                return ResourceManager.GetString("FS_05", resourceCulture);
            }
        }
        
        internal static string FS_06 {
            get {
                return ResourceManager.GetString("FS_06", resourceCulture);
            }
        }
        
        internal static string FS_07 {
            get {
                return ResourceManager.GetString("FS_07", resourceCulture);
            }
        }
        
        internal static string FS_08 {
            get {
                return ResourceManager.GetString("FS_08", resourceCulture);
            }
        }
        
        internal static string PR_01 {
            get {
                return ResourceManager.GetString("PR_01", resourceCulture);
            }
        }
        
        internal static string PR_02 {
            get {
                return ResourceManager.GetString("PR_02", resourceCulture);
            }
        }
        
        internal static string PR_03 {
            get {
                return ResourceManager.GetString("PR_03", resourceCulture);
            }
        }
        
        internal static string PR_05 {
            get {
                return ResourceManager.GetString("PR_05", resourceCulture);
            }
        }
        
        internal static string PR_CANCEL {
            get {
                return ResourceManager.GetString("PR_CANCEL", resourceCulture);
            }
        }
        
        internal static string PR_READY {
            get {
                return ResourceManager.GetString("PR_READY", resourceCulture);
            }
        }
        
        internal static string PR_WINCHIM {
            get {
                return ResourceManager.GetString("PR_WINCHIM", resourceCulture);
            }
        }
        
        internal static string PR_WINCHIMMAIL {
            get {
                return ResourceManager.GetString("PR_WINCHIMMAIL", resourceCulture);
            }
        }
        
        internal static string RE_01 {
            get {
                return ResourceManager.GetString("RE_01", resourceCulture);
            }
        }
        
        internal static string RE_02 {
            get {
                return ResourceManager.GetString("RE_02", resourceCulture);
            }
        }
        
        internal static string RE_03 {
            get {
                return ResourceManager.GetString("RE_03", resourceCulture);
            }
        }
    }
}
