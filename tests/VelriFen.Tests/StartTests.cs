/*
 * These tests start the main window the way Program.Main does, with command-line arguments. They
 * check placement, the shown time, the title and the drawing. They also check that unparsable
 * arguments are ignored, that the right edge resizes the window, and that the exception handler
 * writes a log and shows a message. Arguments parsing is also tested alone, with every form of
 * switch.
 */
using System;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using VelriFen.UI;
using VelriFen_Time;
using Xunit;

namespace VelriFen.Tests
{
    public class StartTests : WinFormsTest
    {
        [Fact]
        public void MainWindowFromArgumentsShowsThePlacedClockWithTheTimeOfDay()
        {
            OnUiThread(() =>
            {
                // -left and -top set the window's location. The clock time must be within two
                // seconds of now, and the title holds today's long date.
                var window = StartMainWindow("-left", "120", "-top", "80");
                var clock = Field<GorgyClock>(window, "gorgyClock");

                Assert.True(window.Visible);
                Assert.Equal(new Point(120, 80), window.Location);
                Assert.InRange((DateTime.Now - clock.Time).TotalSeconds, 0, 2);
                Assert.Equal("VelriFen ONAIR Time: " + DateTime.Today.ToLongDateString(), window.Text);

                using (var bitmap = new Bitmap(clock.Width, clock.Height))
                {
                    clock.DrawToBitmap(bitmap, new Rectangle(Point.Empty, clock.Size));
                    Assert.True(CountPixels(bitmap, clock.TimeColorHour) > 50);
                }
            });
        }

        [Fact]
        public void UnparsableValueIsIgnoredAndTheWindowStillOpens()
        {
            OnUiThread(() =>
            {
                var first = StartMainWindow();
                Point stored = first.Location;
                // Closing the first window stores its location, which the next window uses.
                first.Close();

                // The values abc and x cannot be parsed, so they are ignored and the stored
                // location is used.
                var window = StartMainWindow("-left", "abc", "-offset", "x");

                Assert.True(window.Visible);
                Assert.Equal(stored, window.Location);
            });
        }

        [Fact]
        public void BorderlessWindowResizesByItsRightEdge()
        {
            OnUiThread(() =>
            {
                var window = StartMainWindow();

                int width = window.Width;
                // The last column of the client area. There the cursor becomes SizeWE, and a left
                // drag of 20 pixels widens the window by 20.
                int edge = window.ClientSize.Width - 1;
                Call(window, "ONAIRTime_MouseMove", window, new MouseEventArgs(MouseButtons.None, 0, edge, 10, 0));
                Assert.Equal(Cursors.SizeWE, window.Cursor);
                Call(window, "ONAIRTime_MouseDown", window, new MouseEventArgs(MouseButtons.Left, 1, edge, 10, 0));
                Call(window, "ONAIRTime_MouseMove", window, new MouseEventArgs(MouseButtons.Left, 0, edge + 20, 10, 0));
                Assert.Equal(width + 20, window.Width);
            });
        }

        [Fact]
        public void UnhandledExceptionIsLoggedAndShown()
        {
            OnUiThread(() =>
            {
                string log = Path.Combine(Application.UserAppDataPath, "Error.log");
                // The log is deleted first, so the read below sees only what this call wrote.
                File.Delete(log);

                // The title picks the exception message form out of all open forms. A Tag of 1
                // means it was shown once.
                using (var answer = Answer<Form>(box => box.Close(), "ONAIR Time Exception"))
                {
                    ONAIRTime.CustomExceptionHandler(null, new ThreadExceptionEventArgs(new InvalidOperationException("clock broke", new IOException("disk"))));
                    Assert.Equal(1, (int)answer.Tag);
                }
                string text = File.ReadAllText(log);
                // The inner exception's message is logged as well as the outer one.
                Assert.Contains("Error Message: clock broke", text);
                Assert.Contains("Error Message: disk", text);
            });
        }

        [Fact]
        public void ArgumentsReadEveryForm()
        {
            // The forms tested are -key value, --KEY (keys are looked up without regard to case),
            // /key value, -key=value with a negative number, /key:value, and a switch with no
            // value. A switch with no value reads as true, whether it is followed by another
            // switch or comes last. A missing key gives null.
            var args = new Arguments(new[] { "-left", "10", "--TOP", "20", "/timezone", "UTC", "-offset=-5.5", "/x:7", "-flag", "/last" });

            Assert.Equal("10", args["left"]);
            Assert.Equal("20", args["top"]);
            Assert.Equal("UTC", args["TimeZone"]);
            Assert.Equal("-5.5", args["offset"]);
            Assert.Equal("7", args["x"]);
            Assert.Equal("true", args["flag"]);
            Assert.Equal("true", args["last"]);
            Assert.Null(args["missing"]);
        }
    }
}
