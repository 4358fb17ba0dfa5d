using System;
using System.IO;
using Xunit;

namespace VTC.Tests
{
    public class ReminderTests : Harness
    {
        private static string[] DestinationNow(DateTime now)
        {
            return new[] { "", Form1.GetMonth(now.Month), now.Day.ToString(), now.Year.ToString(),
                Hour12(now).ToString(), now.Minute.ToString(), AmPm(now) };
        }

        [Theory]
        [InlineData("on", 1)]
        [InlineData("off", 0)]
        public void ReminderGoesOffOnceAtTheDestinationMinuteWhenItIsOn(string reminder, int messages)
        {
            AwayFromMinuteEnd();
            WritePrefs("alm.prefs", reminder, "off", "", "", "Back to the present", "on");
            WritePrefs("dt.prefs", DestinationNow(DateTime.Now));

            int opened = OnDialogs(() => { Start(); Pump(2500); });

            Assert.Equal(messages, opened);
            Assert.Equal(messages == 1, Output.ToString().Contains("reminder.mp3"));
        }

        // A destination that differs from the present only in the day (line 2), or only in AM/PM (line 6).
        [Theory]
        [InlineData(2)]
        [InlineData(6)]
        public void ADestinationThatDiffersOnlyInTheDayOrInAmPmDoesNotGoOff(int line)
        {
            AwayFromMinuteEnd();
            DateTime now = DateTime.Now;
            string[] destination = DestinationNow(now);
            destination[line] = new[] { "", "", now.Day == 1 ? "2" : "1", "", "", "", now.Hour < 12 ? "PM" : "AM" }[line];
            WritePrefs("alm.prefs", "on", "off", "", "", "Back to the present", "on");
            WritePrefs("dt.prefs", destination);
            Form1 form = new Form1();
            Call(null, "LoadDestTime");
            Call(null, "LoadAlarm");

            Assert.Equal(0, OnDialogs(() => form.Check_For_Alarm()));
            Assert.False(Form1.Alerted);
        }

        [Fact]
        public void TheChosenFilePlaysInsteadOfTheDefaultAlarmAndOnlyOnce()
        {
            AwayFromMinuteEnd();
            string media = Path.Combine(Path.GetTempPath(), "theme.mp3");
            File.WriteAllBytes(media, new byte[] { 1, 2, 3 });
            WritePrefs("alm.prefs", "on", "on", media, "", "Back to the present", "on");
            WritePrefs("dt.prefs", DestinationNow(DateTime.Now));
            Form1 form = new Form1();
            Call(null, "LoadDestTime");
            Call(null, "LoadAlarm");

            Assert.Equal(1, OnDialogs(() => { form.Check_For_Alarm(); form.Check_For_Alarm(); }));
            Assert.Contains(media + " (3 bytes)", Output.ToString());
            Assert.DoesNotContain("reminder.mp3", Output.ToString());
        }
    }
}
