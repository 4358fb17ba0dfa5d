using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace VTC.Tests
{
    public class StartTests : Harness
    {
        // The colour at the middle of a lamp's AM or PM place, drawn on the display at its size.
        private static Color Lamp(Form1 form, int x, int y)
        {
            PictureBox display = Member<PictureBox>(form, "VTC_Display");
            using (Bitmap shot = new Bitmap(display.Width, display.Height))
            {
                display.DrawToBitmap(shot, new Rectangle(0, 0, display.Width, display.Height));
                return shot.GetPixel((x + 16) * display.Width / 1280, (y + 8) * display.Height / 720);
            }
        }

        [Fact]
        public void StartPlaysTheSoundAndEveryRowShowsThePresentTime()
        {
            AwayFromMinuteEnd();
            Form1 form = Start();
            DateTime now = DateTime.Now;
            string[] present = { Form1.GetMonth(now.Month), now.Day.ToString(), now.Year.ToString(),
                Hour12(now).ToString(), now.Minute.ToString(), AmPm(now) };

            Assert.Contains("time_circuits.mp3", Output.ToString());
            // The real player opens the file after play() returns, so it must still be there.
            Assert.True(File.Exists(form.sfx_player.URL));
            Assert.Equal(present, new[] { Form1.Dest_Month, Form1.Dest_Day, Form1.Dest_Year,
                Form1.Dest_Hour, Form1.Dest_Min, Form1.DT_AM_PM });
            Assert.Equal(present, new[] { Form1.LTD_Month, Form1.LTD_Day, Form1.LTD_Year,
                Form1.LTD_Hour, Form1.LTD_Min, Form1.LTD_AM_PM });

            // The indicators blink, and the present row follows the clock, padded, with its green
            // lamp on AM or PM: each tick of the refresh timer paints it anew.
            bool blinky = Form1.blinky_On;
            for (int wait = 0; wait < 40 && Form1.blinky_On == blinky; wait++)
                Pump(25);
            Assert.NotEqual(blinky, Form1.blinky_On);
            Form1.P_Month = null;
            Pump(1500);
            Assert.Equal(new[] { Form1.GetMonth(now.Month), now.Day.ToString("00"), now.Year.ToString(),
                Hour12(now).ToString("00"), now.Minute.ToString("00"), AmPm(now) },
                new[] { Form1.P_Month, Form1.P_Day, Form1.P_Year, Form1.P_Hour, Form1.P_Min, Form1.PT_AM_PM });
            Assert.Equal(Color.FromArgb(0, 255, 0), Lamp(form, 812, now.Hour < 12 ? 318 : 372));
        }

        [Fact]
        public void RowsShowWhatThePrefsFilesHold()
        {
            WritePrefs("dt.prefs", "", "JUL", "4", "2031", "9", "5", "AM");
            WritePrefs("ltd.prefs", "OCT", "26", "1985", "1", "21", "AM");
            Form1 form = Start();

            Assert.Equal(new[] { "JUL", "4", "2031", "9", "5", "AM" }, new[] { Form1.Dest_Month, Form1.Dest_Day,
                Form1.Dest_Year, Form1.Dest_Hour, Form1.Dest_Min, Form1.DT_AM_PM });
            Assert.Equal(new[] { "OCT", "26", "1985", "1", "21", "AM" }, new[] { Form1.LTD_Month, Form1.LTD_Day,
                Form1.LTD_Year, Form1.LTD_Hour, Form1.LTD_Min, Form1.LTD_AM_PM });
            Assert.Equal(Color.FromArgb(255, 0, 0), Lamp(form, 815, 73));
            Assert.Equal(Color.FromArgb(255, 255, 0), Lamp(form, 815, 555));
        }

        [Fact]
        public void ExitSavesTheDepartureAndPlacementWhichTheNextStartApplies()
        {
            AwayFromMinuteEnd();
            DateTime now = DateTime.Now;
            // The last departure was in the other half of the day; its AM/PM must not carry over.
            WritePrefs("ltd.prefs", "JAN", "1", "2000", "1", "0", now.Hour < 12 ? "PM" : "AM");
            Form1 form = Start();
            form.SetBounds(100, 80, 800, 500);

            Member<ToolStripMenuItem>(form, "exitToolStripMenuItem").PerformClick();

            Assert.False(form.Visible);
            Assert.Equal(new[] { Form1.GetMonth(now.Month), now.Day.ToString(), now.Year.ToString(),
                Hour12(now).ToString(), now.Minute.ToString(), AmPm(now) }, File.ReadAllLines(Prefs("ltd.prefs")));
            Assert.Equal(new[] { "100", "80", "800", "500" }, File.ReadAllLines(Prefs("win.prefs")));
            Assert.Equal(new Rectangle(100, 80, 800, 500), Start().Bounds);
        }

        [Fact]
        public void DefaultAndEscapePutTheDesignersPlacementBack()
        {
            Form1 form = Start();
            Rectangle designer = form.Bounds;
            Assert.Equal(designer, new Rectangle(Form1.def_left, Form1.def_top, Form1.def_width, Form1.def_height));

            form.SetBounds(100, 80, 800, 500);
            Member<ToolStripMenuItem>(form, "defaultToolStripMenuItem").PerformClick();
            Assert.Equal(designer, form.Bounds);

            form.SetBounds(100, 80, 800, 500);
            Call(form, "Form1_KeyDown", form, new KeyEventArgs(Keys.A));
            Assert.Equal(new Rectangle(100, 80, 800, 500), form.Bounds);
            Call(form, "Form1_KeyDown", form, new KeyEventArgs(Keys.Escape));
            Assert.Equal(designer, form.Bounds);
        }
    }
}
