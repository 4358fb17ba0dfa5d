/*
 * Saves and restores the clock's settings as plain text files, one value per line, in a
 * Talmenia_VTC folder under the user's application-data directory. Each Save method creates the
 * folder, deletes the old file and writes its values in a fixed order. The matching Load method
 * reads the lines back in that same order into static fields, or into the form's bounds. Loaders
 * return false when their file is missing, so callers can keep defaults; a saver and its loader
 * must change together.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace VTC
{
	public partial class Form1 : Form
	{
		/// <summary>
		/// Restores the destination time from dt.prefs into the Dest_ fields and DT_AM_PM, which
		/// SaveDestTime wrote from the settings window.
		/// </summary>
		static bool LoadDestTime (  ) {
    		string appDataPath = System.IO.Path.Combine( Environment.GetFolderPath
    		                                 (Environment.SpecialFolder.ApplicationData),
    		                                 "Talmenia_VTC");
    		                        
			if (!(File.Exists(appDataPath + "\\dt.prefs"))) {
				return false;
			}
			using (StreamReader ds = new StreamReader(appDataPath + "\\dt.prefs")) {
				
				// Discards the blank line that SaveDestTime writes first, so the month lands in
				// Dest_Month.
				ds.ReadLine();
				Dest_Month = ds.ReadLine();
				Dest_Day = ds.ReadLine();
				Dest_Year = ds.ReadLine();
				Dest_Hour = ds.ReadLine();
				Dest_Min = ds.ReadLine();
				string ud = ds.ReadLine();
				// Only the exact text "AM" gives AM; any other value, including a missing line,
				// becomes "PM".
				if (ud == "AM") {
					DT_AM_PM = "AM";
				} else {
					DT_AM_PM = "PM";
				}
				ds.Close();
				ds.Dispose();
			}
			return true;
		}
		
		/// <summary>
		/// Records the current moment in ltd.prefs as month, day, year, hour, minute and AM/PM, for
		/// LoadLTD to read back.
		/// </summary>
		static void SaveLTD() {
			DateTime now = DateTime.Now;
			
    		string appDataPath = System.IO.Path.Combine( Environment.GetFolderPath
    		                                 (Environment.SpecialFolder.ApplicationData),
    		                                 "Talmenia_VTC");
	    	    		
			Directory.CreateDirectory(appDataPath);
			// Deleting first means the writer below always starts a fresh file rather than reusing
			// the old one.
			File.Delete(appDataPath + "\\ltd.prefs");
			using (TextWriter tw = new StreamWriter(appDataPath + "\\ltd.prefs")) {
					// Month and hour go through GetMonth and Get_Hour, so the file holds their
					// text rather than the raw DateTime numbers.
					tw.WriteLine (Form1.GetMonth (now.Month));
					tw.WriteLine (now.Day);
					tw.WriteLine (now.Year);
					tw.WriteLine(Form1.Get_Hour (now.Hour));
					tw.WriteLine(now.Minute);
					// The AM/PM marker comes from now.Hour, as in Update_PresentTime: hours 0 to
					// 11 count as AM.
					if (now.Hour < 12) {
						tw.WriteLine("AM");
					} else {
						tw.WriteLine("PM");
					}
				tw.Flush();
				tw.Close();
				tw.Dispose();
			}
		}
		
		/// <summary>
		/// Reads ltd.prefs into the LTD_ fields; unlike dt.prefs, this file has no leading blank
		/// line, so the month is the first line.
		/// </summary>
		static bool LoadLTD (  ) {
    		string appDataPath = System.IO.Path.Combine( Environment.GetFolderPath
    		                                 (Environment.SpecialFolder.ApplicationData),
    		                                 "Talmenia_VTC");
			if (!(File.Exists(appDataPath + "\\ltd.prefs"))) {
				return false;
			}
			using (StreamReader ds = new StreamReader(appDataPath + "\\ltd.prefs")) {
				LTD_Month = ds.ReadLine();
				LTD_Day = ds.ReadLine();
				LTD_Year = ds.ReadLine();
				LTD_Hour = ds.ReadLine();
				LTD_Min = ds.ReadLine();
				string ud = ds.ReadLine();
				if (ud == "AM") {
					LTD_AM_PM = "AM";
				} else {
					LTD_AM_PM = "PM";
				}
				ds.Close();
				ds.Dispose();
			}
			return true;
		}
		
		/// <summary>
		/// Restores the reminder settings from alm.prefs, whose six lines SaveAlarm writes in this
		/// order.
		/// </summary>
		static bool LoadAlarm ( ) {
    		string appDataPath = System.IO.Path.Combine( Environment.GetFolderPath
    		                                 (Environment.SpecialFolder.ApplicationData),
    		                                 "Talmenia_VTC");
	    	    		
		 	// With no file the reminder is switched off before returning false, so it never stays
		 	// on from an earlier value.
		 	if (!(File.Exists(appDataPath + "\\alm.prefs"))) {
		 		Reminder_On_Off = "Off";
		 		return false;
		 	}
		 	
			using (StreamReader ds = new StreamReader(appDataPath + "\\alm.prefs")) {
				string cfg;
				cfg = ds.ReadLine();
                  if (cfg == "on") {
                    Reminder_On_Off = "On";
                } else {
                    Reminder_On_Off = "Off";
                }
                string ud = ds.ReadLine();
                // Only exact "on" or "off" changes PlayAudioVideo; any other text leaves its
                // current value. Default_Alarm below follows the same rule.
                if (ud == "on") {
                    PlayAudioVideo = true;
                } else if (ud == "off") {
                    PlayAudioVideo = false;
                }
                ud = ds.ReadLine();
                // An empty third line sets the media path to the empty string.
                if (ud.Length == 0) {
                    Reminder_Audio_Video_Path = "";
                } else {
                    Reminder_Audio_Video_Path = ud;
                }
                // Skips the blank fourth line that SaveAlarm writes before the message.
                ds.ReadLine();
                Reminder_MSG = ds.ReadLine();
                ud = ds.ReadLine();

                if (ud == "off") {
                    Default_Alarm = false;
				} else if (ud == "on") {
				    Default_Alarm = true;
				}

				ds.Close();
				ds.Dispose();
			}
			return true;
		 }

		/// <summary>
		/// Writes the destination date and time as entered in the settings window, in the order
		/// LoadDestTime reads them.
		/// </summary>
		static void SaveDestTime (SettingsWin sWin) {
    		string appDataPath = System.IO.Path.Combine( Environment.GetFolderPath
    		                                 (Environment.SpecialFolder.ApplicationData),
    		                                 "Talmenia_VTC");

			Directory.CreateDirectory(appDataPath);
			File.Delete(appDataPath + "\\dt.prefs");
			using (TextWriter tw = new StreamWriter(appDataPath + "\\dt.prefs")) {
					// LoadDestTime skips the first line, so it is left empty.
					tw.WriteLine ();
					tw.WriteLine (sWin.Dest_Month_Box.Text);
					tw.WriteLine (sWin.Dest_Day_Num.Value);
					tw.WriteLine (sWin.Dest_Year_Num.Value);
					tw.WriteLine (sWin.Dest_Hour_Num.Value);
					tw.WriteLine (sWin.Dest_Min_Num.Value);
					tw.WriteLine (sWin.AM_PM_Box.Text);
				tw.Flush();
				tw.Close();
				tw.Dispose();
			}
		}
		
		/// <summary>
		/// Stores the reminder switch, media switch, media path, message and default-alarm switch
		/// from the settings window as lines of alm.prefs.
		/// </summary>
		static void SaveAlarm (SettingsWin sWin) {
    		string appDataPath = System.IO.Path.Combine( Environment.GetFolderPath
    		                                 (Environment.SpecialFolder.ApplicationData),
    		                                 "Talmenia_VTC");

			Directory.CreateDirectory(appDataPath);
			File.Delete(appDataPath + "\\alm.prefs");
			using (TextWriter tw = new StreamWriter(appDataPath + "\\alm.prefs")) {
					// Check boxes are saved as lowercase "on"/"off", which are the exact strings
					// LoadAlarm compares against.
					tw.WriteLine (sWin.Reminder_Check.Checked ? "on" : "off");
					tw.WriteLine (sWin.PlayAudioVideo_Check.Checked ? "on" : "off");
					tw.WriteLine (sWin.Path_Box.Text);
					// LoadAlarm skips the fourth line, so it is left empty.
					tw.WriteLine ();
					tw.WriteLine (sWin.MSG_Box.Text);
					tw.WriteLine (sWin.Default_Alarm_Check.Checked ? "on" : "off");
				tw.Flush();
				tw.Close();
				tw.Dispose();
			}
		}
		
		/// <summary>
		/// Stores the window's left, top, width and height as four numeric lines in win.prefs.
		/// </summary>
		static void SaveWindow_Settings (Form1 form) {
    		string appDataPath = System.IO.Path.Combine( Environment.GetFolderPath
    		                                 (Environment.SpecialFolder.ApplicationData),
    		                                 "Talmenia_VTC");

			Directory.CreateDirectory(appDataPath);
			File.Delete(appDataPath + "\\win.prefs");
			using (TextWriter tw = new StreamWriter(appDataPath + "\\win.prefs")) {
					tw.WriteLine (form.Left);
					tw.WriteLine (form.Top);
					tw.WriteLine (form.Width);
					tw.WriteLine (form.Height);
				tw.Flush();
				tw.Close();
				tw.Dispose();
			}
		}
		
		/// <summary>
		/// Moves and resizes the form from win.prefs; each line is converted with Convert.ToInt32
		/// in the order SaveWindow_Settings wrote them.
		/// </summary>
		static bool LoadWindow_Settings (Form1 form) {
    		string appDataPath = System.IO.Path.Combine( Environment.GetFolderPath
    		                                 (Environment.SpecialFolder.ApplicationData),
    		                                 "Talmenia_VTC");

			// With no file, the designer's placement stays.
			if (!(File.Exists(appDataPath + "\\win.prefs"))) {
				return false;
			}
			using (StreamReader ds = new StreamReader(appDataPath + "\\win.prefs")) {
				form.Left = Convert.ToInt32(ds.ReadLine());
				form.Top = Convert.ToInt32(ds.ReadLine());
				form.Width = Convert.ToInt32(ds.ReadLine());
				form.Height = Convert.ToInt32(ds.ReadLine());
				ds.Close();
				ds.Dispose();
			}
			return true;
		}
		
		/// <summary>
		/// Puts the form back to the bounds held in the def_ fields, without touching win.prefs.
		/// </summary>
		static void SetToDefault (Form1 form) {
			form.Left = def_left;
			form.Top = def_top;
			form.Width = def_width;
			form.Height = def_height;
		}
	
	}
}
