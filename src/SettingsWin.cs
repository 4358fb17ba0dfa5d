using System.Drawing;
using System.Windows.Forms;

namespace VTC
{
    /// <summary>
    /// The Settings dialog. openSettings fills it from the current values and, on OK, saves what
    /// it holds; the numbers come from ranges, since the display converts them with Convert.ToInt64.
    /// </summary>
    public class SettingsWin : Form
    {
        public ComboBox Dest_Month_Box;
        public NumericUpDown Dest_Day_Num;
        public NumericUpDown Dest_Year_Num;
        public NumericUpDown Dest_Hour_Num;
        public NumericUpDown Dest_Min_Num;
        public ComboBox AM_PM_Box;
        public CheckBox Reminder_Check;
        public CheckBox PlayAudioVideo_Check;
        public TextBox Path_Box;
        public TextBox MSG_Box;
        public CheckBox Default_Alarm_Check;
        public Button OK_Button;
        public Button Cancel_Button;

        public SettingsWin()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.Dest_Month_Box = new ComboBox();
            this.Dest_Month_Box.DropDownStyle = ComboBoxStyle.DropDownList;
            this.Dest_Month_Box.Items.AddRange(new object[] {
            "JAN", "FEB", "MAR", "APR", "MAY", "JUN", "JUL", "AUG", "SEP", "OCT", "NOV", "DEC"});
            this.Dest_Day_Num = Range(1, 31);
            this.Dest_Year_Num = Range(1, 9999);
            this.Dest_Hour_Num = Range(1, 12);
            this.Dest_Min_Num = Range(0, 59);
            this.AM_PM_Box = new ComboBox();
            this.AM_PM_Box.DropDownStyle = ComboBoxStyle.DropDownList;
            this.AM_PM_Box.Items.AddRange(new object[] { "AM", "PM" });
            this.Reminder_Check = new CheckBox();
            this.PlayAudioVideo_Check = new CheckBox();
            this.Path_Box = new TextBox();
            this.MSG_Box = new TextBox();
            this.Default_Alarm_Check = new CheckBox();

            AddRow(0, "Month", this.Dest_Month_Box);
            AddRow(1, "Day", this.Dest_Day_Num);
            AddRow(2, "Year", this.Dest_Year_Num);
            AddRow(3, "Hour", this.Dest_Hour_Num);
            AddRow(4, "Minute", this.Dest_Min_Num);
            AddRow(5, "AM/PM", this.AM_PM_Box);
            AddRow(6, "Reminder on", this.Reminder_Check);
            AddRow(7, "Play a file", this.PlayAudioVideo_Check);
            AddRow(8, "File path", this.Path_Box);
            AddRow(9, "Message", this.MSG_Box);
            AddRow(10, "Default alarm", this.Default_Alarm_Check);

            this.OK_Button = new Button();
            this.OK_Button.DialogResult = DialogResult.OK;
            this.OK_Button.Location = new Point(176, 320);
            this.OK_Button.Text = "OK";
            this.Cancel_Button = new Button();
            this.Cancel_Button.DialogResult = DialogResult.Cancel;
            this.Cancel_Button.Location = new Point(257, 320);
            this.Cancel_Button.Text = "Cancel";
            this.Controls.Add(this.OK_Button);
            this.Controls.Add(this.Cancel_Button);

            this.AcceptButton = this.OK_Button;
            this.CancelButton = this.Cancel_Button;
            this.ClientSize = new Size(344, 355);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Settings";
        }

        private static NumericUpDown Range(int minimum, int maximum)
        {
            NumericUpDown number = new NumericUpDown();
            number.Minimum = minimum;
            number.Maximum = maximum;
            return number;
        }

        private void AddRow(int row, string text, Control control)
        {
            Label label = new Label();
            label.Text = text;
            label.Location = new Point(12, 15 + row * 27);
            label.Size = new Size(100, 20);
            control.Location = new Point(120, 12 + row * 27);
            control.Size = new Size(212, 20);
            this.Controls.Add(label);
            this.Controls.Add(control);
        }
    }
}
