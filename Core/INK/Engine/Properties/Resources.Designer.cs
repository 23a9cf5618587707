namespace INK.Engine.Properties {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "18.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("INK.Engine.Properties.Resources", typeof(Resources).Assembly);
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
        
        internal static string ERR_CREATE_CLAIM {
            get {
                return ResourceManager.GetString("ERR_CREATE_CLAIM", resourceCulture);
            }
        }
        
        internal static string ERR_CREATE_DEBTOR {
            get {
                return ResourceManager.GetString("ERR_CREATE_DEBTOR", resourceCulture);
            }
        }
        
        internal static string ERR_CREATECUSTOMER {
            get {
                return ResourceManager.GetString("ERR_CREATECUSTOMER", resourceCulture);
            }
        }
        
        internal static string ERR_DRYRUN {
            get {
                return ResourceManager.GetString("ERR_DRYRUN", resourceCulture);
            }
        }
        
        internal static string ERR_NOCONSENT {
            get {
                return ResourceManager.GetString("ERR_NOCONSENT", resourceCulture);
            }
        }
        
        internal static string ERR_STORE_ICO_DATA {
            get {
                return ResourceManager.GetString("ERR_STORE_ICO_DATA", resourceCulture);
            }
        }
        
        internal static string ERR_UPLOAD_CLAIM {
            get {
                return ResourceManager.GetString("ERR_UPLOAD_CLAIM", resourceCulture);
            }
        }
        
        internal static string ERR_LOCKED {
            get {
                return ResourceManager.GetString("ERR_LOCKED", resourceCulture);
            }
        }
        
        internal static string OK_01 {
            get {
                return ResourceManager.GetString("OK_01", resourceCulture);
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
        
        internal static string PR_BELDADEX {
            get {
                return ResourceManager.GetString("PR_BELDADEX", resourceCulture);
            }
        }
        
        internal static string PR_BELDADEXMAIL {
            get {
                return ResourceManager.GetString("PR_BELDADEXMAIL", resourceCulture);
            }
        }
    }
}
