/*
 * Drives a time-circuit display window. Init loads the images, fills the destination and LTD rows
 * from their loaders or from the current time, loads the alarm, and only then starts two timers.
 * RefreshTimer repaints the PictureBox and checks the alarm when reminders are on, while
 * Blinky_Timer flips a shared flag that the paint handler reads. Each paint draws onto a new copy
 * of the template image. Much of the state is public static, so every part of this partial class
 * reads and writes the same values.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VTC
{
    public partial class Form1 : Form
    {
        #region Variables

        /// <summary>
        /// Template image set in Init; the paint handler copies it each frame and never draws on it
        /// directly.
        /// </summary>
        public static Image tc_Img;
        public static Image copyImg;
        public static string Dest_Day;
        public static string Dest_Year;
        public static string Dest_Hour;
        public static string Dest_Min;
        public static string P_Day;
        public static string P_Year;
        public static string P_Hour;
        public static string P_Min;
        public static string LTD_Day;
        public static string LTD_Year;
        public static string LTD_Hour;
        public static string LTD_Min;
        public static string PT_AM_PM;
        public static string DT_AM_PM;
        public static string LTD_AM_PM;
        public static string Reminder_On_Off;
        public static string Reminder_Audio_Video_Path;
        public static string Reminder_MSG;
        public static bool Default_Alarm;
        public static bool Alerted;
        public static bool PlayAudioVideo;
        public static System.Drawing.Image blink_red;
        public static System.Drawing.Image blink_green;
        public static System.Drawing.Image blink_yellow;
        public static bool blinky_On;
        /// <summary>
        /// The def_* fields are set in Form1_Load before saved window settings are applied, so they
        /// hold the form's starting size and place.
        /// </summary>
        public static int def_width;
        public static int def_height;
        public static int def_top;
        public static int def_left;
        public static string Dest_Month;
        public static string P_Month;
        public static string LTD_Month;
        public static System.Drawing.Text.PrivateFontCollection pfc = new System.Drawing.Text.PrivateFontCollection();

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.PictureBox VTC_Display;
        private System.Windows.Forms.Timer RefreshTimer;
        private System.Windows.Forms.Timer Blinky_Timer;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem HelpMenu;
        private System.Windows.Forms.ToolStripMenuItem settingsToolStripMenuItem;
        public AxWMPLib.AxWindowsMediaPlayer sfx_player;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem defaultToolStripMenuItem;

        #endregion

        #region Initialization

        public Form1()
        {
            InitializeComponent();
        }

        private void Init()
        {
            setupFont();
            tc_Img = Properties.Resources.tc_Img;
            blink_red = Properties.Resources.blink_red;
            blink_green = Properties.Resources.blink_green;
            blink_yellow = Properties.Resources.blink_yellow;

            // A row whose file is missing shows the present time, in the shapes the loaders read.
            DateTime now = DateTime.Now;
            // When LoadDestTime returns false, the destination row falls back to the current
            // moment.
            if (!LoadDestTime())
            {
                Dest_Month = GetMonth(now.Month);
                Dest_Day = now.Day.ToString();
                Dest_Year = now.Year.ToString();
                Dest_Hour = Get_Hour(now.Hour);
                Dest_Min = now.Minute.ToString();
                // Hours 0 to 11 give "AM" and 12 to 23 give "PM", so 13:05 gives "PM".
                DT_AM_PM = now.Hour < 12 ? "AM" : "PM";
            }
            if (!LoadLTD())
            {
                LTD_Month = GetMonth(now.Month);
                LTD_Day = now.Day.ToString();
                LTD_Year = now.Year.ToString();
                LTD_Hour = Get_Hour(now.Hour);
                LTD_Min = now.Minute.ToString();
                LTD_AM_PM = now.Hour < 12 ? "AM" : "PM";
            }
            // The alarm is loaded after both rows are filled, so every value is set before the
            // timers start.
            LoadAlarm();

            // Timers start last, so no tick or repaint runs before the fields above are set.
            RefreshTimer.Start();
            Blinky_Timer.Start();
        }

        #endregion

        #region Drawing

        private void VTC_Display_Paint(object sender, PaintEventArgs e)
        {
            // Create a fresh working copy of the template each frame
            copyImg = new System.Drawing.Bitmap(tc_Img);

            // The present time is refreshed before any drawing, so each frame shows the current
            // values.
            Update_PresentTime();
            Display_Date_Time(e, copyImg);
            DrawBlinky(e, copyImg);
            Draw_AMPM_Light(e, copyImg);

            // Draw the final composite to screen
            e.Graphics.DrawImage(copyImg, 0, 0, VTC_Display.Width, VTC_Display.Height);
            // The per-frame bitmap is disposed once it is drawn, so no bitmap is left over between
            // repaints.
            copyImg.Dispose();
        }

        #endregion

        #region Form Events

        private void Form1_Load(object sender, EventArgs e)
        {
            def_width = this.Width;
            def_height = this.Height;
            def_left = this.Left;
            def_top = this.Top;
            PlaySFX("time_circuits.mp3");
            // Saved settings are applied only after the defaults are recorded, and Init runs after
            // that.
            LoadWindow_Settings(this);
            Init();
        }

        private void RefreshTimer_Tick(object sender, EventArgs e)
        {
            VTC_Display.Invalidate();

            // Ordinal comparison: only the exact string "On" enables the alarm check on each tick.
            if (Reminder_On_Off == "On")
            {
                Check_For_Alarm();
            }
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowAbout();
        }

        private void defaultToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetToDefault(this);
        }

        private void Form1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                SetToDefault(this);
            }
            // Every key is marked handled, not only Escape.
            e.Handled = true;
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void Blinky_Timer_Tick(object sender, EventArgs e)
        {
            // Each tick inverts the flag, so the blink state changes once per Blinky_Timer
            // interval.
            blinky_On = !blinky_On;
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Timers are stopped and disposed first, so no tick repaints or checks the alarm while
            // settings and LTD are saved.
            RefreshTimer.Stop();
            Blinky_Timer.Stop();
            RefreshTimer.Dispose();
            Blinky_Timer.Dispose();
            SaveWindow_Settings(this);
            SaveLTD();
        }

        private void settingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            openSettings();
        }

        #endregion
    }
}
