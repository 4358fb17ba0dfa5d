using Xunit;

namespace VTC.Tests
{
    public class AboutTests : Harness
    {
        [Fact]
        public void AboutOpensWithItsPictureAndOpensAgain()
        {
            Form1 form = Start();
            for (int time = 0; time < 2; time++)
            {
                AboutWin about = null;
                int opened = OnDialogs(() => Call(form, "ShowAbout"), dialog =>
                {
                    about = (AboutWin)dialog;
                    dialog.Close();
                });
                Assert.Equal(1, opened);
                Assert.NotNull(about.LCD);
            }
        }
    }
}
