using System;
using System.Drawing;
using System.Windows.Forms;
using VelriFen.UI;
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
                first.Close();

                var window = StartMainWindow("-left", "abc", "-offset", "x");

                Assert.True(window.Visible);
                Assert.Equal(stored, window.Location);
            });
        }

        [Fact]
        public void ArgumentsReadEveryForm()
        {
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
