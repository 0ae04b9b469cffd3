/*
 * Installs the learning app by downloading its files and linking it from the desktop. On load it
 * checks that a network interface is up, records the folder this installer runs from, and defaults
 * the install target to c:\. The install button copies the target folder and the startup folder
 * into fields, downloads every file, and on success creates a desktop shortcut and swaps in the
 * completion labels. Both dowloadFile and makeShortCut read those fields, so Button3_Click must
 * set them first.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Windows.Forms;

namespace myTeacherSetup
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Startup folder captured in Form1_Load; at install time it becomes downLoadFolder2, where
        /// every file except myTeacher.exe is saved.
        /// </summary>
        private string path;
        /// <summary>
        /// Install target read from TextBox1 when the install button is clicked; only myTeacher.exe
        /// is saved here, and the shortcut points to it.
        /// </summary>
        private string downLoadFolder;
        private string downLoadFolder2;

        public Form1()
        {
            // Load is raised only when the form is first shown, so subscribing before
            // InitializeComponent still runs Form1_Load after all controls exist.
            Load += Form1_Load;
            InitializeComponent();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // This only reports whether some network interface is up, not whether the download
            // host answers; unreachable hosts show up later as downLoad returning false.
            if (!System.Net.NetworkInformation.NetworkInterface.GetIsNetworkAvailable())
            {
                MessageBox.Show("インターネットに接続されてません。接続してから実行してください。", "警告", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                ProjectData.EndApp();
            }
            path = System.Windows.Forms.Application.StartupPath;
            TopMost = true;
            // TextBox1 is read-only, so only the folder dialog in Button1_Click can change this
            // default.
            TextBox1.Text = @"c:\";
            TextBox1.SelectionStart = 0;
        }

        // ネットから指定のファイルをローカルへ
        private bool dowloadFile()
        {
            // A failure only sets the flag and the later downloads still run, so every file is
            // attempted. For example, if only lame.exe fails, the sixteen earlier files stay on
            // disk and the method returns false.
            bool err = false; // エラー判定

            // Only the main executable goes to the user's chosen folder; the remaining files all
            // go to downLoadFolder2.
            if (!downLoad("https://myteacher-downloads.example/downLoad/myTeacher.exe", downLoadFolder + @"\myTeacher.exe"))
            {
                err = true;
            }

            if (!downLoad("https://myteacher-downloads.example/downLoad/AxInterop.WMPLib.dll", downLoadFolder2 + @"\AxInterop.WMPLib.dll"))
            {
                err = true;
            }

            if (!downLoad("https://myteacher-downloads.example/downLoad/DirectShowLib-2005.dll", downLoadFolder2 + @"\DirectShowLib-2005.dll"))
            {
                err = true;
            }

            if (!downLoad("https://myteacher-downloads.example/downLoad/enpitu.ico", downLoadFolder2 + @"\enpitu.ico"))
            {
                err = true;
            }

            if (!downLoad("https://myteacher-downloads.example/downLoad/eraser.ico", downLoadFolder2 + @"\eraser.ico"))
            {
                err = true;
            }

            if (!downLoad("https://myteacher-downloads.example/downLoad/eraser.ico", downLoadFolder2 + @"\mt.ico"))
            {
                err = true;
            }

            if (!downLoad("https://myteacher-downloads.example/downLoad/Interop.WMPLib.dll", downLoadFolder2 + @"\Interop.WMPLib.dll"))
            {
                err = true;
            }

            if (!downLoad("https://myteacher-downloads.example/downLoad/myTeacher2.exe", downLoadFolder2 + @"\myTeacher2.exe"))
            {
                err = true;
            }

            if (!downLoad("https://myteacher-downloads.example/downLoad/renge.ico", downLoadFolder2 + @"\renge.ico"))
            {
                err = true;
            }

            if (!downLoad("https://myteacher-downloads.example/downLoad/eyeA.png", downLoadFolder2 + @"\eyeA.png"))
            {
                err = true;
            }

            if (!downLoad("https://myteacher-downloads.example/downLoad/eyeB.png", downLoadFolder2 + @"\eyeB.png"))
            {
                err = true;
            }

            if (!downLoad("https://myteacher-downloads.example/downLoad/play.png", downLoadFolder2 + @"\movie.png"))
            {
                err = true;
            }

            if (!downLoad("https://myteacher-downloads.example/downLoad/play.png", downLoadFolder2 + @"\play.png"))
            {
                err = true;
            }

            if (!downLoad("https://myteacher-downloads.example/downLoad/play.png", downLoadFolder2 + @"\nonplay.png"))
            {
                err = true;
            }

            if (!downLoad("https://myteacher-downloads.example/downLoad/record.png", downLoadFolder2 + @"\record.png"))
            {
                err = true;
            }

            if (!downLoad("https://myteacher-downloads.example/downLoad/saiten.ini", downLoadFolder2 + @"\saiten.ini"))
            {
                err = true;
            }

            if (!downLoad("https://myteacher-downloads.example/downLoad/lame.exe", downLoadFolder2 + @"\lame.exe"))
            {
                err = true;
            }

            if (err)
            {
                return false;
            }
            else
            {
                return true;
            }

        }

        // 指定の URL のファイルをローカルのファイルへ
        private bool downLoad(string url, string file)
        {
            try
            {
                using (var wc = new System.Net.WebClient())
                {
                    // Runs synchronously, and one WebClient is created and disposed for each file.
                    wc.DownloadFile(url, file);
                }
                return true;
            }
            catch (Exception)
            {
                // Every exception, such as a network error, a bad path or denied access, becomes
                // false, so the caller cannot tell which file failed or why.
                return false;
            }
        }

        private void Button3_Click(object sender, EventArgs e)
        {
            // Both fields must be set before dowloadFile and makeShortCut run, because both read
            // them.
            downLoadFolder = TextBox1.Text;
            downLoadFolder2 = path;
            Label6.Visible = true;
            // The download below blocks the UI thread, so the label is painted immediately;
            // otherwise it would not appear until the work is done.
            Label6.Refresh();
            if (dowloadFile())
            {
                // The shortcut is created only when every download succeeded.
                makeShortCut();
                Label6.Visible = false;
                Label4.Visible = true;
                Label3.Visible = true;
                PictureBox1.Visible = true;
            }
            else
            {
                Label6.Visible = false;
                MessageBox.Show("ファイルのダウンロードに失敗しました。インターネットの接続を確かめてから実行してください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void Button1_Click(object sender, EventArgs e)
        {
            var fd = new FolderBrowserDialog();

            fd.Description = "フォルダを指定してください。";

            fd.RootFolder = Environment.SpecialFolder.Desktop;
            // If the dialog is cancelled, TextBox1 keeps its previous folder.
            fd.SelectedPath = @"C:\Windows";
            fd.ShowNewFolderButton = true;
            if (fd.ShowDialog(this) == DialogResult.OK)
            {
                TextBox1.Text = fd.SelectedPath;
            }
            fd.Dispose();
        }

        private void Button2_Click(object sender, EventArgs e)
        {
            // Cancel ends the application without cleaning up any downloaded files.
            ProjectData.EndApp();
        }

        private void makeShortCut()
        {
            // ショートカットの作成とプロパティの設定を行います。
            string strShortCutPath = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory) + @"\マイティーチャー.lnk";
            // This matches the path myTeacher.exe was saved to in dowloadFile. The working
            // directory set below is the startup folder, where the supporting files were
            // downloaded.
            string strProgramPath = downLoadFolder + @"\myTeacher.exe";

            // WSHクラスのインスタンスを作成します。
            var WshShell = new IWshRuntimeLibrary.WshShell();

            // 「ショートカット.lnk」ファイルのパスを指定し、ショートカットを作成します。
            var pShortcut = (IWshRuntimeLibrary.IWshShortcut)WshShell.CreateShortcut(strShortCutPath);

            // ショートカットのリンク先を指定します。
            pShortcut.TargetPath = strProgramPath;
            // パラメーターを指定します。
            pShortcut.Arguments = "";
            // 作業ディレクトリを指定します。
            pShortcut.WorkingDirectory = Application.StartupPath;
            // ショートカットキーを指定します。
            pShortcut.Hotkey = "F3";
            // ウィンドウの形式を指定します。（3：最大化、7：最小化）
            pShortcut.WindowStyle = 1;
            // コメントを指定します。
            pShortcut.Description = "マイティーチャー";
            // アイコンを指定します。
            pShortcut.IconLocation = strProgramPath + " ,0";
            // ショートカットを保存します。
            pShortcut.Save();
            // COMオブジェクトを解放します。
            System.Runtime.InteropServices.Marshal.ReleaseComObject(pShortcut);

        }
    }
}
