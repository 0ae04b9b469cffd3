using System;
using Xunit;

namespace myTeacherSetup.Tests
{
    public class Form1Tests : IDisposable
    {
        readonly Form1 form = new Form1();

        public void Dispose()
        {
            form.Dispose();
        }

        [Fact]
        public void StartPutsInstallFolderAndStaysOnTop()
        {
            form.Show();
            Assert.Equal(@"c:\", form.TextBox1.Text);
            Assert.True(form.TopMost);
        }
    }
}
