using System;
using System.Windows.Forms;
using VelriFen;

namespace VelriFen_Time
{
    internal partial class AlarmConfig : Form
    {
        public AlarmConfig()
        {
            InitializeComponent();

            // When the settings cannot be read, the dialog shows the alarm off at the current time.
            dateTimePickerAlarm.Value = DateTime.Now;
            try
            {
                Profile config = new ProfileRegistry();

                checkBoxEnabled.Checked = config.GetValue(@"ALARM", @"Enabled", false);
                // Only the time of day is shown. It is put on today's date, so a stored date
                // outside the picker's MinDate..MaxDate range cannot throw.
                DateTime alarmDateTime = config.GetValue(@"ALARM", @"AlarmDateTime", DateTime.Now);
                dateTimePickerAlarm.Value = DateTime.Today.Add(alarmDateTime.TimeOfDay);
            }
            catch
            {
                // Ignore...
            }
        }

        /// <summary>
        /// OK stores the state and the chosen time on today's date. The caller moves a time that
        /// has already passed to tomorrow. Cancel stores nothing.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                Profile config = new ProfileRegistry();

                config.SetValue(@"ALARM", @"Enabled", checkBoxEnabled.Checked);
                config.SetValue(@"ALARM", @"AlarmDateTime", DateTime.Today.Add(dateTimePickerAlarm.Value.TimeOfDay));
            }
            catch
            {
                // Ignore...
            }
        }
    }
}
