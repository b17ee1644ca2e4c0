using System.Linq;
using System.Xml.Serialization;

namespace pelranor.Outlook.EmailPlugin.Lib.Legacy.Version2
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/UserSettings.xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/UserSettings.xsd", IsNullable=false)]
    public class UserSettings {
    
        private object[] itemsField;
        
        [System.Xml.Serialization.XmlElementAttribute("UserSetting", typeof(UserSettingsUserSetting))]
        [System.Xml.Serialization.XmlElementAttribute("ConfigurationSettings", typeof(UserSettingsConfigurationSettings))]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }

        public System.Collections.Generic.IEnumerable<UserSettingsUserSetting> UserSetting
        {
            get
            {
                return Items.Where(p => p.GetType() == typeof (UserSettingsUserSetting)).Cast<UserSettingsUserSetting>();
            }
        }

        public System.Collections.Generic.IEnumerable<UserSettingsConfigurationSettings> ConfigurationSettings
        {
            get
            {
                return Items.Where(p => p.GetType() == typeof(UserSettingsConfigurationSettings)).Cast<UserSettingsConfigurationSettings>();
            }
        }

        public string this[string key]
        {
            get
            {
                string result = null;
                var setting = ConfigurationSettings.FirstOrDefault(p => p.Key == key);
                if (setting != null)
                {
                    result = setting.Value;
                }
                return result;
            }
            set
            {
                var setting = ConfigurationSettings.FirstOrDefault(p => p.Key == key);
                if (setting != null)
                {
                    setting.Value = value;
                    return;
                }

                var newItem = new UserSettingsConfigurationSettings() { Key = key, Value = value };
                Items = Items.Concat(new[] { newItem }).ToArray();
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/UserSettings.xsd")]
    public class UserSettingsConfigurationSettings {
        
        private string keyField;
        
        private string valueField;
        
        public string Key {
            get {
                return this.keyField;
            }
            set {
                this.keyField = value;
            }
        }
        
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/UserSettings.xsd")]
    public class UserSettingsUserSetting {
        
        private string keyField;
        
        private string nameField;
        
        private string uRLField;
        
        public string Key {
            get {
                return this.keyField;
            }
            set {
                this.keyField = value;
            }
        }
        
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        public string URL {
            get {
                return this.uRLField;
            }
            set {
                this.uRLField = value;
            }
        }
    }
}
