using System;
using System.Drawing;
using System.Drawing.Text;
using System.Reflection;
using System.Windows.Forms;

namespace VTC
{
    public class AboutWin : Form
    {
        public Image LCD;
        public PrivateFontCollection pfc;

        private PictureBox LCD_Display;
        private Label Name_Label;
        private Button OK_Button;

        public AboutWin()
        {
            InitializeComponent();
        }

        private void AboutWin_Load(object sender, EventArgs e)
        {
            // ShowAbout sets LCD and pfc after the dialog is built, so they are applied here.
            LCD_Display.Image = LCD;
            Name_Label.Font = new Font(pfc.Families[0], 20f, FontStyle.Regular, GraphicsUnit.Pixel);
            AssemblyName name = Assembly.GetExecutingAssembly().GetName();
            Name_Label.Text = name.Name + " " + name.Version;
        }

        private void InitializeComponent()
        {
            this.LCD_Display = new System.Windows.Forms.PictureBox();
            this.Name_Label = new System.Windows.Forms.Label();
            this.OK_Button = new System.Windows.Forms.Button();
            // 
            // LCD_Display
            // 
            this.LCD_Display.BackColor = System.Drawing.Color.Black;
            this.LCD_Display.Location = new System.Drawing.Point(12, 12);
            this.LCD_Display.Size = new System.Drawing.Size(320, 120);
            this.LCD_Display.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            // 
            // Name_Label
            // 
            this.Name_Label.Location = new System.Drawing.Point(12, 140);
            this.Name_Label.Size = new System.Drawing.Size(320, 30);
            this.Name_Label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // OK_Button
            // 
            this.OK_Button.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OK_Button.Location = new System.Drawing.Point(257, 180);
            this.OK_Button.Size = new System.Drawing.Size(75, 23);
            this.OK_Button.Text = "OK";
            // 
            // AboutWin
            // 
            this.AcceptButton = this.OK_Button;
            this.ClientSize = new System.Drawing.Size(344, 215);
            this.Controls.Add(this.LCD_Display);
            this.Controls.Add(this.Name_Label);
            this.Controls.Add(this.OK_Button);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "About";
            this.Load += new System.EventHandler(this.AboutWin_Load);
        }
    }
}
