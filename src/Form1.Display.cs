/*
 * Keeps a set of shared static fields holding the present, destination and last-recorded dates and
 * times as display strings, and paints them onto an image as three rows in a custom digital font,
 * with AM/PM and blinking indicator lights. Update_PresentTime fills the present-time fields from
 * the clock, using GetMonth and Get_Hour to build month names and 12-hour values. Check_For_Alarm
 * refreshes those fields, compares them with the destination fields, and on a match plays a sound
 * through sfx_player via PlaySFX or a chosen file. setupFont must run before Display_Date_Time,
 * because drawing uses the first family in pfc. The drawing methods write into the passed image,
 * so the caller has to show that image afterwards.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using VTC.Properties;


namespace VTC
{
    public partial class Form1 : Form
    {

        /// <summary>
        /// Copies an embedded sound to the temp folder under the given name, then points the shared
        /// player at that file. Only "reminder.mp3" and "time_circuits.mp3" are backed by
        /// resources, so any other sound needs its own branch below.
        /// </summary>
        public void PlaySFX(String name)
        {
            // Path.GetTempPath returns a path that ends in a separator, so plain concatenation
            // gives a full file path, for example the temp folder followed by reminder.mp3.
            String wmp_temp_loc = Path.GetTempPath()+name;

            // An existing file is reused as it is, with no check of its contents, so the resource
            // is written only on the first call for each name.
            if (!File.Exists(wmp_temp_loc))
                using (Stream file = new FileStream(wmp_temp_loc, FileMode.Create))
                    if (name == "reminder.mp3") file.Write(Resources.reminder, 0, Resources.reminder.Length);
                    else
                         if (name == "time_circuits.mp3") file.Write(Resources.time_circuits, 0, Resources.time_circuits.Length);

            sfx_player.URL = wmp_temp_loc;
            // The player opens the file after play is requested, so the file is left in place; the
            // next call for the same name plays it as it is.
            sfx_player.Ctlcontrols.play();

        }

        /// <summary>
        /// Goes off once when the present time reaches the destination time: it plays the chosen
        /// file, or else the default alarm, and shows the reminder message.
        /// </summary>
        public void Check_For_Alarm()
        {
            // Refreshing first means the comparison below always uses the current minute, whatever
            // the caller last drew.
            Update_PresentTime();

            // Numbers are compared as numbers, since Dest_Day may read "5" where P_Day reads "05".
            if (Alerted == false
                && Dest_Month == P_Month
                && Convert.ToInt64(Dest_Day) == Convert.ToInt64(P_Day)
                && Convert.ToInt64(Dest_Year) == Convert.ToInt64(P_Year)
                && Convert.ToInt64(Dest_Hour) == Convert.ToInt64(P_Hour)
                && Convert.ToInt64(Dest_Min) == Convert.ToInt64(P_Min)
                && DT_AM_PM == PT_AM_PM)
            {
                // Alerted is set before anything plays or the message box opens, so any later call
                // finds it true and does nothing. That includes a call made while the blocking
                // message box is still up. The alarm therefore fires at most once while the flag
                // stays true.
                Alerted = true;
                // A chosen file takes priority over the default alarm. With an empty path it falls
                // back to the built-in reminder sound, but only when Default_Alarm is set. With
                // neither, only the message box appears.
                if (PlayAudioVideo && Reminder_Audio_Video_Path != "")
                {
                    sfx_player.URL = Reminder_Audio_Video_Path;
                    sfx_player.Ctlcontrols.play();
                }
                else if (Default_Alarm)
                {
                    PlaySFX("reminder.mp3");
                }
                MessageBox.Show(Reminder_MSG);
            }
        }

        /// <summary>
        /// Reads DateTime.Now once, so every field comes from the same instant and a minute rolling
        /// over partway through cannot mix values. At 14:05 on 3 March it sets P_Month "MAR", P_Day
        /// "03", P_Year "2-digit-free" four-digit year, PT_AM_PM "PM", P_Hour "02" and P_Min "05".
        /// All fields are static, so every caller shares them.
        /// </summary>
        public static void Update_PresentTime()
        {
            // ************* To update each individual display ******************
            DateTime DT_Now = DateTime.Now;
            
            
            //--------- MONTH ---------
            P_Month = GetMonth(DT_Now.Month);

            //--------- DAY ---------
            if (DT_Now.Day < 10)
            {
                P_Day = "0" + DT_Now.Day.ToString();
            }
            else
            {
                P_Day = DT_Now.Day.ToString();
            }

            //--------- YEAR ---------
            P_Year = DT_Now.Year.ToString();
            // Hours 0 to 11 count as AM and 12 to 23 as PM, which matches Get_Hour turning 0 into
            // "12" and 12 into "12".
            if (DT_Now.Hour < 12)
            {
                PT_AM_PM = "AM";
            }
            else
            {
                PT_AM_PM = "PM";
            }

            //--------- HOUR ---------
            if (Convert.ToInt64(Get_Hour(DT_Now.Hour)) < 10)
            {
                P_Hour = "0"+Get_Hour(DT_Now.Hour);
            } else
            {
                P_Hour = Get_Hour(DT_Now.Hour);
            }
            
            //--------- MIN ---------
            if (DT_Now.Minute < 10)
            {
                P_Min = "0" + DT_Now.Minute.ToString();
            }
            else
            {
                P_Min = DT_Now.Minute.ToString();
            }
        }
        
        /// <summary>
        /// The stream is left open, since GDI+ expects the stream behind an Image to remain open
        /// for the image's lifetime. Text that is not valid Base64 gives
        /// the blank placeholder picture from the resources instead of throwing.
        /// </summary>
        public static Image Decode64(string base64String)
        {
            byte[] bytes;
            try
            {
                // Only FormatException is caught. A null string still throws
                // ArgumentNullException, and valid Base64 that is not an image throws
                // ArgumentException from Image.FromStream.
                bytes = Convert.FromBase64String(base64String);
            }
            catch (FormatException)
            {
                return Resources.LCD_Blank;
            }
            // The true argument asks GDI+ to apply colour management embedded in the image data.
            return Image.FromStream(new MemoryStream(bytes, 0, bytes.Length), true);
        }

        //resize image to fit screen
        public static System.Drawing.Image resizeImage(System.Drawing.Image image, int width, int height)
        {
            // Stretches the whole source to exactly width by height, so the aspect ratio is not
            // kept. Both sizes must be positive or Bitmap throws. The caller owns the returned
            // bitmap and must dispose it.
            Rectangle destRect;
            var destImage = new Bitmap(width, height);

            // Copying the source DPI keeps the new bitmap's physical size consistent when it is
            // later drawn with DPI-aware overloads.
            destImage.SetResolution(image.HorizontalResolution, image.VerticalResolution);

            using (var graphics = Graphics.FromImage(destImage))
            {
                using (var wrapMode = new ImageAttributes())
                {
                    // TileFlipXY makes scaling sample mirrored pixels past the edges instead of
                    // transparent ones, which stops a faint halo along the border of the result.
                    wrapMode.SetWrapMode(System.Drawing.Drawing2D.WrapMode.TileFlipXY);
                    
                    destRect = new Rectangle(0, 0, width, height);
                    graphics.DrawImage(image, destRect, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, wrapMode);
                }
            }

            return destImage;
           
        }

        //Draw AM/PM Lights
        public static void Draw_AMPM_Light(PaintEventArgs e, Image img)
        {
            
            // Draws straight into img, so the lights appear only once the caller shows that image
            // again.
            Graphics g = Graphics.FromImage(img);
            // Each light uses only the top-left 32 by 16 pixels of its source image.
            Rectangle lightsource = new Rectangle(0, 0, 32, 16);
            // Green marks the present-time row, red the destination row and yellow the
            // last-recording row. In each row one of two positions lights for AM or PM. Any other
            // value, such as an empty string, leaves both lights off.
            if (PT_AM_PM == "AM")
            {
                g.DrawImage(blink_green, 812, 318, lightsource, GraphicsUnit.Pixel);
            } else
                if (PT_AM_PM == "PM")
                {
                g.DrawImage(blink_green, 813, 372, lightsource, GraphicsUnit.Pixel);
            }

            if (DT_AM_PM == "AM")
            {
                g.DrawImage(blink_red, 815, 73, lightsource, GraphicsUnit.Pixel);
            }
            else
                if (DT_AM_PM == "PM")
            {
                g.DrawImage(blink_red, 814, 128, lightsource, GraphicsUnit.Pixel);
            }

            if (LTD_AM_PM == "AM")
            {
                g.DrawImage(blink_yellow, 815, 555, lightsource, GraphicsUnit.Pixel);
            }
            else
                if (LTD_AM_PM == "PM")
                {
                g.DrawImage(blink_yellow, 815, 610, lightsource, GraphicsUnit.Pixel);
            }

            g.Dispose();
        }

        /// <summary>
        /// Draws the red, green and yellow indicator images at their native size on the
        /// destination, present and last-recording rows. While blinky_On is false the image is left
        /// unchanged, so the indicators appear only on frames drawn while it is true.
        /// </summary>
        public static void DrawBlinky(PaintEventArgs e, Image img)
        {
            Graphics g = Graphics.FromImage(img);
            if (blinky_On == true)
            {
                g.DrawImage(blink_red, 1004, 86);
                g.DrawImage(blink_green, 1000, 333);
                g.DrawImage(blink_yellow, 1000, 568);
            }
            g.Dispose();
        }

        /// <summary>
        /// Paints each row twice: first dim placeholder digits, then the real values in the lit
        /// colour at the same positions. The lit text sits on top of the unlit segments. pfc must
        /// already hold a font from setupFont, or Families[0] throws IndexOutOfRangeException.
        /// </summary>
        public static void Display_Date_Time(PaintEventArgs e, Image img)
        {
            Font datetimefont_Dead = new Font(pfc.Families[0], 120f, FontStyle.Regular, GraphicsUnit.Pixel);
            Font datetimefont_Destination = new Font(pfc.Families[0], 120f, FontStyle.Regular, GraphicsUnit.Pixel);
            Font datetimefont_Present = new Font(pfc.Families[0], 120, FontStyle.Regular, GraphicsUnit.Pixel);
            Font datetimefont_Last_Recording = new Font(pfc.Families[0], 120f, FontStyle.Regular, GraphicsUnit.Pixel);

            float x, y;
            Brush displayBrush_Dead, displayBrush_Destination, displayBrush_Present, displayBrush_Last_recording;
            Graphics g = Graphics.FromImage(img);
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
            
            StringFormat stringformat = new StringFormat();
            stringformat.LineAlignment = StringAlignment.Center;
            stringformat.Alignment = StringAlignment.Center;
            // *************************** BACKGROUND FONT ******************************
            displayBrush_Dead = new SolidBrush(ColorTranslator.FromHtml("#310001"));
                                                                                      // =================== Destination ============================
            x = 93;             y = 60;
            // The month placeholder uses the letter O, since the month is shown as three letters
            // rather than digits.
            g.DrawString("OOO", datetimefont_Destination, displayBrush_Dead, x, y);
            x = 345;            y = 55;
            g.DrawString("00", datetimefont_Destination, displayBrush_Dead, x, y);
            x = 526;            y = 55;
            g.DrawString("0000", datetimefont_Destination, displayBrush_Dead, x, y);
            x = 848;            y = 55;
            g.DrawString("00", datetimefont_Destination, displayBrush_Dead, x, y);
            x = 1025;            y = 55;
            g.DrawString("00", datetimefont_Destination, displayBrush_Dead, x, y);

            displayBrush_Dead.Dispose();
            // Disposing before reassigning releases each dim brush, leaving only the last one for
            // the cleanup at the end.
            displayBrush_Dead = new SolidBrush(ColorTranslator.FromHtml("#003000"));
                                                                                      // =================== Present Time ============================
            x = 95;            y = 300;
            g.DrawString("OOO", datetimefont_Present, displayBrush_Dead, x, y);
            x = 344;            y = 300;
            g.DrawString("00", datetimefont_Present, displayBrush_Dead, x, y);
            x = 525;            y = 300;
            g.DrawString("0000", datetimefont_Present, displayBrush_Dead, x, y);
            x = 850;            y = 300;
            g.DrawString("00", datetimefont_Present, displayBrush_Dead, x, y);
            x = 1023;            y = 300;
            g.DrawString("00", datetimefont_Present, displayBrush_Dead, x, y);

            displayBrush_Dead.Dispose();
            displayBrush_Dead = new SolidBrush(ColorTranslator.FromHtml("#241e00"));
                                                                                      // ========================= Last Recording =======================
            x = 95;            y = 535;
            g.DrawString("OOO", datetimefont_Last_Recording, displayBrush_Dead, x, y);
            x = 344;            y = 535;
            g.DrawString("00", datetimefont_Last_Recording, displayBrush_Dead, x, y);
            x = 525;            y = 535;
            g.DrawString("0000", datetimefont_Last_Recording, displayBrush_Dead, x, y);
            x = 845;            y = 530;
            g.DrawString("00", datetimefont_Last_Recording, displayBrush_Dead, x, y);
            x = 1023;            y = 530;
            g.DrawString("00", datetimefont_Last_Recording, displayBrush_Dead, x, y);
            
            displayBrush_Destination = new SolidBrush(ColorTranslator.FromHtml("#FF0000"));
            //--- Month---
            x = 93;            y = 60;
            // Month names are drawn as stored, with no padding.
            g.DrawString(Dest_Month, datetimefont_Destination, displayBrush_Destination, x, y);
            
            displayBrush_Destination.Dispose();
            displayBrush_Destination = new SolidBrush(ColorTranslator.FromHtml("#FF0000"));
            //--- Day ---
            x = 345;            y = 55;
            // Destination day and hour are padded here because they may be stored without a
            // leading zero. For example Dest_Day "7" is drawn as "07". Convert.ToInt64 throws
            // FormatException if the text is not a number.
            if (Convert.ToInt64(Dest_Day) < 10)
            {
                g.DrawString("0" + Dest_Day, datetimefont_Destination, displayBrush_Destination, x, y);
            } else
            {
                g.DrawString(Dest_Day, datetimefont_Destination, displayBrush_Destination, x, y);
            }

            displayBrush_Destination.Dispose();
            displayBrush_Destination = new SolidBrush(ColorTranslator.FromHtml("#FF0000"));
            //--- Year ---
            x = 526;            y = 55;
            g.DrawString(Dest_Year, datetimefont_Destination, displayBrush_Destination, x, y);

            displayBrush_Destination.Dispose();
            displayBrush_Destination = new SolidBrush(ColorTranslator.FromHtml("#FF0000"));
            //--- Hour ---
            x = 848;            y = 55;
            if (Convert.ToInt64(Dest_Hour) < 10)
            {
                g.DrawString("0" + Dest_Hour, datetimefont_Destination, displayBrush_Destination, x, y);
            }
            else
            {
                g.DrawString(Dest_Hour, datetimefont_Destination, displayBrush_Destination, x, y);
            }

            displayBrush_Destination.Dispose();
            displayBrush_Destination = new SolidBrush(ColorTranslator.FromHtml("#FF0000"));
            //--- Min ---
            x = 1025;            y = 55;
            if (Convert.ToInt64(Dest_Min) < 10)
            {
                // Minutes also check for an existing leading zero. "07" is drawn as it is, while
                // "7" becomes "07". Values of 10 and above skip to the branch below.
                if (Dest_Min.Substring(0,1) == "0")
                {
                    g.DrawString(Dest_Min, datetimefont_Destination, displayBrush_Destination, x, y);
                }
                else
                {
                    g.DrawString("0" + Dest_Min, datetimefont_Destination, displayBrush_Destination, x, y);
                }
            }
            else
            {
                g.DrawString(Dest_Min, datetimefont_Destination, displayBrush_Destination, x, y);
            }

            #region Present Time
            //--- Month---
            displayBrush_Present = new SolidBrush(ColorTranslator.FromHtml("#00ff00"));
            // Present-time strings are drawn unchanged, since Update_PresentTime has already
            // zero-padded them.
            x = 95;            y = 300;
            g.DrawString(P_Month, datetimefont_Present, displayBrush_Present, x, y);

            
            //--- Day ---
            x = 344;
            g.DrawString(P_Day, datetimefont_Present, displayBrush_Present, x, y);

            
            //--- Year ---
            x = 525;
            g.DrawString(P_Year, datetimefont_Present, displayBrush_Present, x, y);

            
            //--- Hour ---
            x = 850;
            g.DrawString(P_Hour, datetimefont_Present, displayBrush_Present, x, y);

            x = 1023;
            //--- Min ---
            g.DrawString(P_Min, datetimefont_Present, displayBrush_Present, x, y);
            #endregion
            #region LastRecording
            //--- Month---
            displayBrush_Last_recording = new SolidBrush(ColorTranslator.FromHtml("#FDDA1F"));
            x = 95;            y = 535;
            g.DrawString(LTD_Month, datetimefont_Last_Recording, displayBrush_Last_recording, x, y);

            
            //--- Day ---
            x = 344;
            // Last-recording day, hour and minute are padded here the same way as the destination
            // fields. "3" becomes "03", while "12" is drawn as stored.
            if (Convert.ToInt64(LTD_Day) < 10)
            {
                g.DrawString("0" + LTD_Day, datetimefont_Last_Recording, displayBrush_Last_recording, x, y);
            }
            else
            {
                g.DrawString(LTD_Day, datetimefont_Last_Recording, displayBrush_Last_recording, x, y);
            }

            
            //--- Year ---
            x = 525;            y = 535;
            g.DrawString(LTD_Year, datetimefont_Last_Recording, displayBrush_Last_recording, x, y);

            
            //--- Hour ---
            x = 845;            y = 530;
            if (Convert.ToInt64(LTD_Hour) < 10)
            {
                g.DrawString("0" + LTD_Hour, datetimefont_Last_Recording, displayBrush_Last_recording, x, y);
            }
            else
            {
                g.DrawString(LTD_Hour, datetimefont_Last_Recording, displayBrush_Last_recording, x, y);
            }

            x = 1023;            y = 530;
            if (Convert.ToInt64(LTD_Min) < 10)
            {
                g.DrawString("0" + LTD_Min, datetimefont_Last_Recording, displayBrush_Last_recording, x, y);
            }
            else
            {
                g.DrawString(LTD_Min, datetimefont_Last_Recording, displayBrush_Last_recording, x, y);
            }
            
            
            #endregion
            // By this point displayBrush_Dead holds the last-recording placeholder brush. The two
            // earlier placeholder brushes were disposed when they were replaced.
            displayBrush_Dead.Dispose();
            displayBrush_Destination.Dispose();
            displayBrush_Present.Dispose();
            displayBrush_Last_recording.Dispose();
            datetimefont_Dead.Dispose();
            datetimefont_Destination.Dispose();
            datetimefont_Present.Dispose();
            datetimefont_Last_Recording.Dispose();
            stringformat.Dispose();
            g.Dispose();

        }

        /// <summary>
        /// Provide the hour as per the 24hr clock, then the converted 12hr clock will be returned as a string
        /// </summary>
        private static string Get_Hour(long hr)
        {
            // Maps 24-hour values to unpadded 12-hour strings. 0 gives "12", 12 gives "12", 13
            // gives "1" and 23 gives "11". Any value outside 0 to 23 returns an empty string, but
            // DateTime.Hour, the only source in this file, always lies in range.
            var hour = "";
            switch (hr)
            {
                case 0:
                    hour = "12";
                    break;
                case 1:
                    hour = "1";
                    break;
                case 2:
                    hour = "2";
                    break;
                case 3:
                    hour = "3";
                    break;
                case 4:
                    hour = "4";
                    break;
                case 5:
                    hour = "5";
                    break;
                case 6:
                    hour = "6";
                    break;
                case 7:
                    hour = "7";
                    break;
                case 8:
                    hour = "8";
                    break;
                case 9:
                    hour = "9";
                    break;
                case 10:
                    hour = "10";
                    break;
                case 11:
                    hour = "11";
                    break;
                case 12:
                    hour = "12";
                    break;
                case 13:
                    hour = "1";
                    break;
                case 14:
                    hour = "2";
                    break;
                case 15:
                    hour = "3";
                    break;
                case 16:
                    hour = "4";
                    break;
                case 17:
                    hour = "5";
                    break;
                case 18:
                    hour = "6";
                    break;
                case 19:
                    hour = "7";
                    break;
                case 20:
                    hour = "8";
                    break;
                case 21:
                    hour = "9";
                    break;
                case 22:
                    hour = "10";
                    break;
                case 23:
                    hour = "11";
                    break;
            }
            return hour;
        }

        /// <summary>
        /// Writes the embedded font to a Font subfolder under the roaming application-data folder,
        /// hides it, and loads it into pfc. This must run before Display_Date_Time, which reads
        /// pfc.Families[0].
        /// </summary>
        private static void setupFont()
        {
            // Application data folder
            String folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Talmenia_VTC");


            // Check if directory exists
            if (!File.Exists(folder + "\\Font"))
            {
                // CreateDirectory creates the parent folder and the Font subfolder together, and
                // does nothing if they already exist.
                Directory.CreateDirectory(Path.Combine(folder + "\\Font"));
            }

            // Make sure it doesn't exist before
            if (File.Exists(Path.Combine(new string[] { folder + "\\Font\\Digital.ttf" })))
                File.Delete(Path.Combine(new string[] { folder + "\\Font\\Digital.ttf" }));

            // Create the file
            File.WriteAllBytes(Path.Combine(new string[] { folder + "\\Font\\Digital.ttf" }), Resources.Digital);

            // Hide the file
            File.SetAttributes(folder + "\\Font\\Digital.ttf", File.GetAttributes(folder + "\\Font\\Digital.ttf") | FileAttributes.Hidden);


            // PrivateFontCollection reads the font from this path, so the file is left on disk
            // rather than deleted after loading.
            pfc.AddFontFile(folder + "\\Font\\Digital.ttf");

            File.SetAttributes(folder, File.GetAttributes(folder) | FileAttributes.Normal);
        }


        // This is for converting code to 3 letter words using the months of the year to display it
        public static string GetMonth(long Mth)
        {
            string Mth_AlphaShort = "";
            // Subtracting one maps months 1 to 12 onto cases 0 to 11, so 3 becomes case 2, giving
            // "MAR". Any other value returns an empty string. Update_PresentTime passes
            // DateTime.Month, which is always 1 to 12.
            switch (Mth - 1)
            {
                case 0:
                    Mth_AlphaShort = "JAN";
                    break;
                case 1:
                    Mth_AlphaShort = "FEB";
                    break;
                case 2:
                    Mth_AlphaShort = "MAR";
                    break;
                case 3:
                    Mth_AlphaShort = "APR";
                    break;
                case 4:
                    Mth_AlphaShort = "MAY";
                    break;
                case 5:
                    Mth_AlphaShort = "JUN";
                    break;
                case 6:
                    Mth_AlphaShort = "JUL";
                    break;
                case 7:
                    Mth_AlphaShort = "AUG";
                    break;
                case 8:
                    Mth_AlphaShort = "SEP";
                    break;
                case 9:
                    Mth_AlphaShort = "OCT";
                    break;
                case 10:
                    Mth_AlphaShort = "NOV";
                    break;
                case 11:
                    Mth_AlphaShort = "DEC";
                    break;
            }
            return Mth_AlphaShort;
        }

        /// <summary>
        /// The reverse of GetMonth: it turns a three-letter upper-case name into 1 to 12. Matching
        /// is case-sensitive, so "mar" or any unknown or empty text returns 0. Unlike GetMonth,
        /// this is an instance method.
        /// </summary>
        public int GetMonthNumber(string Mth)
        {
            int Mth_Num = 0;
            switch (Mth)
            {
                case "JAN":
                    Mth_Num = 1;
                    break;
                case "FEB":
                    Mth_Num = 2;
                    break;
                case "MAR":
                    Mth_Num = 3;
                    break;
                case "APR":
                    Mth_Num = 4;
                    break;
                case "MAY":
                    Mth_Num = 5;
                    break;
                case "JUN":
                    Mth_Num = 6;
                    break;
                case "JUL":
                    Mth_Num = 7;
                    break;
                case "AUG":
                    Mth_Num = 8;
                    break;
                case "SEP":
                    Mth_Num = 9;
                    break;
                case "OCT":
                    Mth_Num = 10;
                    break;
                case "NOV":
                    Mth_Num = 11;
                    break;
                case "DEC":
                    Mth_Num = 12;
                    break;
            }
            return Mth_Num;
        }

    }

}
