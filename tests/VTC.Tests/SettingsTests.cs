using System;
using System.IO;
using Xunit;

namespace VTC.Tests
{
    public class SettingsTests : Harness
    {
        [Fact]
        public void OkSavesBothFilesAndTheDestinationRowShowsThemAtOnceAndAfterARestart()
        {
            Form1 form = Start();
            DateTime now = DateTime.Now;
            Form1.Alerted = true;
            string[] filled = null;

            OnDialogs(() => Call(form, "openSettings"), dialog =>
            {
                SettingsWin settings = (SettingsWin)dialog;
                filled = new[] { settings.Dest_Month_Box.Text, settings.Dest_Day_Num.Value.ToString(),
                    settings.Dest_Year_Num.Value.ToString(), settings.AM_PM_Box.Text };
                settings.Dest_Month_Box.SelectedItem = "JUL";
                settings.Dest_Day_Num.Value = 4;
                settings.Dest_Year_Num.Value = 2031;
                settings.Dest_Hour_Num.Value = 9;
                settings.Dest_Min_Num.Value = 5;
                settings.AM_PM_Box.SelectedItem = "PM";
                settings.Reminder_Check.Checked = true;
                settings.PlayAudioVideo_Check.Checked = false;
                settings.Path_Box.Text = "";
                settings.MSG_Box.Text = "Back to the present";
                settings.Default_Alarm_Check.Checked = true;
                settings.OK_Button.PerformClick();
            });

            Assert.Equal(new[] { Form1.GetMonth(now.Month), now.Day.ToString(), now.Year.ToString(), AmPm(now) }, filled);
            Assert.Equal(new[] { "", "JUL", "4", "2031", "9", "5", "PM" }, File.ReadAllLines(Prefs("dt.prefs")));
            Assert.Equal(new[] { "on", "off", "", "", "Back to the present", "on" }, File.ReadAllLines(Prefs("alm.prefs")));
            Assert.False(Form1.Alerted);
            Assert.Equal("On", Form1.Reminder_On_Off);
            Assert.Equal("", Form1.Reminder_Audio_Video_Path);
            Assert.Equal("Back to the present", Form1.Reminder_MSG);
            string[] drawn = { Form1.Dest_Month, Form1.Dest_Day, Form1.Dest_Year, Form1.Dest_Hour, Form1.Dest_Min, Form1.DT_AM_PM };
            Assert.Equal(new[] { "JUL", "4", "2031", "9", "5", "PM" }, drawn);

            Form1.Dest_Month = Form1.Dest_Day = Form1.DT_AM_PM = null;
            Start();
            Assert.Equal(drawn, new[] { Form1.Dest_Month, Form1.Dest_Day, Form1.Dest_Year, Form1.Dest_Hour, Form1.Dest_Min, Form1.DT_AM_PM });
        }

        [Fact]
        public void CancelLeavesBothFilesAsTheyWere()
        {
            WritePrefs("dt.prefs", "", "JUL", "4", "2031", "9", "05", "PM");
            WritePrefs("alm.prefs", "on", "on", "/tmp/theme.mp3", "", "Doc", "off");
            Form1 form = Start();
            bool[] filled = null;
            string[] texts = null;

            OnDialogs(() => Call(form, "openSettings"), dialog =>
            {
                SettingsWin settings = (SettingsWin)dialog;
                filled = new[] { settings.Reminder_Check.Checked, settings.PlayAudioVideo_Check.Checked, settings.Default_Alarm_Check.Checked };
                texts = new[] { settings.Dest_Min_Num.Value.ToString(), settings.Path_Box.Text, settings.MSG_Box.Text };
                settings.Dest_Month_Box.SelectedItem = "JAN";
                settings.Reminder_Check.Checked = false;
                settings.Cancel_Button.PerformClick();
            });

            Assert.Equal(new[] { true, true, false }, filled);
            Assert.Equal(new[] { "5", "/tmp/theme.mp3", "Doc" }, texts);
            Assert.Equal(new[] { "", "JUL", "4", "2031", "9", "05", "PM" }, File.ReadAllLines(Prefs("dt.prefs")));
            Assert.Equal(new[] { "on", "on", "/tmp/theme.mp3", "", "Doc", "off" }, File.ReadAllLines(Prefs("alm.prefs")));
            Assert.Equal("JUL", Form1.Dest_Month);
            Assert.Equal("On", Form1.Reminder_On_Off);
        }
    }
}
