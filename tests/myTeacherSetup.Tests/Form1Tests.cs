using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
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
        readonly string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
        readonly string shortCut = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory) + @"\マイティーチャー.lnk";
        readonly Form1 form = new Form1();

        // ダウンロードサーバの代わりを一つ立て、プロキシとして使います。
        static Form1Tests()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            new Thread(() => DownloadServer.Program.Main(new[] { root, port.ToString() })) { IsBackground = true }.Start();
            Thread.Sleep(1000);
            WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", port);
        }

        public Form1Tests()
        {
            Directory.CreateDirectory(served);
            File.WriteAllText(served + "myTeacher.exe", "myTeacher.exe");
            foreach (string name in files)
            {
                File.WriteAllText(served + name, name);
            }
            File.Delete(shortCut);
        }

        public void Dispose()
        {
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
            Assert.Equal("play.png", File.ReadAllText(Application.StartupPath + @"\movie.png"));
            Assert.Contains("TargetPath=" + folder + @"\myTeacher.exe", File.ReadAllLines(shortCut));
            Assert.True(form.Label4.Visible);
        }

        [Fact]
        public void MissingFileSaysSoAndMakesNoShortCut()
        {
            File.Delete(served + "saiten.ini");
            bool said = false;
            var closer = new System.Windows.Forms.Timer { Interval = 200 };
            closer.Tick += (s, e) =>
            {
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
            form.Show();
            form.TextBox1.Text = folder;
            closer.Start();
            form.Button3.PerformClick();
            closer.Stop();
            Assert.True(said);
            Assert.False(form.Label4.Visible);
            Assert.False(File.Exists(shortCut));
        }
    }
}
