/*
 * These tests cover ProfileRegistry, the settings store in the registry. One test changes menu
 * options, a colour, the size and the location, then exits; a new window must restore them all.
 * The other test checks typed defaults, reading values back under another culture, a read-only
 * clone, cancelling a change through the Changing event, and removing a section.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using VelriFen.UI;
using Xunit;

namespace VelriFen.Tests
{
    public class ProfileTests : WinFormsTest
    {
        [Fact]
        public void LayoutChangedThroughMenuAndColoursSurvivesAClosedWindow()
        {
            OnUiThread(() =>
            {
                var window = StartMainWindow();
                ClickMenu(window, "iShowSeconds");
                ClickMenu(window, "iShowDate");
                ClickMenu(window, "iNoBorder");
                Field<GorgyClock>(window, "gorgyClock").TimeColorHour = Color.Lime;
                window.Size = new Size(500, 300);
                window.Location = new Point(40, 30);
                // iExit closes the window, and closing saves the layout that the next window
                // reads.
                ClickMenu(window, "iExit");

                var next = StartMainWindow();
                var clock = Field<GorgyClock>(next, "gorgyClock");

                Assert.True(clock.ShowSeconds);
                Assert.True(clock.ShowDate);
                Assert.Equal(FormBorderStyle.Sizable, next.FormBorderStyle);
                Assert.Equal(Color.Lime.ToArgb(), clock.TimeColorHour.ToArgb());
                Assert.Equal(new Size(500, 300), next.Size);
                Assert.Equal(new Point(40, 30), next.Location);
            });
        }

        [Fact]
        public void ProfileRules()
        {
            var profile = new ProfileRegistry();

            // A missing key or a missing section returns the default that was passed in, with its
            // type.
            Assert.Equal(7, profile.GetValue("TEST", "Missing", 7));
            Assert.Equal("x", profile.GetValue("MISSING", "Missing", "x"));

            var when = new DateTime(2024, 3, 1, 7, 30, 15);
            var culture = Thread.CurrentThread.CurrentCulture;
            try
            {
                // Written under de-DE and read under en-US, the values must match, so the stored
                // form does not depend on the current culture.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
                profile.SetValue("TEST", "When", when);
                profile.SetValue("TEST", "On", true);
                Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
                Assert.Equal(when, profile.GetValue("TEST", "When", DateTime.MinValue));
                Assert.True(profile.GetValue("TEST", "On", false));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }

            // The read-only clone throws InvalidOperationException on writes and removals, but
            // reads still work.
            var readOnly = (IProfile)profile.CloneReadOnly();
            Assert.Throws<InvalidOperationException>(() => readOnly.SetValue("TEST", "On", false));
            Assert.Throws<InvalidOperationException>(() => readOnly.RemoveSection("TEST"));
            Assert.Equal(when, readOnly.GetValue("TEST", "When", DateTime.MinValue));

            profile.SetValue("TEST", "Count", 1);
            // The handler cancels only SetValue changes. Count stays 1, and the later
            // RemoveSection still goes through.
            profile.Changing += (sender, e) => e.Cancel = e.ChangeType == ProfileChangeType.SetValue;
            profile.SetValue("TEST", "Count", 2);
            Assert.Equal(1, profile.GetValue("TEST", "Count", 0));

            profile.RemoveSection("TEST");
            // After the section is removed, every key in it returns its default.
            Assert.Equal(0, profile.GetValue("TEST", "Count", 0));
            Assert.False(profile.GetValue("TEST", "On", false));
        }
    }
}
