using System;
using System.IO;
using System.Drawing.Drawing2D;
using System.Media;
using System.Windows.Forms;
using System.Security;
using AxWMPLib;

namespace VTC
{
	public partial class Form1 : Form
	{
		static bool LoadDestTime (  ) {
    		string appDataPath = System.IO.Path.Combine( Environment.GetFolderPath
    		                                 (Environment.SpecialFolder.ApplicationData),
    		                                 "Talmenia_VTC");
    		                        
			if (!(File.Exists(appDataPath + "\\dt.prefs"))) {
				return false;
			}
			using (StreamReader ds = new StreamReader(appDataPath + "\\dt.prefs")) {
				
				// The first line of dt.prefs is read and discarded, so the month is always the
				// second line; the file layout must keep a leading line.
				string cfg = ds.ReadLine();
				Dest_Month = ds.ReadLine();
				Dest_Day = ds.ReadLine();
				Dest_Year = ds.ReadLine();
				Dest_Hour = ds.ReadLine();
				Dest_Min = ds.ReadLine();
				string ud = ds.ReadLine();
				// Anything other than exactly "AM", including a missing line, loads as "PM".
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
		
		static void SaveLTD() {
			DateTime now = DateTime.Now;
			
    		string appDataPath = System.IO.Path.Combine( Environment.GetFolderPath
    		                                 (Environment.SpecialFolder.ApplicationData),
    		                                 "Talmenia_VTC");
	    	    		
			Directory.CreateDirectory(appDataPath);
			// The old file is removed before rewriting; Directory.CreateDirectory above ensures
			// the folder exists for both steps.
			File.Delete(appDataPath + "\\ltd.prefs");
			using (TextWriter tw = new StreamWriter(appDataPath + "\\ltd.prefs")) {
					tw.WriteLine (Form1.GetMonth (now.Month));
					tw.WriteLine (now.Day);
					tw.WriteLine (now.Year);
					tw.WriteLine(Form1.Get_Hour (now.Hour));
					tw.WriteLine(now.Minute);
					// The AM/PM marker comes from LTD_AM_PM, not from now.Hour, so the saved
					// period matches whatever that field held when this was called.
					if (Form1.LTD_AM_PM == "AM") {
						tw.WriteLine("AM");
					} else {
						tw.WriteLine("PM");
					}
				tw.Flush();
				tw.Close();
				tw.Dispose();
			}
		}
		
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
		
		static bool LoadAlarm ( ) {
    		string appDataPath = System.IO.Path.Combine( Environment.GetFolderPath
    		                                 (Environment.SpecialFolder.ApplicationData),
    		                                 "Talmenia_VTC");
	    	    		
		 	// With no alarm file the reminder is forced Off, while the other alarm settings keep
		 	// their current values.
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
                // Any value other than "on" or "off" leaves PlayAudioVideo as it was rather than
                // resetting it.
                if (ud == "on") {
                    PlayAudioVideo = true;
                } else if (ud == "off") {
                    PlayAudioVideo = false;
                }
                ud = ds.ReadLine();
                // If the file ends before this line, ReadLine returns null and Length throws, so
                // alm.prefs must hold at least three lines.
                if (ud.Length == 0) {
                    Reminder_Audio_Video_Path = "";
                } else {
                    Reminder_Audio_Video_Path = ud;
                }
                // The fourth line is read and discarded, and the fifth is taken as the reminder
                // message, so the message must stay on the fifth line.
                ud = ds.ReadLine();
                Reminder_MSG = ds.ReadLine();
                ud = ds.ReadLine();

                // As with PlayAudioVideo, an unrecognised or missing sixth line leaves
                // Default_Alarm unchanged.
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
		
	
	}
}
