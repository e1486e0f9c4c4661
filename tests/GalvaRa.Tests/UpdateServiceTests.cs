/*
 * Runs two local update services through python3 server.py, one reporting a newer version and one
 * an older one. Each test routes all WebRequest traffic to one of them by making it the default
 * proxy. The services write the mail they receive to a file in a temporary folder, which the tests
 * read back. The services are killed, the proxy reset and the folder deleted after the fixture.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using NUnit.Framework;

namespace GalvaRa.Tests
{
    /// <summary>
    /// Help > Check for Updates, Mail Now and Change Log against the update service stand-in,
    /// reached as a proxy the way http_proxy points the program at it.
    /// </summary>
    [TestFixture, Apartment(ApartmentState.STA)]
    public class UpdateServiceTests
    {
        /// <summary>
        /// One new folder per fixture instance holds the change log the services serve and the mail
        /// they record.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "galvara-service-" + Guid.NewGuid().ToString("N"));
        private Process newer;
        private Process older;

        private static int FreePort()
        {
            // Port 0 makes the OS choose a free port; the listener is stopped so the service can
            // bind that port. The same call gives a port with nothing listening for the offline
            // cases.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        private Process Start(string version, out int port)
        {
            port = FreePort();
            Process server = Process.Start(new ProcessStartInfo("python3",
                string.Format("\"{0}\" --port {1} --version {2} --changelog \"{3}\" --mail \"{4}\"",
                    Path.Combine(TestContext.CurrentContext.TestDirectory, "server.py"), port, version,
                    Path.Combine(folder, "changelog.txt"), Path.Combine(folder, "mail.txt"))) { UseShellExecute = false });
            // The loop tries to connect up to 100 times, 100 ms apart, about 10 seconds in all,
            // until the service accepts.
            for (int i = 0; i < 100; i++)
            {
                try
                {
                    new TcpClient("127.0.0.1", port).Close();
                    return server;
                }
                catch (SocketException)
                {
                    Thread.Sleep(100);
                }
            }
            Assert.Fail("the update service did not start");
            // Assert.Fail throws, so this return only completes the method.
            return null;
        }

        private int newerPort;
        private int olderPort;

        [OneTimeSetUp]
        public void StartServices()
        {
            Directory.CreateDirectory(folder);
            // The change log uses "\n"; TheChangeLogIsShown expects Environment.NewLine, so the
            // form converts line ends.
            File.WriteAllText(Path.Combine(folder, "changelog.txt"), "v1.1\nFaster loading\n");
            newer = Start("1.1", out newerPort);
            older = Start("0.9", out olderPort);
        }

        [OneTimeTearDown]
        public void StopServices()
        {
            // The proxy is global, so it is cleared so that later fixtures are not sent to a
            // stopped service.
            WebRequest.DefaultWebProxy = null;
            foreach (Process server in new[] { newer, older })
            {
                if (server != null && !server.HasExited) server.Kill();
            }
            Directory.Delete(folder, true);
        }

        private static void Through(int port)
        {
            WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", port);
        }

        [Test]
        public void CheckForUpdateSeesOnlyANewerVersion()
        {
            Through(newerPort);
            Assert.That(UpgradeHelper.checkForUpdate(), Is.True);
            Through(olderPort);
            Assert.That(UpgradeHelper.checkForUpdate(), Is.False);
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // Under a culture with a decimal comma, "1.1" must still be seen as newer, so version
            // parsing must not depend on culture.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                Through(newerPort);
                Assert.That(UpgradeHelper.checkForUpdate(), Is.True);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
            // Nothing listens on this port, so the check must return false rather than throw.
            Through(FreePort());
            Assert.That(UpgradeHelper.checkForUpdate(), Is.False);
        }

        [Test]
        public void AMailArrivesIntact()
        {
            Through(newerPort);
            using (FrmMail mail = new FrmMail())
            {
                FrmMainTests.Get<TextBox>(mail, "txtEmail").Text = "ann@example.org";
                // '&', '%' and a CRLF test that the message is sent and recorded unchanged.
                FrmMainTests.Get<TextBox>(mail, "txtMessage").Text = "Hello & thanks\r\n100% sure";
                FrmMainTests.CallOn(mail, "SendMail");
                Assert.That(FrmMainTests.Get<Label>(mail, "lblStatus").Text, Is.EqualTo("Your message has been sent"));
            }
            string sent = File.ReadAllText(Path.Combine(folder, "mail.txt"));
            Assert.That(sent, Does.Contain("email: ann@example.org"));
            Assert.That(sent, Does.Contain("message: Hello & thanks\r\n100% sure"));

            // With no service reachable, SendMail reports the connection problem in its label.
            Through(FreePort());
            using (FrmMail mail = new FrmMail())
            {
                FrmMainTests.CallOn(mail, "SendMail");
                Assert.That(FrmMainTests.Get<Label>(mail, "lblStatus").Text, Is.EqualTo("Please check your internet connection"));
            }
        }

        [Test]
        public void TheChangeLogIsShown()
        {
            Through(newerPort);
            using (FrmChangeLog changeLog = new FrmChangeLog())
                Assert.That(FrmMainTests.Get<TextBox>(changeLog, "txtChangeLog").Text, Is.EqualTo("v1.1" + Environment.NewLine + "Faster loading" + Environment.NewLine));
        }
    }
}
