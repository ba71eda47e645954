namespace LunarReport.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        /// <summary>The user's email address: the sender of a report, and its BCC.</summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string FTP_AnonymousPassword {
            get {
                return ((string)(this["FTP_AnonymousPassword"]));
            }
            set {
                this["FTP_AnonymousPassword"] = value;
            }
        }
        
        /// <summary>The SMTP server that sends a report.</summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string EMailServerName {
            get {
                return ((string)(this["EMailServerName"]));
            }
            set {
                this["EMailServerName"] = value;
            }
        }
        
        /// <summary>The server holding EmailAddresses.txt, the current reporting addresses.</summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost:8000/")]
        public string EmailAddressServer {
            get {
                return ((string)(this["EmailAddressServer"]));
            }
            set {
                this["EmailAddressServer"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ILOC_Place {
            get {
                return ((string)(this["ILOC_Place"]));
            }
            set {
                this["ILOC_Place"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ILOC_Address {
            get {
                return ((string)(this["ILOC_Address"]));
            }
            set {
                this["ILOC_Address"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ILOC_Email {
            get {
                return ((string)(this["ILOC_Email"]));
            }
            set {
                this["ILOC_Email"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ILOC_Representative {
            get {
                return ((string)(this["ILOC_Representative"]));
            }
            set {
                this["ILOC_Representative"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ILOC_ReportedTo {
            get {
                return ((string)(this["ILOC_ReportedTo"]));
            }
            set {
                this["ILOC_ReportedTo"] = value;
            }
        }
    }
}
