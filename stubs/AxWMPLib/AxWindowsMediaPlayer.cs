// Stand-in for the Windows Media Player ActiveX control (AxWMPLib.AxWindowsMediaPlayer), which
// Mono lacks. It plays nothing: play() reads the whole file at URL at once and writes one line
// to standard output with the file's path and its byte count. A file it can't read (missing file
// or folder, no access) is not played: like the real control, it does not throw, but writes one
// line saying that the file at that path can't be played, and returns.
using System;
using System.IO;
using System.Windows.Forms;

namespace AxWMPLib
{
    public class AxWindowsMediaPlayer : Control
    {
        public string URL { get; set; }

        public WMPControls Ctlcontrols { get; }

        public AxWindowsMediaPlayer()
        {
            Ctlcontrols = new WMPControls(this);
        }
    }

    public class WMPControls
    {
        private readonly AxWindowsMediaPlayer player;

        public WMPControls(AxWindowsMediaPlayer player)
        {
            this.player = player;
        }

        public void play()
        {
            byte[] media;
            try
            {
                media = File.ReadAllBytes(player.URL);
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
            {
                Console.WriteLine("AxWindowsMediaPlayer: cannot play " + player.URL + " (" + e.Message + ")");
                return;
            }
            Console.WriteLine("AxWindowsMediaPlayer: playing " + player.URL + " (" + media.Length + " bytes)");
        }
    }
}
