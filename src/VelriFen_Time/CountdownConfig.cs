/*
 * A dialog for editing a countdown span in three inputs for hours, minutes and seconds. The
 * constructor splits a span into those inputs, and CountdownTime builds a span from them again.
 */
using System;
using System.Windows.Forms;

namespace VelriFen_Time
{
    internal partial class CountdownConfig : Form
    {
        public CountdownConfig(TimeSpan countdownTime)
        {
            InitializeComponent();

            // TotalHours is cut to a whole number, so days count as hours: 1 day 2:05:09 loads as
            // 26, 5 and 9.
            numericUpDownHours.Value = (int)countdownTime.TotalHours;
            numericUpDownMinutes.Value = countdownTime.Minutes;
            numericUpDownSeconds.Value = countdownTime.Seconds;
        }

        /// <summary>
        /// The span entered in the hours, minutes and seconds inputs.
        /// </summary>
        public TimeSpan CountdownTime
        {
            get
            {
                return new TimeSpan((int)numericUpDownHours.Value, (int)numericUpDownMinutes.Value, (int)numericUpDownSeconds.Value);
            }
        }
    }
}
