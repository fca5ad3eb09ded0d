using System;
using System.Drawing;
using System.Globalization;
using System.Threading;
using VelriFen.UI;
using VelriFen.UI.Utils;
using Xunit;

namespace VelriFen.Tests
{
    public class ClockFaceTests : WinFormsTest
    {
        private static GorgyClock NewClock(Size size)
        {
            return new GorgyClock
            {
                Size = size,
                MultiColorDisplay = true,
                ShowSeconds = true,
                ShowMinuteRim = true,
                ShowDate = true,
                TimeColorHour = Color.FromArgb(255, 0, 0),
                TimeColorMin = Color.FromArgb(0, 255, 0),
                TimeColorColon = Color.FromArgb(0, 0, 255),
                TimeColorSec = Color.FromArgb(255, 255, 0),
                MinuteRimColor = Color.FromArgb(0, 255, 255),
                DateColorDayNum = Color.FromArgb(255, 0, 255),
                DateColorDayName = Color.FromArgb(255, 128, 0),
                DateColorMonthName = Color.FromArgb(128, 0, 255),
                Time = new DateTime(2024, 6, 12, 18, 38, 45, 100),
            };
        }

        private static Bitmap Paint(GorgyClock clock)
        {
            var bitmap = new Bitmap(clock.Width, clock.Height);
            clock.DrawToBitmap(bitmap, new Rectangle(Point.Empty, clock.Size));
            return bitmap;
        }

        [Theory]
        [InlineData(900, 400)]
        [InlineData(400, 700)]
        public void EveryPartOfTheFaceIsLitInItsColour(int width, int height)
        {
            OnUiThread(() =>
            {
                using (var clock = NewClock(new Size(width, height)))
                using (var bitmap = Paint(clock))
                {
                    foreach (var color in new[] { clock.TimeColorHour, clock.TimeColorMin, clock.TimeColorColon, clock.TimeColorSec,
                        clock.MinuteRimColor, clock.DateColorDayNum, clock.DateColorDayName, clock.DateColorMonthName })
                    {
                        Assert.True(WinFormsTest.CountPixels(bitmap, color) > 20, color.ToString());
                    }
                }
            });
        }

        [Fact]
        public void NamesThatLatin1CannotHoldFallBackToEnglishAndLight()
        {
            OnUiThread(() =>
            {
                var culture = Thread.CurrentThread.CurrentCulture;
                try
                {
                    Thread.CurrentThread.CurrentCulture = new CultureInfo("ru-RU");
                    using (var clock = NewClock(new Size(900, 400)))
                    {
                        clock.ShowDateNationalFormat = true;
                        using (var bitmap = Paint(clock))
                        {
                            Assert.True(WinFormsTest.CountPixels(bitmap, clock.DateColorDayName) > 20);
                            Assert.True(WinFormsTest.CountPixels(bitmap, clock.DateColorMonthName) > 20);
                        }
                    }
                }
                finally
                {
                    Thread.CurrentThread.CurrentCulture = culture;
                }
            });
        }

        [Fact]
        public void GdiCacheSharesBrushesUntilCleaned()
        {
            var brush = GDICache.Instance.GetSolidBrush(Color.FromArgb(1, 2, 3));

            Assert.Same(brush, GDICache.Instance.GetSolidBrush(Color.FromArgb(1, 2, 3)));
            Assert.NotSame(brush, GDICache.Instance.GetSolidBrush(Color.FromArgb(3, 2, 1)));

            GDICache.CleanCache(true);
            Assert.Equal(0, GDICache.CachedObjects);
            Assert.NotSame(brush, GDICache.Instance.GetSolidBrush(Color.FromArgb(1, 2, 3)));
        }
    }
}
