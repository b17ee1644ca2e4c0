/*
 * Runs the SOAP client made by ServiceFactory against the EmailImportService program, started as
 * its own process under mono, and checks what that program writes to disk. Through IClassFixture,
 * one ImportServiceFixture is made for the whole class, so all its tests share one server and one
 * storage folder, and each stored call gets its own numbered subfolder. After the last test, the
 * fixture kills the process and deletes the folder. The tests cover a blocking import with
 * attachments, the asynchronous import event, a wrong key arriving as SoapException, the client's
 * settings, and a version that has no client.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Web.Services.Protocols;
using pelranor.Outlook.EmailPlugin.Services;
using pelranor.Outlook.EmailPlugin.Services.EmailImport.v2;
using Xunit;

namespace pelranor.Outlook.EmailPlugin.Tests
{
    /// <summary>Starts the e-mail import service stand-in of stubs/ on a free port of this machine.</summary>
    public sealed class ImportServiceFixture : IDisposable
    {
        public readonly string Uri;
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "pelranor-import-" + Guid.NewGuid().ToString("N"));
        private readonly Process _process;

        public ImportServiceFixture()
        {
            // Port 0 makes the system choose a free port, which is read back and released so the
            // server can listen on it.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint) probe.LocalEndpoint).Port;
            probe.Stop();
            Uri = "http://localhost:" + port + "/";
            var exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "EmailImportService.exe");
            // The arguments are PORT, KEY and FOLDER; the key "secret" has to match the key the
            // tests send, and the paths are quoted in case they contain spaces.
            _process = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" " + port + " secret \"" + Folder + "\"")
                {
                    UseShellExecute = false,
                    RedirectStandardOutput = true
                });
            // The server writes its first line only after its listener has started, so reading
            // that line keeps the tests from calling too early.
            _process.StandardOutput.ReadLine();
        }

        public void Dispose()
        {
            // The server loops forever, so it has to be killed.
            _process.Kill();
            Directory.Delete(Folder, true);
        }
    }

    public class ServiceTests : IClassFixture<ImportServiceFixture>
    {
        private readonly ImportServiceFixture _service;

        public ServiceTests(ImportServiceFixture service)
        {
            _service = service;
        }

        private static AttachmentData Attachment(string name, params byte[] data)
        {
            return new AttachmentData { data = data, filename = name, mimetype = "application/octet-stream" };
        }

        [Fact]
        public void ImportMessageStoresTheMessageAndItsAttachments()
        {
            var client = ServiceFactory.CreateService(ServiceVersion.Version2, _service.Uri, null);

            // The key matches the fixture's key, and the newline in the body checks that line
            // breaks survive the round trip.
            var answer = client.ImportMessage("Customer", "secret", "a@x.org", "b@y.org", "Subject", "Body\nline 2",
                                              "incoming", "2026-12-14T10:00:00",
                                              new[] { Attachment("a.txt", 104, 105), Attachment("b.bin", 0, 1, 255) });

            // The answer is the number of the new folder, for example "1" for the first message
            // stored; the test order is not fixed, so the path comes from the answer and not from
            // a fixed number.
            var dir = Path.Combine(_service.Folder, answer);
            Assert.Equal("Customer", File.ReadAllText(Path.Combine(dir, "customer")));
            Assert.Equal("a@x.org", File.ReadAllText(Path.Combine(dir, "from")));
            Assert.Equal("b@y.org", File.ReadAllText(Path.Combine(dir, "to")));
            Assert.Equal("Subject", File.ReadAllText(Path.Combine(dir, "subject")));
            Assert.Equal("Body\nline 2", File.ReadAllText(Path.Combine(dir, "body")));
            Assert.Equal("incoming", File.ReadAllText(Path.Combine(dir, "messageDirection")));
            Assert.Equal("2026-12-14T10:00:00", File.ReadAllText(Path.Combine(dir, "messageDate")));
            Assert.Equal(new byte[] { 104, 105 }, File.ReadAllBytes(Path.Combine(dir, "attachments", "a.txt")));
            Assert.Equal(new byte[] { 0, 1, 255 }, File.ReadAllBytes(Path.Combine(dir, "attachments", "b.bin")));
            // Only non-empty attachments are written, so the unused slots of the twenty leave no
            // files.
            Assert.Equal(2, Directory.GetFiles(Path.Combine(dir, "attachments")).Length);
        }

        [Fact]
        public void AsyncImportRaisesCompletedWithTheAnswer()
        {
            // The cast reaches the generated class's import_messageCompleted event and its
            // import_messageAsync overloads.
            var client = (PelranorSOAPEmailImportV2HandlerService) ServiceFactory.CreateService(ServiceVersion.Version2, _service.Uri, null);
            string result = null;
            var done = new ManualResetEvent(false);
            client.import_messageCompleted += (sender, e) => { result = e.Result; done.Set(); };
            // 68 arguments: 8 message fields plus 20 attachments times 3 values (data, name and
            // type); the attachment values are left null.
            var args = new object[68];
            new object[] { "Customer", "secret", "a@x.org", "b@y.org", "Subject", "Body", "incoming", "2026-12-14" }.CopyTo(args, 0);

            // The form with the twenty attachments' data, names and types, all left empty here.
            Array.Find(typeof(PelranorSOAPEmailImportV2HandlerService).GetMethods(),
                       m => m.Name == "import_messageAsync" && m.GetParameters().Length == 68).Invoke(client, args);

            // The completed event may be raised on another thread; the 30-second wait makes the
            // test fail and not hang.
            Assert.True(done.WaitOne(30000));
            Assert.Equal("Subject", File.ReadAllText(Path.Combine(_service.Folder, result, "subject")));
        }

        [Fact]
        public void WrongKeyReachesTheCallerAsSoapException()
        {
            var client = ServiceFactory.CreateService(ServiceVersion.Version2, _service.Uri, null);

            // The server answers a wrong key with a soap:Client fault and status 500, which the
            // client raises as SoapException; null attachments are accepted.
            Assert.Throws<SoapException>(() => client.ImportMessage("Customer", "wrong", "a", "b", "s", "b", "incoming", "d", null));
        }

        [Fact]
        public void CreateServiceSetsUrlProtocolTimeoutAndProxy()
        {
            var proxy = new WebProxy("proxy.invalid", 3128);

            var client = ServiceFactory.CreateService(ServiceVersion.Version2, "http://localhost:8080/", proxy);

            // CreateService adds soap/EmailImport to the base URL, which ends with a slash.
            Assert.Equal("http://localhost:8080/soap/EmailImport", client.Url);
            Assert.Equal(SoapProtocolVersion.Soap11, client.SoapVersion);
            Assert.Equal(1000000, client.Timeout);
            Assert.Same(proxy, client.Proxy);
        }

        [Fact]
        public void CreateServiceWithoutClientForTheVersionThrows()
        {
            // The factory has no client for Ver3, so it throws before any connection is made.
            Assert.Throws<InvalidOperationException>(() => ServiceFactory.CreateService(ServiceVersion.Ver3, _service.Uri, null));
        }
    }
}
