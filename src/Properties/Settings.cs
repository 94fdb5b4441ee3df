/*
 * Exposes application-scoped settings through one shared instance; its only setting is a web
 * service address, read from configuration and falling back to the default in its attribute when
 * configuration holds none.
 */
namespace uTubeGrabber.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "8.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        /// <summary>
        /// Synchronized wraps the instance so that settings access from several threads is
        /// serialized, and Default hands out this one wrapper, so every caller shares it.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        /// <summary>
        /// Application scope makes the value read-only at run time, hence only a getter; the
        /// WebServiceUrl marker tags the value as the address of a web service.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://www.vendor.example/TubeActivator.asmx")]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        public string uTube_Grab_Manager_TubeActivator_TubeActivator {
            get {
                return ((string)(this["uTube_Grab_Manager_TubeActivator_TubeActivator"]));
            }
        }
    }
}
