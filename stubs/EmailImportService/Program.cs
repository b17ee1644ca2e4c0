// Stand-in for the e-mail import service (the SOAP server at a solution's URL, which can't be had
// here): a small working replacement that answers the call import_message at /soap/EmailImport.
// Arguments: PORT KEY FOLDER. A call whose fixedkey is not KEY gets a SOAP fault; any other is
// stored in a new numbered folder under FOLDER, and that number is the answer.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Xml.Linq;

namespace EmailImportService
{
    internal static class Program
    {
        private static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        private static readonly XNamespace Xsi = "http://www.w3.org/2001/XMLSchema-instance";
        private static readonly XNamespace Service = "https://hr.example/SOAP/EmailImportV2";

        private static void Main(string[] args)
        {
            var prefix = "http://localhost:" + args[0] + "/";
            var key = args[1];
            var folder = args[2];
            var listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            Console.WriteLine("Listening on " + prefix + "soap/EmailImport");
            while (true)
            {
                var context = listener.GetContext();
                XElement answer;
                try
                {
                    if (context.Request.HttpMethod != "POST" || context.Request.Url.AbsolutePath != "/soap/EmailImport")
                    {
                        context.Response.StatusCode = 404;
                        context.Response.Close();
                        continue;
                    }
                    var call = XDocument.Load(context.Request.InputStream).Root.Element(Soap + "Body").Elements().First();
                    answer = (string) call.Element("fixedkey") == key
                                 ? new XElement(Service + "import_messageResponse",
                                                new XElement("import_messageReturn", new XAttribute(Xsi + "type", "xsd:string"), Store(call, folder)))
                                 : Fault("soap:Client", "The key is not valid.");
                }
                catch (Exception ex)
                {
                    answer = Fault("soap:Server", ex.Message);
                }
                if (answer.Name.LocalName == "Fault")
                    context.Response.StatusCode = 500;
                context.Response.ContentType = "text/xml; charset=utf-8";
                new XDocument(new XElement(Soap + "Envelope",
                                           new XAttribute(XNamespace.Xmlns + "soap", Soap),
                                           new XAttribute(XNamespace.Xmlns + "xsi", Xsi),
                                           new XAttribute(XNamespace.Xmlns + "xsd", "http://www.w3.org/2001/XMLSchema"),
                                           new XElement(Soap + "Body", answer))).Save(context.Response.OutputStream);
                context.Response.Close();
            }
        }

        private static XElement Fault(string code, string text)
        {
            return new XElement(Soap + "Fault", new XElement("faultcode", code), new XElement("faultstring", text), new XElement("detail"));
        }

        /// <summary>
        /// Writes the message's fields, one file each, and its non-empty attachments under their file
        /// names into the next numbered folder, and returns that number.
        /// </summary>
        private static string Store(XElement call, string folder)
        {
            Directory.CreateDirectory(folder);
            var number = Directory.GetDirectories(folder).Select(Path.GetFileName)
                                  .Select(n => { int i; return int.TryParse(n, out i) ? i : 0; })
                                  .DefaultIfEmpty(0).Max() + 1;
            var dir = Directory.CreateDirectory(Path.Combine(folder, number.ToString())).FullName;
            foreach (var field in new[] { "customer", "from", "to", "subject", "body", "messageDirection", "messageDate" })
                File.WriteAllText(Path.Combine(dir, field), (string) call.Element(field) ?? string.Empty);
            for (var n = 1; n <= 20; n++)
            {
                var data = (string) call.Element("attach" + n + "File");
                if (string.IsNullOrEmpty(data))
                    continue;
                Directory.CreateDirectory(Path.Combine(dir, "attachments"));
                var name = Path.GetFileName((string) call.Element("attach" + n + "FileName") ?? "attachment" + n);
                File.WriteAllBytes(Path.Combine(dir, "attachments", name), Convert.FromBase64String(data));
            }
            return number.ToString();
        }
    }
}
