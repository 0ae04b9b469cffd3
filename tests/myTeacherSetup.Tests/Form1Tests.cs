/*
 * Runs Form1's whole install against the local fake download server, which is reached as a proxy.
 * The static constructor makes a self-signed certificate with openssl, trusts only that
 * certificate, and starts the server on a free loopback port. Each test instance refills the
 * served files, removes the desktop shortcut and starts a timer that closes any other form.
 * Dispose removes the install folder, the shortcut and the downloaded files.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace myTeacherSetup.Tests
{
    public class Form1Tests : IDisposable
    {
        // dowloadFile() が path (Application.StartupPath) に置くファイル。サーバにはこれと myTeacher.exe を置きます。
        static readonly string[] files = { "AxInterop.WMPLib.dll", "DirectShowLib-2005.dll", "enpitu.ico", "eraser.ico", "mt.ico", "Interop.WMPLib.dll", "myTeacher2.exe", "renge.ico", "eyeA.png", "eyeB.png", "movie.png", "play.png", "nonplay.png", "record.png", "saiten.ini", "lame.exe" };
        static readonly string root = AppDomain.CurrentDomain.BaseDirectory + "/served";
        static readonly string served = root + "/downLoad/";
        static readonly string server = AppDomain.CurrentDomain.BaseDirectory + "/server";
        /// <summary>
        /// A fresh temp folder for each test serves as the install target; Dispose removes it with
        /// a non-recursive delete, which throws if anything besides myTeacher.exe is left in it.
        /// </summary>
        readonly string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
        readonly string shortCut = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory) + @"\マイティーチャー.lnk";
        readonly Form1 form = new Form1();

        // ダウンロードサーバの代わりを一つ立て、プロキシとして使います。証明書は openssl で作り、
        // インストーラーにはその証明書だけを信頼させます。
        static Form1Tests()
        {
            openssl("req -x509 -newkey rsa:2048 -nodes -days 1 -subj /CN=myteacher-downloads.example -addext subjectAltName=DNS:myteacher-downloads.example -keyout " + server + ".key -out " + server + ".crt");
            // The empty export password matches the "" that the server passes to X509Certificate2;
            // the SHA1 and 3DES options replace openssl's default algorithms.
            openssl("pkcs12 -export -in " + server + ".crt -inkey " + server + ".key -out " + server + ".pfx -passout pass: -certpbe PBE-SHA1-3DES -keypbe PBE-SHA1-3DES -macalg sha1");
            string thumbprint = new X509Certificate2(server + ".crt").Thumbprint;
            // Both sides are uppercase SHA-1 hex, so exactly this certificate passes, whatever its
            // chain errors; the callback applies to the whole process.
            ServicePointManager.ServerCertificateValidationCallback = (sender, certificate, chain, errors) => certificate.GetCertHashString() == thumbprint;
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            // A background thread, so the server's endless accept loop does not keep the test
            // process alive.
            new Thread(() => DownloadServer.Program.Main(new[] { root, port.ToString(), server + ".pfx" })) { IsBackground = true }.Start();
            Thread.Sleep(1000);
            WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", port);
        }

        static void openssl(string arguments)
        {
            using (var process = Process.Start(new ProcessStartInfo("openssl", arguments) { UseShellExecute = false }))
            {
                process.WaitForExit();
            }
        }

        // インストールが出したメッセージボックスを閉じ、出たことを覚えます。
        bool said;
        /// <summary>
        /// Ticks come through the message loop of the test thread, so they also fire while a modal
        /// box shown during PerformClick is pumping messages.
        /// </summary>
        readonly System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 200 };

        public Form1Tests()
        {
            closer.Tick += (s, e) =>
            {
                // The first open form other than form is taken as the message box; break ends the
                // enumeration right after Close changes the collection.
                foreach (Form open in Application.OpenForms)
                {
                    if (open != form)
                    {
                        said = true;
                        open.Close();
                        break;
                    }
                }
            };
            closer.Start();
            Directory.CreateDirectory(served);
            File.WriteAllText(served + "myTeacher.exe", "myTeacher.exe");
            foreach (string name in files)
            {
                // Each served file holds its own name as content, so the asserts can tell which
                // download landed where.
                File.WriteAllText(served + name, name);
            }
            File.Delete(shortCut);
        }

        public void Dispose()
        {
            closer.Dispose();
            form.Dispose();
            File.Delete(shortCut);
            File.Delete(folder + @"\myTeacher.exe");
            Directory.Delete(folder);
            foreach (string name in files)
            {
                File.Delete(Application.StartupPath + @"\" + name);
            }
        }

        [Fact]
        public void StartPutsInstallFolderAndStaysOnTop()
        {
            form.Show();
            Assert.Equal(@"c:\", form.TextBox1.Text);
            Assert.True(form.TopMost);
        }

        [Fact]
        public void InstallDownloadsFilesAndMakesShortCut()
        {
            form.Show();
            form.TextBox1.Text = folder;
            form.Button3.PerformClick();
            Assert.Equal("myTeacher.exe", File.ReadAllText(folder + @"\myTeacher.exe"));
            Assert.Equal("lame.exe", File.ReadAllText(Application.StartupPath + @"\lame.exe"));
            // The served movie.png holds "movie.png", so reading "play.png" here means the install
            // writes play.png's download under the name movie.png.
            Assert.Equal("play.png", File.ReadAllText(Application.StartupPath + @"\movie.png"));
            Assert.Contains("TargetPath=" + folder + @"\myTeacher.exe", File.ReadAllLines(shortCut));
            Assert.True(form.Label4.Visible);
        }

        [Fact]
        public void MissingFileSaysSoAndMakesNoShortCut()
        {
            // With saiten.ini gone, the server answers 404 for it.
            File.Delete(served + "saiten.ini");
            form.Show();
            form.TextBox1.Text = folder;
            form.Button3.PerformClick();
            Assert.True(said);
            Assert.False(form.Label4.Visible);
            Assert.False(File.Exists(shortCut));
        }
    }
}
