/*
 * Declares the supported service versions, the contract each SOAP email-import client fulfils for
 * the factory, and the per-attachment record sent with a message.
 */
namespace pelranor.Outlook.EmailPlugin.Services
{
    /// <summary>
    /// Supported service versions
    /// </summary>
    public enum ServiceVersion { Version2, V2 = Version2, Ver3 }

    public interface IEmailImportService
    {
        string Url { get; set; }

        System.Net.IWebProxy Proxy { get; set; }

        System.Web.Services.Protocols.SoapProtocolVersion SoapVersion { get; set; }
        
        int Timeout { get; set; } 

        string UserAgent { get; set; }

        /// <summary>
        /// The version 2 client pads attachments to 20 slots, with null becoming empty slots, and
        /// sends only the first 20.
        /// </summary>
        string ImportMessage(
                    string customer, 
                    string fixedkey, 
                    string from, 
                    string to, 
                    string subject, 
                    string body, 
                    string messageDirection, 
                    string messageDate,
                    AttachmentData[] attachments);
    }

    /// <summary>
    /// Attachment data
    /// </summary>
    public struct AttachmentData
    {
        /// <summary>
        /// Sent as base64 in the SOAP request.
        /// </summary>
        public byte[] data;

        public string filename;

        public string mimetype;
    }
}
