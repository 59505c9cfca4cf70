namespace SelreDor.Properties {
    using System;
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal Resources() {
        }
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("SelreDor.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static System.Drawing.Bitmap icono_xml3232 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("icono_xml3232", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Koniec1 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Koniec1", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap update_icon2 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("update_icon2", resourceCulture)));
            }
        }
        
        internal static System.Drawing.Bitmap Wczytaj {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Wczytaj", resourceCulture)));
            }
        }
    }
}
