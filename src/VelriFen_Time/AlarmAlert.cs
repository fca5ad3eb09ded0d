using System;
using System.Windows.Forms;

namespace VelriFen_Time
{
    /// <summary>
    /// Shown when the alarm time comes. Snooze closes with Retry, Alarm Off with Cancel and OK
    /// with OK; the caller acts on the result, this dialog stores no settings.
    /// </summary>
    internal partial class AlarmAlert : Form
    {
        private const uint SND_ASYNC = 0x0001;
        private const uint SND_APPLICATION = 0x0080;
        private const uint SND_ALIAS = 0x00010000;

        /// <summary>
        /// The application sound event that LoadLayout registers under AppEvents.
        /// </summary>
        private const string AlarmSound = "PFOATimeAlarm";

        [System.Runtime.InteropServices.DllImport("winmm.dll", EntryPoint="PlaySound", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        private static extern bool PlaySound(string pszSound, IntPtr hmod, uint fdwSound);

        public AlarmAlert()
        {
            InitializeComponent();

            labelMessage.Text = "Alarm: " + DateTime.Now.ToShortTimeString();
        }

        private void AlarmAlert_Shown(object sender, EventArgs e)
        {
            PlaySound(AlarmSound, IntPtr.Zero, SND_ALIAS | SND_APPLICATION | SND_ASYNC);
        }

        private void AlarmAlert_FormClosed(object sender, FormClosedEventArgs e)
        {
            // A null sound stops the sound that is playing.
            PlaySound(null, IntPtr.Zero, 0);
        }
    }
}
