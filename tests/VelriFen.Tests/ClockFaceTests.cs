/*
 * These tests draw a GorgyClock into bitmaps and count pixels of one exact colour. They check that
 * each part of the face is drawn, that national day and month names light every character cell,
 * and that digit cells redraw. They also check that GDICache shares and clears its brushes. Clock
 * tests run on the shared UI thread through OnUiThread. The digit and cache tests run on the test
 * thread. GDICache.Instance is one cache for the whole process, so its state carries over from
 * other tests.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Threading;
using VelriFen.UI;
using VelriFen.UI.Utils;
using Xunit;

namespace VelriFen.Tests
{
    public class ClockFaceTests : WinFormsTest
    {
        /// <summary>
        /// Each part gets its own colour, so a pixel of that exact colour can only come from that
        /// part. A fixed Time keeps the drawing the same on every run.
        /// </summary>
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

        /// <summary>
        /// DrawToBitmap draws the control without showing it on screen. The caller disposes the
        /// returned bitmap.
        /// </summary>
        private static Bitmap Paint(GorgyClock clock)
        {
            var bitmap = new Bitmap(clock.Width, clock.Height);
            clock.DrawToBitmap(bitmap, new Rectangle(Point.Empty, clock.Size));
            return bitmap;
        }

        /// <summary>
        /// One wide size and one tall size, so the face is checked in both shapes.
        /// </summary>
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
                        // Each colour needs more than 20 exact matches. The colour goes in the
                        // failure message, so a failure names the part that did not draw.
                        Assert.True(WinFormsTest.CountPixels(bitmap, color) > 20, color.ToString());
                    }
                }
            });
        }

        [Theory]
        [InlineData("ru-RU")] // names that Latin-1 cannot hold fall back to English
        [InlineData("fr-FR")] // "jeu." and "déc.": the É lights as an E
        public void EveryCellOfTheNationalDateNamesLights(string cultureName)
        {
            OnUiThread(() =>
            {
                // All work runs on one UI thread, so a culture left set here would leak into later
                // tests. It is restored in finally even when an assert fails.
                var culture = Thread.CurrentThread.CurrentCulture;
                try
                {
                    Thread.CurrentThread.CurrentCulture = new CultureInfo(cultureName);
                    using (var clock = NewClock(new Size(900, 400)))
                    {
                        clock.ShowDateNationalFormat = true;
                        clock.Time = new DateTime(2024, 12, 12, 18, 38, 45);
                        using (var bitmap = Paint(clock))
                        {
                            // The private cell arrays are read by reflection. Every cell, trailing
                            // ones included, must show a lit pixel, so a name that leaves a cell
                            // blank fails.
                            foreach (var cell in Field<DotDisplayAlpha[]>(clock, "_alphaDisplayDay"))
                            {
                                Assert.True(LitPixels(bitmap, cell, clock.DateColorDayName) > 0, cultureName);
                            }
                            foreach (var cell in Field<DotDisplayAlpha[]>(clock, "_alphaDisplayMonth"))
                            {
                                Assert.True(LitPixels(bitmap, cell, clock.DateColorMonthName) > 0, cultureName);
                            }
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
        public void DateNamesShowOnTheDayTheClockIsCreated()
        {
            OnUiThread(() =>
            {
                // Default colours and the current time: the first day-name cell must light on the
                // day the clock is made.
                using (var clock = new GorgyClock { Size = new Size(900, 400), Time = DateTime.Now })
                using (var bitmap = Paint(clock))
                {
                    Assert.True(LitPixels(bitmap, Field<DotDisplayAlpha[]>(clock, "_alphaDisplayDay")[0], clock.DateColorDayName) > 0);
                }
            });
        }

        /// <summary>
        /// Takes the union of the first and last dot rectangles of the private _points as the
        /// cell's box, rounds it to whole pixels, and counts matches only inside that copy.
        /// </summary>
        private static int LitPixels(Bitmap bitmap, DotDisplayAlpha cell, Color color)
        {
            var dots = Field<RectangleF[]>(cell, "_points");
            var area = Rectangle.Round(RectangleF.Union(dots[0], dots[dots.Length - 1]));
            using (var part = bitmap.Clone(area, bitmap.PixelFormat))
            {
                return WinFormsTest.CountPixels(part, color);
            }
        }

        [Fact]
        public void DigitCellsRepaintADigitDrawnAgainAfterABlank()
        {
            // Plain bitmaps with no window, so this test needs no UI thread.
            using (var bigBitmap = new Bitmap(50, 100))
            using (var smallBitmap = new Bitmap(50, 100))
            using (var bigGraphics = Graphics.FromImage(bigBitmap))
            using (var smallGraphics = Graphics.FromImage(smallBitmap))
            {
                var big = new DotDisplay();
                big.SetParameters(new RectangleF(0, 0, 50, 100), 5, Color.Red, Color.Gray);
                var small = new DotDisplaySmall();
                small.SetParameters(new RectangleF(0, 0, 50, 100), 5, Color.Red, Color.Gray);
                // Draws 5, then a blank, then 5 again into the same cell. Red must remain, so the
                // second 5 is painted again rather than skipped.
                foreach (var ch in "5 5")
                {
                    big.Draw(ch, bigGraphics);
                    small.Draw(ch, smallGraphics);
                }

                Assert.True(WinFormsTest.CountPixels(bigBitmap, Color.Red) > 0);
                Assert.True(WinFormsTest.CountPixels(smallBitmap, Color.Red) > 0);
            }
        }

        [Fact]
        public void GdiCacheSharesBrushesUntilCleaned()
        {
            // Equal colours give the same brush instance, and different colours give different
            // instances.
            var brush = GDICache.Instance.GetSolidBrush(Color.FromArgb(1, 2, 3));

            Assert.Same(brush, GDICache.Instance.GetSolidBrush(Color.FromArgb(1, 2, 3)));
            Assert.NotSame(brush, GDICache.Instance.GetSolidBrush(Color.FromArgb(3, 2, 1)));
            // Mirrored triangles, and two shapes whose point hashes combine alike under Mono.
            var shapes = new[]
            {
                new[] { new Point(0, 0), new Point(10, 0), new Point(0, 20) },
                new[] { new Point(0, 0), new Point(0, 10), new Point(20, 0) },
                new[] { new Point(0, 0), new Point(0, 2), new Point(1, 8) },
                new[] { new Point(0, 0), new Point(0, 3), new Point(1, 0) },
            };
            // Distinct compares brush references, so a count of four means no two of these shapes
            // share a cached path brush, mirrored pairs included.
            Assert.Equal(shapes.Length, shapes.Select(shape => GDICache.Instance.GetPathGradientBrush(shape)).Distinct().Count());

            // CleanCache(true) empties the cache: the count drops to zero and the same colour then
            // yields a new brush.
            GDICache.CleanCache(true);
            Assert.Equal(0, GDICache.CachedObjects);
            Assert.NotSame(brush, GDICache.Instance.GetSolidBrush(Color.FromArgb(1, 2, 3)));
        }
    }
}
