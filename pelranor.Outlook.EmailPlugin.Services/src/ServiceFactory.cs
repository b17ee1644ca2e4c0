/*
 * Builds a configured email-import client. The private overload picks the implementation by
 * version. The public one then sets the user agent, SOAP 1.1, the timeout and an optional proxy,
 * and finally derives the endpoint URL from the given base.
 */
namespace pelranor.Outlook.EmailPlugin.Services
{
    using System;
    using pelranor.Outlook.EmailPlugin.Services.EmailImport.v2;

    public static class ServiceFactory
    {
        public static IEmailImportService CreateService(ServiceVersion version, string serviceUri, System.Net.WebProxy proxy) {
            IEmailImportService emailService = CreateService(version);
            emailService.UserAgent = "user-agent:Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.1; .NET CLR 1.1.4322)";
            emailService.SoapVersion = System.Web.Services.Protocols.SoapProtocolVersion.Soap11;
            // In milliseconds, so about 16.7 minutes.
            emailService.Timeout = 1000000;

            if(proxy != null)
                emailService.Proxy = proxy;

            UriBuilder serviceUriBuilder = new UriBuilder(serviceUri);

            switch (version)
            {
                case ServiceVersion.Version2:
                    // Appends to the existing path, so a base path of /app/ becomes
                    // /app/soap/EmailImport, while /app becomes /appsoap/EmailImport.
                    serviceUriBuilder.Path += "soap/EmailImport";
                    break;
            }

            emailService.Url = serviceUriBuilder.ToString();
            return emailService;
        }

        private static IEmailImportService CreateService(ServiceVersion version)
        {
            switch (version)
            {
                case ServiceVersion.Version2:
                    return new PelranorSOAPEmailImportV2HandlerService();

                default:
                    // Reached for Ver3, since V2 equals Version2.
                    throw new InvalidOperationException();
            }
        }
    }
}
