using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace myTeacherSetup
{
    [DesignerGenerated()]
    public partial class Form1 : System.Windows.Forms.Form
    {
        // フォームがコンポーネントの一覧をクリーンアップするために dispose をオーバーライドします。
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components is object)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        // Windows フォーム デザイナーで必要です。
        private System.ComponentModel.IContainer components;
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            Label1 = new System.Windows.Forms.Label();
            Label2 = new System.Windows.Forms.Label();
            TextBox1 = new System.Windows.Forms.TextBox();
            Button1 = new System.Windows.Forms.Button();
            Button2 = new System.Windows.Forms.Button();
            Button3 = new System.Windows.Forms.Button();
            Label3 = new System.Windows.Forms.Label();
            PictureBox1 = new System.Windows.Forms.PictureBox();
            Label4 = new System.Windows.Forms.Label();
            Label5 = new System.Windows.Forms.Label();
            Label6 = new System.Windows.Forms.Label();
            Label7 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)PictureBox1).BeginInit();
            SuspendLayout();
            // 
            // Label1
            // 
            Label1.BackColor = System.Drawing.Color.Transparent;
            Label1.Font = new System.Drawing.Font("MS UI Gothic", 14.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 128);
            Label1.ForeColor = System.Drawing.Color.Blue;
            Label1.Location = new System.Drawing.Point(59, 28);
            Label1.Name = "Label1";
            Label1.Size = new System.Drawing.Size(430, 20);
            Label1.TabIndex = 0;
            Label1.Text = "ｅラーニング学習アプリ　マイティーチャーのインストール";
            Label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Label2
            // 
            Label2.Font = new System.Drawing.Font("MS UI Gothic", 11.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 128);
            Label2.Location = new System.Drawing.Point(311, 74);
            Label2.Name = "Label2";
            Label2.Size = new System.Drawing.Size(515, 41);
            Label2.TabIndex = 1;
            Label2.Text = "インストールするフォルダーを指定してください。\r\n初期フォルダ以外の別のフォルダを選択する場合は「参照」をクリックしてください。\r\n";
            Label2.Visible = false;
            // 
            // TextBox1
            // 
            TextBox1.BackColor = System.Drawing.Color.FromArgb(255, 255, 128);
            TextBox1.Font = new System.Drawing.Font("MS UI Gothic", 11.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 128);
            TextBox1.Location = new System.Drawing.Point(118, 150);
            TextBox1.Name = "TextBox1";
            TextBox1.ReadOnly = true;
            TextBox1.Size = new System.Drawing.Size(457, 22);
            TextBox1.TabIndex = 2;
            TextBox1.Visible = false;
            // 
            // Button1
            // 
            Button1.Font = new System.Drawing.Font("MS UI Gothic", 9.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 128);
            Button1.Location = new System.Drawing.Point(777, 119);
            Button1.Name = "Button1";
            Button1.Size = new System.Drawing.Size(72, 22);
            Button1.TabIndex = 3;
            Button1.Text = "参照";
            Button1.UseVisualStyleBackColor = true;
            Button1.Visible = false;
            // 
            // Button2
            // 
            Button2.Font = new System.Drawing.Font("MS UI Gothic", 11.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 128);
            Button2.Location = new System.Drawing.Point(314, 175);
            Button2.Name = "Button2";
            Button2.Size = new System.Drawing.Size(113, 37);
            Button2.TabIndex = 4;
            Button2.Text = "ｷｬﾝｾﾙ";
            Button2.UseVisualStyleBackColor = true;
            // 
            // Button3
            // 
            Button3.Font = new System.Drawing.Font("MS UI Gothic", 11.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 128);
            Button3.Location = new System.Drawing.Point(460, 175);
            Button3.Name = "Button3";
            Button3.Size = new System.Drawing.Size(108, 37);
            Button3.TabIndex = 5;
            Button3.Text = "インストール";
            Button3.UseVisualStyleBackColor = true;
            // 
            // Label3
            // 
            Label3.Font = new System.Drawing.Font("MS UI Gothic", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 128);
            Label3.ForeColor = System.Drawing.Color.Fuchsia;
            Label3.Location = new System.Drawing.Point(29, 122);
            Label3.Name = "Label3";
            Label3.Size = new System.Drawing.Size(546, 50);
            Label3.TabIndex = 6;
            Label3.Text = "\r\nディスクトップ上のマイティチャーのアイコン         をダブルクリックしてください。マイティーチャーが起動します。";
            Label3.Visible = false;
            // 
            // PictureBox1
            // 
            PictureBox1.Image = (Image)resources.GetObject("PictureBox1.Image");
            PictureBox1.Location = new System.Drawing.Point(261, 122);
            PictureBox1.Name = "PictureBox1";
            PictureBox1.Size = new System.Drawing.Size(36, 35);
            PictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
            PictureBox1.TabIndex = 8;
            PictureBox1.TabStop = false;
            PictureBox1.Visible = false;
            // 
            // Label4
            // 
            Label4.AutoSize = true;
            Label4.Font = new System.Drawing.Font("MS UI Gothic", 12.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 128);
            Label4.ForeColor = System.Drawing.Color.Blue;
            Label4.Location = new System.Drawing.Point(97, 79);
            Label4.Name = "Label4";
            Label4.Size = new System.Drawing.Size(199, 16);
            Label4.TabIndex = 9;
            Label4.Text = "インストールが完了しました。";
            Label4.Visible = false;
            // 
            // Label5
            // 
            Label5.AutoSize = true;
            Label5.Font = new System.Drawing.Font("MS UI Gothic", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 128);
            Label5.Location = new System.Drawing.Point(34, 193);
            Label5.Name = "Label5";
            Label5.Size = new System.Drawing.Size(122, 13);
            Label5.TabIndex = 10;
            Label5.Text = "株式会社 サンプル教材";
            // 
            // Label6
            // 
            Label6.AutoSize = true;
            Label6.BackColor = System.Drawing.Color.Yellow;
            Label6.Font = new System.Drawing.Font("MS UI Gothic", 12.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 128);
            Label6.Location = new System.Drawing.Point(70, 73);
            Label6.Name = "Label6";
            Label6.Size = new System.Drawing.Size(332, 16);
            Label6.TabIndex = 11;
            Label6.Text = "只今インストール中です。しばらくお待ちください。";
            Label6.Visible = false;
            // 
            // Label7
            // 
            Label7.AutoSize = true;
            Label7.Font = new System.Drawing.Font("MS UI Gothic", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 128);
            Label7.Location = new System.Drawing.Point(71, 110);
            Label7.Name = "Label7";
            Label7.Size = new System.Drawing.Size(127, 13);
            Label7.TabIndex = 12;
            Label7.Text = "インストール先　ｃ：￥";
            // 
            // Form1
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 12.0f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.FromArgb(192, 255, 255);
            ClientSize = new System.Drawing.Size(592, 223);
            Controls.Add(Label7);
            Controls.Add(Label6);
            Controls.Add(Label5);
            Controls.Add(PictureBox1);
            Controls.Add(Label4);
            Controls.Add(Button3);
            Controls.Add(Button2);
            Controls.Add(Button1);
            Controls.Add(TextBox1);
            Controls.Add(Label2);
            Controls.Add(Label1);
            Controls.Add(Label3);
            Name = "Form1";
            Text = "マイティチャーインストール";
            ((System.ComponentModel.ISupportInitialize)PictureBox1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        internal virtual System.Windows.Forms.Label Label1 { get; set; }
        internal virtual System.Windows.Forms.Label Label2 { get; set; }
        internal virtual System.Windows.Forms.TextBox TextBox1 { get; set; }
        internal virtual System.Windows.Forms.Button Button1
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return _Button1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = Button1_Click;
                if (_Button1 is object)
                {
                    _Button1.Click -= eventHandler;
                }

                _Button1 = value;
                if (_Button1 is object)
                {
                    _Button1.Click += eventHandler;
                }
            }
        }

        private System.Windows.Forms.Button _Button1;

        internal virtual System.Windows.Forms.Button Button2
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return _Button2;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = Button2_Click;
                if (_Button2 is object)
                {
                    _Button2.Click -= eventHandler;
                }

                _Button2 = value;
                if (_Button2 is object)
                {
                    _Button2.Click += eventHandler;
                }
            }
        }

        private System.Windows.Forms.Button _Button2;
        internal virtual System.Windows.Forms.Button Button3
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return _Button3;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = Button3_Click;
                if (_Button3 is object)
                {
                    _Button3.Click -= eventHandler;
                }

                _Button3 = value;
                if (_Button3 is object)
                {
                    _Button3.Click += eventHandler;
                }
            }
        }

        private System.Windows.Forms.Button _Button3;
        internal virtual System.Windows.Forms.Label Label3 { get; set; }
        internal virtual System.Windows.Forms.PictureBox PictureBox1 { get; set; }
        internal virtual System.Windows.Forms.Label Label4 { get; set; }
        internal virtual System.Windows.Forms.Label Label5 { get; set; }
        internal virtual System.Windows.Forms.Label Label6 { get; set; }
        internal virtual System.Windows.Forms.Label Label7 { get; set; }
    }
}
