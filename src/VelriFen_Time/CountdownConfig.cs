using System;
using System.Windows.Forms;

namespace VelriFen_Time
{
    internal partial class CountdownConfig : Form
    {
        /// <summary>
        /// The longest span the inputs can show: 99 hours, 59 minutes and 59 seconds.
        /// </summary>
        private static readonly TimeSpan MaxCountdownTime = new TimeSpan(99, 59, 59);

        public CountdownConfig(TimeSpan countdownTime)
        {
            InitializeComponent();

            // NumericUpDown throws on a value outside its range, so the span is first held to
            // 00:00:00..99:59:59. Whole days count as hours; fractions of a second are dropped.
            if (countdownTime < TimeSpan.Zero)
            {
                countdownTime = TimeSpan.Zero;
            }
            else if (countdownTime > MaxCountdownTime)
            {
                countdownTime = MaxCountdownTime;
            }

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
