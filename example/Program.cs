// Example host and caller of the two libraries, in the part of Outlook and of the plug-in:
//   options                            a window hosting the options page, with an Apply button
//   send FROM TO SUBJECT BODY [FILE...] sends one message to the first configured solution
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Web;
using System.Windows.Forms;
using pelranor.Outlook.EmailPlugin.Lib;
using pelranor.Outlook.EmailPlugin.Lib.Resources;
using pelranor.Outlook.EmailPlugin.Services;

namespace pelranor.Outlook.EmailPlugin.Example
{
    internal static class Program
    {
        /// <summary>
        /// Windows Forms and the clipboard copy in ErrorDialog need a single-threaded apartment.
        /// Clipboard.SetText throws ThreadStateException on any other thread.
        /// </summary>
        [STAThread]
        private static int Main(string[] args)
        {
            // This call is outside the try, so an unreadable v3 file ends the program with an
            // exception instead of the error dialog.
            var configuration = PluginConfiguration.Load();
            if (args.Length == 1 && args[0] == "options")
            {
                var page = new PropertyPage(configuration) { Dock = DockStyle.Fill };
                var apply = new Button { Text = "Apply", Dock = DockStyle.Bottom };
                apply.Click += (sender, e) => page.Apply();
                var form = new Form { Text = "Options", ClientSize = new Size(420, 444) };
                // Docking runs from the last added control to the first. The button therefore
                // takes the bottom edge, and the page fills what is left.
                form.Controls.Add(page);
                form.Controls.Add(apply);
                Application.Run(form);
                return 0;
            }
            if (args.Length >= 5 && args[0] == "send")
            {
                try
                {
                    // First throws InvalidOperationException when no description has a URL. The
                    // catch below shows that in the dialog.
                    var solution = configuration.Descriptions.First(d => !string.IsNullOrEmpty(d.Url));
                    WebProxy proxy = null;
                    // With no server, CreateService is given null and leaves the service's own
                    // proxy setting alone.
                    if (!string.IsNullOrEmpty(configuration.Proxy.Server))
                    {
                        proxy = new WebProxy(configuration.Proxy.Server, configuration.Proxy.Port);
                        // Windows credentials take precedence over a stored user. With neither,
                        // the proxy is used without credentials.
                        if (configuration.Proxy.UseWindowsCredentials)
                            proxy.UseDefaultCredentials = true;
                        else if (!string.IsNullOrEmpty(configuration.Proxy.User))
                            proxy.Credentials = new NetworkCredential(configuration.Proxy.User, configuration.Proxy.Password);
                    }
                    var service = ServiceFactory.CreateService(configuration.ServiceVersion, solution.Url, proxy);
                    // Every argument after the body is a file. ToArray reads them all now, so a
                    // missing file fails before any request is sent.
                    var attachments = args.Skip(5).Select(file => new AttachmentData
                        {
                            data = File.ReadAllBytes(file),
                            filename = Path.GetFileName(file),
                            mimetype = MimeMapping.GetMimeMapping(file)
                        }).ToArray();
                    // The "s" format gives local time as yyyy-MM-ddTHH:mm:ss with no zone offset.
                    Console.WriteLine(service.ImportMessage(solution.Name, solution.Key, args[1], args[2], args[3], args[4],
                                                            "incoming", DateTime.Now.ToString("s"), attachments));
                    return 0;
                }
                catch (Exception ex)
                {
                    // args[3] is the subject, which fills the first placeholder of the message.
                    ErrorDialog.Show(string.Format(Strings.transferExceptionMessage, args[3], ex.Message),
                                     Strings.errorDialogCaption, ex.ToString());
                    return 1;
                }
            }
            Console.Error.WriteLine("usage: options | send FROM TO SUBJECT BODY [FILE...]");
            return 2;
        }
    }
}
