/*
 * These tests drive the main window the way a user would: menu items open modal dialogs, and
 * Answer timers fill in and click those dialogs. The tests then check the stored profile values
 * and private fields read by reflection. The alarm tests call timerUpdate_Tick directly so a due
 * alarm fires at once. The AlarmAlert answer (OK, Retry or Cancel) decides when _nextAlarm fires
 * next. Other tests cover the countdown shown on the clock, the about box, the colour dialog,
 * colour dimming, and attaching to the desktop, which is saved across windows.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using VelriFen.UI;
using VelriFen.UI.Utils;
using VelriFen_Time;
using Xunit;

namespace VelriFen.Tests
{
    public class DialogTests : WinFormsTest
    {
        /// <summary>
        /// The Answer timer must start before the menu click. The click opens AlarmConfig modally
        /// and returns only after it closes. The timer ticks inside that modal loop and answers it.
        /// Disposing the timer afterwards stops answering.
        /// </summary>
        private static void SetAlarm(ONAIRTime window, bool enabled, TimeSpan time, DialogResult button)
        {
            using (Answer<AlarmConfig>(dialog =>
            {
                Field<CheckBox>(dialog, "checkBoxEnabled").Checked = enabled;
                Field<DateTimePicker>(dialog, "dateTimePickerAlarm").Value = DateTime.Today.Add(time);
                Click(dialog, button);
            }))
            {
                ClickMenu(window, "iAlarm");
            }
        }

        [Fact]
        public void AlarmConfigOkStoresTheAlarmAndCancelStoresNothing()
        {
            OnUiThread(() =>
            {
                var window = StartMainWindow();
                var profile = new ProfileRegistry();
                // One hour ahead, cut to whole seconds, so the stored time of day compares equal
                // without sub-second ticks.
                var soon = DateTime.Now.AddHours(1).TimeOfDay;
                soon = new TimeSpan(soon.Hours, soon.Minutes, soon.Seconds);

                SetAlarm(window, true, soon, DialogResult.OK);
                Assert.True(profile.GetValue("ALARM", "Enabled", false));
                Assert.Equal(soon, profile.GetValue("ALARM", "AlarmDateTime", DateTime.MinValue).TimeOfDay);
                // A value other than MinValue in _nextAlarm means the alarm is armed.
                Assert.NotEqual(DateTime.MinValue, Field<DateTime>(window, "_nextAlarm"));

                // Cancel with different values must leave the stored Enabled flag and time as they
                // were.
                SetAlarm(window, false, soon.Add(TimeSpan.FromMinutes(5)), DialogResult.Cancel);
                Assert.True(profile.GetValue("ALARM", "Enabled", false));
                Assert.Equal(soon, profile.GetValue("ALARM", "AlarmDateTime", DateTime.MinValue).TimeOfDay);
            });
        }

        [Fact]
        public void DueAlarmAlertsOnceThenOkRearmsForTomorrowAndAlarmOffDisables()
        {
            OnUiThread(() =>
            {
                var window = StartMainWindow();
                // One second in the past, so the first tick finds the alarm due.
                var alarm = DateTime.Now.AddSeconds(-1);
                SetField(window, "_nextAlarm", alarm);

                using (var answer = Answer<AlarmAlert>(dialog => Click(dialog, DialogResult.OK)))
                {
                    // Two ticks but one alert: OK moves _nextAlarm to tomorrow, so the second tick
                    // finds nothing due. The timer's Tag counts the dialogs answered.
                    Call(window, "timerUpdate_Tick", null, EventArgs.Empty);
                    Call(window, "timerUpdate_Tick", null, EventArgs.Empty);
                    Assert.Equal(1, (int)answer.Tag);
                }
                // The next alarm is at the same time of day tomorrow, fractional seconds included.
                Assert.Equal(DateTime.Today.AddDays(1).Add(alarm.TimeOfDay), Field<DateTime>(window, "_nextAlarm"));

                // Snooze, then OK when the snoozed alarm comes: tomorrow's alarm is at the set time.
                SetAlarm(window, true, new TimeSpan(7, 0, 0), DialogResult.OK);
                // Retry snoozes the alarm. When the snoozed alarm is answered with OK, the rearm
                // must use the stored 7:00 rather than the snoozed time.
                SetField(window, "_nextAlarm", alarm);
                using (Answer<AlarmAlert>(dialog => Click(dialog, DialogResult.Retry)))
                {
                    Call(window, "timerUpdate_Tick", null, EventArgs.Empty);
                }
                SetField(window, "_nextAlarm", DateTime.Now.AddSeconds(-1));
                using (Answer<AlarmAlert>(dialog => Click(dialog, DialogResult.OK)))
                {
                    Call(window, "timerUpdate_Tick", null, EventArgs.Empty);
                }
                Assert.Equal(DateTime.Today.AddDays(1).AddHours(7), Field<DateTime>(window, "_nextAlarm"));

                new ProfileRegistry().SetValue("ALARM", "Enabled", true);
                SetField(window, "_nextAlarm", alarm);
                // Cancel on the alert switches the alarm off: _nextAlarm goes back to MinValue and
                // Enabled is stored as false. The default of true at the read proves a false value
                // was written.
                using (Answer<AlarmAlert>(dialog => Click(dialog, DialogResult.Cancel)))
                {
                    Call(window, "timerUpdate_Tick", null, EventArgs.Empty);
                }
                Assert.Equal(DateTime.MinValue, Field<DateTime>(window, "_nextAlarm"));
                Assert.False(new ProfileRegistry().GetValue("ALARM", "Enabled", true));
            });
        }

        [Fact]
        public void CountdownShowsTheRemainingSpan()
        {
            OnUiThread(() =>
            {
                var window = StartMainWindow();
                // Sets a countdown of 0:12:30 and confirms with OK.
                using (Answer<CountdownConfig>(dialog =>
                {
                    Field<NumericUpDown>(dialog, "numericUpDownHours").Value = 0;
                    Field<NumericUpDown>(dialog, "numericUpDownMinutes").Value = 12;
                    Field<NumericUpDown>(dialog, "numericUpDownSeconds").Value = 30;
                    Click(dialog, DialogResult.OK);
                }))
                {
                    ClickMenu(window, "iCountdown");
                }
                Call(window, "timerUpdate_Tick", null, EventArgs.Empty);

                // The countdown is shown as a time of day on the clock, so the remaining span is
                // Time minus today. The range 12:25 to 12:30 allows a few seconds to pass before
                // the tick.
                var shown = Field<GorgyClock>(window, "gorgyClock").Time - DateTime.Today;
                Assert.InRange(shown, new TimeSpan(0, 12, 25), new TimeSpan(0, 12, 30));
            });
        }

        [Fact]
        public void AboutBoxShowsProductAndVersion()
        {
            OnUiThread(() =>
            {
                using (var about = new AboutBox())
                {
                    // Texts come from every nested control. One must be exactly the product name,
                    // and one must contain the version of the assembly that defines AboutBox.
                    var texts = AllControls(about).Select(c => c.Text).ToArray();
                    Assert.Contains("VelriFen ONAIR Time", texts);
                    Assert.Contains(texts, t => t.Contains(typeof(AboutBox).Assembly.GetName().Version.ToString()));
                }
            });
        }

        [Fact]
        public void MultiColourCheckboxSwitchesTheClockAndThePanel()
        {
            OnUiThread(() =>
            {
                using (var clock = new GorgyClock { MultiColorDisplay = false })
                using (var dialog = new CustomizeColors(clock))
                {
                    // Show is needed because a panel reports Visible as false while its form is
                    // hidden.
                    dialog.Show();
                    Field<CheckBox>(dialog, "checkBoxMultiColored").Checked = true;

                    Assert.True(clock.MultiColorDisplay);
                    Assert.True(Field<Panel>(dialog, "panelMultiColored").Visible);
                    Assert.False(Field<Panel>(dialog, "panelSingleColor").Visible);
                }
            });
        }

        [Fact]
        public void DimColorMovesLightnessTowardTheDimColour()
        {
            // Each colour's lightness moves toward that of DimGray: black rises, white falls, and
            // navy gets lighter with the same hue.
            Assert.Equal(Color.FromArgb(16, 16, 16).ToArgb(), HLSRGB.DimColor(Color.Black, Color.DimGray).ToArgb());
            Assert.Equal(Color.FromArgb(233, 233, 233).ToArgb(), HLSRGB.DimColor(Color.White, Color.DimGray).ToArgb());
            Assert.Equal(Color.FromArgb(0, 0, 140).ToArgb(), HLSRGB.DimColor(Color.Navy, Color.DimGray).ToArgb());
        }

        [Fact]
        public void AttachToDesktopOnOffAndCloseIsSaved()
        {
            OnUiThread(() =>
            {
                // Both windows use KeepOpen, so Close and the base Dispose cannot dispose them.
                var window = KeepOpen(StartMainWindow());
                ClickMenu(window, "iAlwaysOnTop");
                ClickMenu(window, "iAsDesktop");

                // Once attached, the window is neither topmost nor in the taskbar, and it holds a
                // desktop helper.
                Assert.False(window.TopMost);
                Assert.False(window.ShowInTaskbar);
                Assert.NotNull(Field<object>(window, "_deskHelper"));

                ClickMenu(window, "iAsDesktop");
                Assert.Null(Field<object>(window, "_deskHelper"));
                Assert.True(window.ShowInTaskbar);

                // Attaches again, then closes. Closing drops the helper and saves ClockAsDesktop,
                // and a new window starts attached because of that saved value.
                ClickMenu(window, "iAsDesktop");
                window.Close();
                Assert.Null(Field<object>(window, "_deskHelper"));
                Assert.True(new ProfileRegistry().GetValue("LAYOUT", "ClockAsDesktop", false));

                var next = KeepOpen(StartMainWindow());
                Assert.NotNull(Field<object>(next, "_deskHelper"));
                Assert.False(next.ShowInTaskbar);
            });
        }

        /// <summary>
        /// Attaching recreates the window's handle (ShowInTaskbar), and Mono still sends paint
        /// messages to such a window after it is disposed. The program ends when its window
        /// closes; the test process goes on, so this window runs its closing steps but stays.
        /// </summary>
        private static ONAIRTime KeepOpen(ONAIRTime window)
        {
            // Every close is cancelled, including the one in the base class Dispose, so the window
            // stays open for the rest of the process.
            window.FormClosing += (sender, e) => e.Cancel = true;
            return window;
        }
    }
}
