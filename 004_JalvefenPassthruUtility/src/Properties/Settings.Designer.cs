namespace Jalvefen.Passthru.Utility.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "14.0.0.0")]
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("White")]
        public global::System.Drawing.Color FormBackColor {
            get {
                return ((global::System.Drawing.Color)(this["FormBackColor"]));
            }
            set {
                this["FormBackColor"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0, 120, 215")]
        public global::System.Drawing.Color ButtonBackColor {
            get {
                return ((global::System.Drawing.Color)(this["ButtonBackColor"]));
            }
            set {
                this["ButtonBackColor"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("118, 118, 118")]
        public global::System.Drawing.Color ButtonBackColorDisabled {
            get {
                return ((global::System.Drawing.Color)(this["ButtonBackColorDisabled"]));
            }
            set {
                this["ButtonBackColorDisabled"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("White")]
        public global::System.Drawing.Color ButtonForeColor {
            get {
                return ((global::System.Drawing.Color)(this["ButtonForeColor"]));
            }
            set {
                this["ButtonForeColor"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("148, 148, 148")]
        public global::System.Drawing.Color ButtonForeColorDisabled {
            get {
                return ((global::System.Drawing.Color)(this["ButtonForeColorDisabled"]));
            }
            set {
                this["ButtonForeColorDisabled"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0, 204, 106")]
        public global::System.Drawing.Color ButtonBackColorOk {
            get {
                return ((global::System.Drawing.Color)(this["ButtonBackColorOk"]));
            }
            set {
                this["ButtonBackColorOk"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("232, 17, 35")]
        public global::System.Drawing.Color ButtonBackColorCancel {
            get {
                return ((global::System.Drawing.Color)(this["ButtonBackColorCancel"]));
            }
            set {
                this["ButtonBackColorCancel"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("233, 233, 233")]
        public global::System.Drawing.Color AlternateRowColor {
            get {
                return ((global::System.Drawing.Color)(this["AlternateRowColor"]));
            }
            set {
                this["AlternateRowColor"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("233, 233, 233")]
        public global::System.Drawing.Color Setting {
            get {
                return ((global::System.Drawing.Color)(this["Setting"]));
            }
            set {
                this["Setting"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("51, 153, 255")]
        public global::System.Drawing.Color LinkLabelActiveLinkColor {
            get {
                return ((global::System.Drawing.Color)(this["LinkLabelActiveLinkColor"]));
            }
            set {
                this["LinkLabelActiveLinkColor"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0, 102, 204")]
        public global::System.Drawing.Color LinkLabelLinkColor {
            get {
                return ((global::System.Drawing.Color)(this["LinkLabelLinkColor"]));
            }
            set {
                this["LinkLabelLinkColor"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("148, 148, 148")]
        public global::System.Drawing.Color LinkLabelDisableLinkColor {
            get {
                return ((global::System.Drawing.Color)(this["LinkLabelDisableLinkColor"]));
            }
            set {
                this["LinkLabelDisableLinkColor"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Purple")]
        public global::System.Drawing.Color LinkLabelVisitedLinkColor {
            get {
                return ((global::System.Drawing.Color)(this["LinkLabelVisitedLinkColor"]));
            }
            set {
                this["LinkLabelVisitedLinkColor"] = value;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("https://updates.example/Webservice/WSUpdateInstruments.asmx")]
        public string Jalvefen_Passthru_Utility_WSUpdateInstruments_WSUpdateInstruments {
            get {
                return ((string)(this["Jalvefen_Passthru_Utility_WSUpdateInstruments_WSUpdateInstruments"]));
            }
        }
    }
}
