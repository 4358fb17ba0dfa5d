using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Xunit;

namespace VTC.Tests
{
    /// <summary>The rules the clock rests on: the loaders' branches, the month and hour shapes, Decode64.</summary>
    public class RulesTests : Harness
    {
        [Theory]
        [InlineData("on|on|/tmp/theme.mp3||Doc|on", "On", true, "/tmp/theme.mp3", true)]
        [InlineData("off|off|||Doc|off", "Off", false, "", false)]
        // Anything but "on" or "off" leaves the file option and the default alarm as they were.
        [InlineData("yes|maybe|||Doc|maybe", "Off", true, "", true)]
        public void LoadAlarmReadsOnOffAndThePath(string file, string reminder, bool playFile, string path, bool defaultAlarm)
        {
            File.WriteAllText(Prefs("alm.prefs"), file.Replace("|", Environment.NewLine));
            Form1.PlayAudioVideo = Form1.Default_Alarm = true;

            Assert.True((bool)Call(null, "LoadAlarm"));
            Assert.Equal(reminder, Form1.Reminder_On_Off);
            Assert.Equal(playFile, Form1.PlayAudioVideo);
            Assert.Equal(path, Form1.Reminder_Audio_Video_Path);
            Assert.Equal("Doc", Form1.Reminder_MSG);
            Assert.Equal(defaultAlarm, Form1.Default_Alarm);
        }

        [Fact]
        public void WithoutTheirFilesTheReminderIsOffAndTheDestinationStays()
        {
            Form1.Reminder_On_Off = "On";
            Form1.Dest_Month = "JUL";

            Assert.False((bool)Call(null, "LoadAlarm"));
            Assert.False((bool)Call(null, "LoadDestTime"));
            Assert.Equal("Off", Form1.Reminder_On_Off);
            Assert.Equal("JUL", Form1.Dest_Month);
        }

        [Theory]
        [InlineData("AM", "AM")]
        [InlineData("am", "PM")]
        public void AnythingButAmReadsAsPm(string line, string read)
        {
            WritePrefs("dt.prefs", "", "JUL", "4", "2031", "9", "5", line);

            Assert.True((bool)Call(null, "LoadDestTime"));
            Assert.Equal(read, Form1.DT_AM_PM);
        }

        [Fact]
        public void MonthNamesAndNumbersTurnIntoEachOther()
        {
            Form1 form = new Form1();
            for (int month = 1; month <= 12; month++)
                Assert.Equal(month, form.GetMonthNumber(Form1.GetMonth(month)));
            Assert.Equal("JAN", Form1.GetMonth(1));
            Assert.Equal("DEC", Form1.GetMonth(12));
            Assert.Equal("", Form1.GetMonth(0));
            Assert.Equal("", Form1.GetMonth(13));
            Assert.Equal(0, form.GetMonthNumber("jul"));
        }

        [Theory]
        [InlineData(0, "12")]
        [InlineData(12, "12")]
        [InlineData(13, "1")]
        [InlineData(24, "")]
        public void HoursTurnToTheTwelveHourClock(long hour, string shown)
        {
            Assert.Equal(shown, Call(null, "Get_Hour", hour));
        }

        [Fact]
        public void Decode64GivesThePictureOrElseTheBlankPlaceholder()
        {
            string picture;
            using (Bitmap bitmap = new Bitmap(3, 2))
            using (MemoryStream png = new MemoryStream())
            {
                bitmap.Save(png, ImageFormat.Png);
                picture = Convert.ToBase64String(png.ToArray());
            }

            Assert.Equal(new Size(3, 2), Form1.Decode64(picture).Size);
            Assert.Equal(new Size(320, 120), Form1.Decode64(picture.Substring(1)).Size);
        }
    }
}
