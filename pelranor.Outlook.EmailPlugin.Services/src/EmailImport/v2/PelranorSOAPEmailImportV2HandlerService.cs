namespace pelranor.Outlook.EmailPlugin.Services.EmailImport.v2 {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="PelranorSOAPEmailImportV2SoapBinding", Namespace="https://hr.example/SOAP/EmailImportV2")]
    public class PelranorSOAPEmailImportV2HandlerService : System.Web.Services.Protocols.SoapHttpClientProtocol, IEmailImportService {
        
        private System.Threading.SendOrPostCallback import_messageOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        public string ImportMessage(
                    string customer, 
                    string fixedkey, 
                    string from, 
                    string to, 
                    string subject, 
                    string body, 
                    string messageDirection, 
                    string messageDate,
                    AttachmentData[] attachments) {

            if (attachments == null)
                attachments = new AttachmentData[20];

            if (attachments.Length < 20)
                Array.Resize<AttachmentData>(ref attachments, 20);

            return this.import_message(
                        customer, 
                        fixedkey, 
                        from, 
                        to, 
                        subject, 
                        body, 
                        messageDirection, 
                        messageDate, 
                        attachments[0].data, 
                        attachments[0].filename, 
                        attachments[0].mimetype, 
                        attachments[1].data, 
                        attachments[1].filename, 
                        attachments[1].mimetype, 
                        attachments[2].data, 
                        attachments[2].filename, 
                        attachments[2].mimetype, 
                        attachments[3].data, 
                        attachments[3].filename, 
                        attachments[3].mimetype, 
                        attachments[4].data, 
                        attachments[4].filename, 
                        attachments[4].mimetype, 
                        attachments[5].data, 
                        attachments[5].filename, 
                        attachments[5].mimetype, 
                        attachments[6].data, 
                        attachments[6].filename, 
                        attachments[6].mimetype, 
                        attachments[7].data, 
                        attachments[7].filename, 
                        attachments[7].mimetype, 
                        attachments[8].data, 
                        attachments[8].filename, 
                        attachments[8].mimetype, 
                        attachments[9].data, 
                        attachments[9].filename, 
                        attachments[9].mimetype, 
                        attachments[10].data, 
                        attachments[10].filename, 
                        attachments[10].mimetype, 
                        attachments[11].data, 
                        attachments[11].filename, 
                        attachments[11].mimetype, 
                        attachments[12].data, 
                        attachments[12].filename, 
                        attachments[12].mimetype, 
                        attachments[13].data, 
                        attachments[13].filename, 
                        attachments[13].mimetype, 
                        attachments[14].data, 
                        attachments[14].filename, 
                        attachments[14].mimetype, 
                        attachments[15].data, 
                        attachments[15].filename, 
                        attachments[15].mimetype, 
                        attachments[16].data, 
                        attachments[16].filename, 
                        attachments[16].mimetype, 
                        attachments[17].data, 
                        attachments[17].filename, 
                        attachments[17].mimetype, 
                        attachments[18].data, 
                        attachments[18].filename, 
                        attachments[18].mimetype, 
                        attachments[19].data, 
                        attachments[19].filename, 
                        attachments[19].mimetype);
        }

        /// <remarks/>
        public PelranorSOAPEmailImportV2HandlerService() {
            this.Url = global::pelranor.Outlook.EmailPlugin.Services.Properties.Settings.Default.pelranor_Outlook_EmailPlugin_Services_EmailImport_v2_PelranorSOAPEmailImportV2HandlerService;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <remarks/>
        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        /// <remarks/>
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <remarks/>
        public event import_messageCompletedEventHandler import_messageCompleted;

        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("https://hr.example/SOAP/EmailImportV2#import_message", RequestNamespace="https://hr.example/SOAP/EmailImportV2", ResponseNamespace="https://hr.example/SOAP/EmailImportV2")]
        [return: System.Xml.Serialization.SoapElementAttribute("import_messageReturn")]
        public string import_message(string customer, string fixedkey, string from, string to, string subject, string body, string messageDirection, string messageDate, [System.Xml.Serialization.SoapElementAttribute(DataType="base64Binary")] byte[] attach1File, string attach1FileName, string attach1Mime, [System.Xml.Serialization.SoapElementAttribute(DataType="base64Binary")] byte[] attach2File, string attach2FileName, string attach2Mime, [System.Xml.Serialization.SoapElementAttribute(DataType="base64Binary")] byte[] attach3File, string attach3FileName, string attach3Mime, [System.Xml.Serialization.SoapElementAttribute(DataType="base64Binary")] byte[] attach4File, string attach4FileName, string attach4Mime, [System.Xml.Serialization.SoapElementAttribute(DataType="base64Binary")] byte[] attach5File, string attach5FileName, string attach5Mime, [System.Xml.Serialization.SoapElementAttribute(DataType="base64Binary")] byte[] attach6File, string attach6FileName, string attach6Mime, [System.Xml.Serialization.SoapElementAttribute(DataType="base64Binary")] byte[] attach7File, string attach7FileName, string attach7Mime, [System.Xml.Serialization.SoapElementAttribute(DataType="base64Binary")] byte[] attach8File, string attach8FileName, string attach8Mime, [System.Xml.Serialization.SoapElementAttribute(DataType="base64Binary")] byte[] attach9File, string attach9FileName, string attach9Mime, [System.Xml.Serialization.SoapElementAttribute(DataType="base64Binary")] byte[] attach10File, string attach10FileName, string attach10Mime, [System.Xml.Serialization.SoapElementAttribute(DataType="base64Binary")] byte[] attach11File, string attach11FileName, string attach11Mime, [System.Xml.Serialization.SoapElementAttribute(DataType="base64Binary")] byte[] attach12File, string attach12FileName, string attach12Mime, [System.Xml.Serialization.SoapElementAttribute(DataType="base64Binary")] byte[] attach13File, string attach13FileName, string attach13Mime, [System.Xml.Serialization.SoapElementAttribute(DataType="base64Binary")] byte[] attach14File, string attach14FileName, string attach14Mime, [System.Xml.Serialization.SoapElementAttribute(DataType="base64Binary")] byte[] attach15File, string attach15FileName, string attach15Mime, [System.Xml.Serialization.SoapElementAttribute(DataType="base64Binary")] byte[] attach16File, string attach16FileName, string attach16Mime, [System.Xml.Serialization.SoapElementAttribute(DataType="base64Binary")] byte[] attach17File, string attach17FileName, string attach17Mime, [System.Xml.Serialization.SoapElementAttribute(DataType="base64Binary")] byte[] attach18File, string attach18FileName, string attach18Mime, [System.Xml.Serialization.SoapElementAttribute(DataType="base64Binary")] byte[] attach19File, string attach19FileName, string attach19Mime, [System.Xml.Serialization.SoapElementAttribute(DataType="base64Binary")] byte[] attach20File, string attach20FileName, string attach20Mime) {
            object[] results = this.Invoke("import_message", new object[] {
                        customer,
                        fixedkey,
                        from,
                        to,
                        subject,
                        body,
                        messageDirection,
                        messageDate,
                        attach1File,
                        attach1FileName,
                        attach1Mime,
                        attach2File,
                        attach2FileName,
                        attach2Mime,
                        attach3File,
                        attach3FileName,
                        attach3Mime,
                        attach4File,
                        attach4FileName,
                        attach4Mime,
                        attach5File,
                        attach5FileName,
                        attach5Mime,
                        attach6File,
                        attach6FileName,
                        attach6Mime,
                        attach7File,
                        attach7FileName,
                        attach7Mime,
                        attach8File,
                        attach8FileName,
                        attach8Mime,
                        attach9File,
                        attach9FileName,
                        attach9Mime,
                        attach10File,
                        attach10FileName,
                        attach10Mime,
                        attach11File,
                        attach11FileName,
                        attach11Mime,
                        attach12File,
                        attach12FileName,
                        attach12Mime,
                        attach13File,
                        attach13FileName,
                        attach13Mime,
                        attach14File,
                        attach14FileName,
                        attach14Mime,
                        attach15File,
                        attach15FileName,
                        attach15Mime,
                        attach16File,
                        attach16FileName,
                        attach16Mime,
                        attach17File,
                        attach17FileName,
                        attach17Mime,
                        attach18File,
                        attach18FileName,
                        attach18Mime,
                        attach19File,
                        attach19FileName,
                        attach19Mime,
                        attach20File,
                        attach20FileName,
                        attach20Mime});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void import_messageAsync(string customer, string fixedkey, string from, string to, string subject, string body, string messageDirection, string messageDate, byte[] attach1File, string attach1FileName, string attach1Mime, byte[] attach2File, string attach2FileName, string attach2Mime, byte[] attach3File, string attach3FileName, string attach3Mime, byte[] attach4File, string attach4FileName, string attach4Mime, byte[] attach5File, string attach5FileName, string attach5Mime, byte[] attach6File, string attach6FileName, string attach6Mime, byte[] attach7File, string attach7FileName, string attach7Mime, byte[] attach8File, string attach8FileName, string attach8Mime, byte[] attach9File, string attach9FileName, string attach9Mime, byte[] attach10File, string attach10FileName, string attach10Mime, byte[] attach11File, string attach11FileName, string attach11Mime, byte[] attach12File, string attach12FileName, string attach12Mime, byte[] attach13File, string attach13FileName, string attach13Mime, byte[] attach14File, string attach14FileName, string attach14Mime, byte[] attach15File, string attach15FileName, string attach15Mime, byte[] attach16File, string attach16FileName, string attach16Mime, byte[] attach17File, string attach17FileName, string attach17Mime, byte[] attach18File, string attach18FileName, string attach18Mime, byte[] attach19File, string attach19FileName, string attach19Mime, byte[] attach20File, string attach20FileName, string attach20Mime) {
            this.import_messageAsync(customer, fixedkey, from, to, subject, body, messageDirection, messageDate, attach1File, attach1FileName, attach1Mime, attach2File, attach2FileName, attach2Mime, attach3File, attach3FileName, attach3Mime, attach4File, attach4FileName, attach4Mime, attach5File, attach5FileName, attach5Mime, attach6File, attach6FileName, attach6Mime, attach7File, attach7FileName, attach7Mime, attach8File, attach8FileName, attach8Mime, attach9File, attach9FileName, attach9Mime, attach10File, attach10FileName, attach10Mime, attach11File, attach11FileName, attach11Mime, attach12File, attach12FileName, attach12Mime, attach13File, attach13FileName, attach13Mime, attach14File, attach14FileName, attach14Mime, attach15File, attach15FileName, attach15Mime, attach16File, attach16FileName, attach16Mime, attach17File, attach17FileName, attach17Mime, attach18File, attach18FileName, attach18Mime, attach19File, attach19FileName, attach19Mime, attach20File, attach20FileName, attach20Mime, null);
        }
        
        /// <remarks/>
        public void import_messageAsync(string customer, string fixedkey, string from, string to, string subject, string body, string messageDirection, string messageDate, byte[] attach1File, string attach1FileName, string attach1Mime, byte[] attach2File, string attach2FileName, string attach2Mime, byte[] attach3File, string attach3FileName, string attach3Mime, byte[] attach4File, string attach4FileName, string attach4Mime, byte[] attach5File, string attach5FileName, string attach5Mime, byte[] attach6File, string attach6FileName, string attach6Mime, byte[] attach7File, string attach7FileName, string attach7Mime, byte[] attach8File, string attach8FileName, string attach8Mime, byte[] attach9File, string attach9FileName, string attach9Mime, byte[] attach10File, string attach10FileName, string attach10Mime, byte[] attach11File, string attach11FileName, string attach11Mime, byte[] attach12File, string attach12FileName, string attach12Mime, byte[] attach13File, string attach13FileName, string attach13Mime, byte[] attach14File, string attach14FileName, string attach14Mime, byte[] attach15File, string attach15FileName, string attach15Mime, byte[] attach16File, string attach16FileName, string attach16Mime, byte[] attach17File, string attach17FileName, string attach17Mime, byte[] attach18File, string attach18FileName, string attach18Mime, byte[] attach19File, string attach19FileName, string attach19Mime, byte[] attach20File, string attach20FileName, string attach20Mime, object userState) {
            if ((this.import_messageOperationCompleted == null)) {
                this.import_messageOperationCompleted = new System.Threading.SendOrPostCallback(this.Onimport_messageOperationCompleted);
            }
            this.InvokeAsync("import_message", new object[] {
                        customer,
                        fixedkey,
                        from,
                        to,
                        subject,
                        body,
                        messageDirection,
                        messageDate,
                        attach1File,
                        attach1FileName,
                        attach1Mime,
                        attach2File,
                        attach2FileName,
                        attach2Mime,
                        attach3File,
                        attach3FileName,
                        attach3Mime,
                        attach4File,
                        attach4FileName,
                        attach4Mime,
                        attach5File,
                        attach5FileName,
                        attach5Mime,
                        attach6File,
                        attach6FileName,
                        attach6Mime,
                        attach7File,
                        attach7FileName,
                        attach7Mime,
                        attach8File,
                        attach8FileName,
                        attach8Mime,
                        attach9File,
                        attach9FileName,
                        attach9Mime,
                        attach10File,
                        attach10FileName,
                        attach10Mime,
                        attach11File,
                        attach11FileName,
                        attach11Mime,
                        attach12File,
                        attach12FileName,
                        attach12Mime,
                        attach13File,
                        attach13FileName,
                        attach13Mime,
                        attach14File,
                        attach14FileName,
                        attach14Mime,
                        attach15File,
                        attach15FileName,
                        attach15Mime,
                        attach16File,
                        attach16FileName,
                        attach16Mime,
                        attach17File,
                        attach17FileName,
                        attach17Mime,
                        attach18File,
                        attach18FileName,
                        attach18Mime,
                        attach19File,
                        attach19FileName,
                        attach19Mime,
                        attach20File,
                        attach20FileName,
                        attach20Mime}, this.import_messageOperationCompleted, userState);
        }
        
        private void Onimport_messageOperationCompleted(object arg) {
            if ((this.import_messageCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.import_messageCompleted(this, new import_messageCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
        
        System.Net.IWebProxy IEmailImportService.Proxy {
            get {
                return this.Proxy;
            }
            set {
                this.Proxy = value;
            }
        }
        
        System.Web.Services.Protocols.SoapProtocolVersion IEmailImportService.SoapVersion {
            get {
                return this.SoapVersion;
            }
            set {
                this.SoapVersion = value;
            }
        }
        
        int IEmailImportService.Timeout {
            get {
                return this.Timeout;
            }
            set {
                this.Timeout = value;
            }
        }
        
        string IEmailImportService.UserAgent {
            get {
                return this.UserAgent;
            }
            set {
                this.UserAgent = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.17929")]
    public delegate void import_messageCompletedEventHandler(object sender, import_messageCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class import_messageCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal import_messageCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
}
