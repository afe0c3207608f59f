/*
 * Holds the application's per-user settings: a working directory, file and folder names, network
 * addresses and ports, and a timeout value. Each one is stored by name in the
 * ApplicationSettingsBase property table. All code reads and writes them through the single shared
 * instance returned by Default. Every property is user scoped, so a value set at run time replaces
 * the attribute default for that user once Save on the base class has stored it. Until then the
 * attribute default is used.
 */
namespace Genius.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.10.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        /// <summary>
        /// Created once, when the class is first used, and wrapped by
        /// ApplicationSettingsBase.Synchronized. Reads and writes from several threads therefore go
        /// through a synchronized wrapper rather than the raw instance.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        /// <summary>
        /// Every caller gets the same instance, so a value assigned through one caller is seen by
        /// all others in the same process, even before it is saved.
        /// </summary>
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        /// <summary>
        /// When no user value is stored, the default text in the attribute is converted to the
        /// property type on first read. The same pattern repeats for every property below.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://connect.vendor.example/")]
        public string url_connect {
            get {
                // The indexer key must match the property name exactly. A key that names no
                // declared setting makes the base class throw SettingsPropertyNotFoundException.
                // The cast assumes the stored object already has the property's type.
                return ((string)(this["url_connect"]));
            }
            set {
                // The setter changes only the in-memory table. Writing it to the user's settings
                // store needs a later Save call on the base class.
                this["url_connect"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("CRYPT_KEY_PLACEHOLDER")]
        public string key_crypt {
            get {
                return ((string)(this["key_crypt"]));
            }
            set {
                this["key_crypt"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("licence.xml")]
        public string key_xmlFile {
            get {
                return ((string)(this["key_xmlFile"]));
            }
            set {
                this["key_xmlFile"] = value;
            }
        }
        
        /// <summary>
        /// The default text "False" is parsed into the bool false, so this flag reads false until
        /// something sets and saves it.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool loc_allReady {
            get {
                return ((bool)(this["loc_allReady"]));
            }
            set {
                this["loc_allReady"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("script.lua")]
        public string lua_file {
            get {
                return ((string)(this["lua_file"]));
            }
            set {
                this["lua_file"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("roi.zip")]
        public string roi_file {
            get {
                return ((string)(this["roi_file"]));
            }
            set {
                this["roi_file"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("licence")]
        public string licence_folder {
            get {
                return ((string)(this["licence_folder"]));
            }
            set {
                this["licence_folder"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("test")]
        public string test {
            get {
                return ((string)(this["test"]));
            }
            set {
                this["test"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("127.0.0.1")]
        public string ip {
            get {
                return ((string)(this["ip"]));
            }
            set {
                this["ip"] = value;
            }
        }
        
        /// <summary>
        /// The default text "54000" is parsed into the int 54000. The getter casts straight to int,
        /// so the stored value must be a boxed int.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("54000")]
        public int port {
            get {
                return ((int)(this["port"]));
            }
            set {
                this["port"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string annotation_dir {
            get {
                return ((string)(this["annotation_dir"]));
            }
            set {
                this["annotation_dir"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string annotation_filename {
            get {
                return ((string)(this["annotation_filename"]));
            }
            set {
                this["annotation_filename"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("projects")]
        public string projects_folder {
            get {
                return ((string)(this["projects_folder"]));
            }
            set {
                this["projects_folder"] = value;
            }
        }
        
        /// <summary>
        /// The welcome page appends "\\projects" or "/projects/" to this value to list, create,
        /// delete and import project folders, so every project path there depends on it.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string working_dir {
            get {
                return ((string)(this["working_dir"]));
            }
            set {
                this["working_dir"] = value;
            }
        }
        
        /// <summary>
        /// This is a separate setting from ip with the same default text, so the two addresses can
        /// be changed independently.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("127.0.0.1")]
        public string annotation_stream_ip {
            get {
                return ((string)(this["annotation_stream_ip"]));
            }
            set {
                this["annotation_stream_ip"] = value;
            }
        }
        
        /// <summary>
        /// The default text "50000" is parsed into the int 50000. The property name doubles as the
        /// indexer key, so renaming the property also means renaming the string in both accessors.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("50000")]
        public int workfManag_Timeout_milisec {
            get {
                return ((int)(this["workfManag_Timeout_milisec"]));
            }
            set {
                this["workfManag_Timeout_milisec"] = value;
            }
        }
    }
}
