/*
 * Draws clock characters out of round LED dots with GDI+: a slanted seven-segment figure with four
 * dots per segment (DotDisplay) or three (DotDisplaySmall), a two-dot colon, and a 5x7 dot matrix
 * for letters. Each class is set up by SetParameters, which stores the colours and computes every
 * dot rectangle once. Draw calls then paint each dot lit or dimmed with FillEllipse and never
 * clear the background. The segment and matrix classes remember the last value drawn and return
 * early when given it again; Reset or the blank Draw(Graphics) clears that memory so the next call
 * paints. All painting fetches brushes from GDICache while holding GDICache.SyncRoot.
 */
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using VelriFen.UI.Utils;

namespace VelriFen.UI
{
    //	Big one
    internal sealed class DotDisplay
    {
        /// <summary>
        /// Last table index painted by Draw(int). -10 is no index of _displayNum, so after
        /// construction or Reset the next Draw with any index 0..35 paints.
        /// </summary>
        private int _lastNum = -10;
        /// <summary>
        /// Last character passed to Draw(char), compared before the switch; Reset puts back '@',
        /// which no case of the switch maps to a pattern.
        /// </summary>
        private char _lastCh = '@';
        /// <summary>
        /// Width and height of every dot square, and also the unit for the insets and the slant
        /// shift in AdjustCoordinates.
        /// </summary>
        private float _ledSize;
        /// <summary>
        /// Area the figure is laid out in; CalculateDotPoints places dots on its left, right, top,
        /// middle and bottom edges, subtracting _ledSize so each dot stays inside.
        /// </summary>
        internal RectangleF _clientArea;
        /// <summary>
        /// 28 dot squares, four per segment: segment i owns indices i*4 to i*4+3, where i*4 and
        /// i*4+3 are the ends and the two between sit at one and two thirds.
        /// </summary>
        private RectangleF[] _points;
        private Color _timeColor;
        private Color _dimmedColor;
        /// <summary>
        /// Segment patterns indexed by the numbers Draw(char) passes; bit i (value 2 to the power
        /// i) set means segment i is lit. Same contents as the table in DotDisplaySmall, so both
        /// displays show the same pattern for a character.
        /// </summary>
        private static int[] _displayNum = new int[]
        {
            63, 12, 118, 94, 77, 91, 123, 14, 127, 95, 111,
            103, 99, 105, 121, 112, 124, 115, 59, 33, 28, 49,
            120, 79, 96, 91, 113, 56, 101, 118, 80, 64,
            82, 109, 61, 104
        };
        /// <summary>
        /// Scratch mask written by Draw(int) for each segment; it holds nothing between calls.
        /// </summary>
        private int _check;

        internal DotDisplay() { }

        /// <summary>
        /// Must run before any Draw. It allocates a new dot array, so calling it again rebuilds the
        /// whole layout for a new area, size or colours.
        /// </summary>
        internal void SetParameters(RectangleF rect, float ledSize, Color timeColor, Color dimmedColor)
        {
            // 7 segments/digit
            // 4 dots/segment
            _points = new RectangleF[28];
            for (var i = 0; i < 28; i++)
            {
                // Every dot starts as a ledSize square at the origin; later steps only move X and
                // Y, so all dots keep this size.
                _points[i] = new RectangleF(0, 0, ledSize, ledSize);
            }

            _clientArea = rect;
            _ledSize = ledSize;
            _timeColor = timeColor;
            _dimmedColor = dimmedColor;

            // Clears the redraw memory, so the first Draw after new parameters paints even if the
            // value has not changed.
            Reset();
            // The geometry reads _clientArea and _ledSize, so it has to run after they are stored.
            CalculateDotPoints();
        }

        internal void Reset()
        {
            _lastNum = -10;
            _lastCh = '@';
        }

        internal void Draw(int num, Graphics g)
        {
            // A repeated index paints nothing, so the dots from the previous call must still be on
            // the surface.
            if (num == _lastNum)
            {
                return; // no more drawings
            }
            // Stored before painting, so a paint that fails is not tried again for the same index.
            _lastNum = num;

            // Brushes come from the shared GDICache and are fetched and used under its SyncRoot
            // lock, which serialises this painting with any other code holding that lock.
            lock (GDICache.SyncRoot)
            {
                // 7 segments
                var sb = GDICache.Instance.GetSolidBrush(_timeColor);
                var sbg = GDICache.Instance.GetSolidBrush(_dimmedColor);
                for (var i = 0; i < 7; ++i)
                {
                    // Gives 1, 2, 4 ... 64 for i = 0..6, so only the low seven bits of a table
                    // entry are tested.
                    _check = (int)System.Math.Pow(2, i);
                    //Only one segment lit/unlit					
                    try
                    {
                        // Every segment is painted, lit or dimmed, so the previous figure is fully
                        // overwritten without clearing. An exception in one segment, such as an
                        // index outside 0..35 on _displayNum, is caught inside the loop; such an
                        // index paints nothing and the loop runs on.
                        if ((_check & _displayNum[num]) == 0)
                        {
                            g.FillEllipse(sbg, _points[i * 4]); //#0						
                            g.FillEllipse(sbg, _points[i * 4 + 1]); //#1						
                            g.FillEllipse(sbg, _points[i * 4 + 2]); //#2						
                            g.FillEllipse(sbg, _points[i * 4 + 3]); //#3						
                        }
                        else
                        {
                            g.FillEllipse(sb, _points[i * 4]); //#0						
                            g.FillEllipse(sb, _points[i * 4 + 1]); //#1						
                            g.FillEllipse(sb, _points[i * 4 + 2]); //#2						
                            g.FillEllipse(sb, _points[i * 4 + 3]); //#3						
                        }
                    }
                    catch { }
                }
            }
        }

        /// <summary>
        /// Maps a character to a pattern index after char.ToUpper, which uses the current culture;
        /// a character with no case is shown blank through Draw(g).
        /// </summary>
        internal void Draw(char ch, Graphics g)
        {
            // Compares the character itself, so two characters that map to the same index, such as
            // 'a' after 'A', pass here and are then skipped by Draw(int).
            if (ch == _lastCh)
            {
                return; // no more drawings
            }
            _lastCh = ch;

            switch (char.ToUpper(ch))
            {
                // Digits 0..9 map to indices 0..9; letters and signs follow in the order of this
                // switch, which is also the order of _displayNum, not the alphabet.
                case '0':
                    Draw(0, g);
                    break;
                case '1':
                    Draw(1, g);
                    break;
                case '2':
                    Draw(2, g);
                    break;
                case '3':
                    Draw(3, g);
                    break;
                case '4':
                    Draw(4, g);
                    break;
                case '5':
                    Draw(5, g);
                    break;
                case '6':
                    Draw(6, g);
                    break;
                case '7':
                    Draw(7, g);
                    break;
                case '8':
                    Draw(8, g);
                    break;
                case '9':
                    Draw(9, g);
                    break;
                case 'A':
                    Draw(10, g);
                    break;
                case 'P':
                    Draw(11, g);
                    break;
                case 'F':
                    Draw(12, g);
                    break;
                case 'H':
                    Draw(13, g);
                    break;
                case 'B':
                    Draw(14, g);
                    break;
                case 'C':
                    Draw(15, g);
                    break;
                case 'D':
                    Draw(16, g);
                    break;
                case 'E':
                    Draw(17, g);
                    break;
                case 'G':
                    Draw(18, g);
                    break;
                case 'I':
                    Draw(19, g);
                    break;
                case 'J':
                    Draw(20, g);
                    break;
                case 'L':
                    Draw(21, g);
                    break;
                case 'O':
                    Draw(22, g);
                    break;
                case 'Q':
                    Draw(23, g);
                    break;
                case 'R':
                    Draw(24, g);
                    break;
                case 'S':
                    Draw(25, g);
                    break;
                case 'T':
                    Draw(26, g);
                    break;
                case 'U':
                    Draw(27, g);
                    break;
                case 'Y':
                    Draw(28, g);
                    break;
                case 'Z':
                    Draw(29, g);
                    break;
                case '=':
                    Draw(30, g);
                    break;
                case '-':
                    Draw(31, g);
                    break;
                case '?':
                    Draw(32, g);
                    break;
                case 'K':
                    Draw(33, g);
                    break;
                case 'V':
                    Draw(34, g);
                    break;
                case 'N':
                    Draw(35, g);
                    break;
                default:
                    // Draw(g) calls Reset, which overwrites the _lastCh just stored, so the same
                    // unsupported character given twice paints the blank both times.
                    Draw(g);
                    break;
            }
        }

        /// <summary>
        /// Paints every dot in the dimmed colour and resets the redraw cache, so the glyph drawn
        /// next is painted even when it equals the one drawn before the blank.
        /// </summary>
        internal void Draw(Graphics g)
        {
            // Runs first, so both memories are cleared even if the painting below fails.
            Reset();
            //All segments unlit
            lock (GDICache.SyncRoot)
            {
                var sbg = GDICache.Instance.GetSolidBrush(_dimmedColor);
                // Visits the 28 dots in the same order as Draw(int), all in the dimmed brush.
                for (var i = 0; i < 7; ++i)
                {
                    try
                    {
                        g.FillEllipse(sbg, _points[i * 4]); //#0
                        g.FillEllipse(sbg, _points[i * 4 + 1]); //#1
                        g.FillEllipse(sbg, _points[i * 4 + 2]); //#2
                        g.FillEllipse(sbg, _points[i * 4 + 3]); //#3
                    }
                    catch { }
                }
            }
        }

        /// <summary>
        /// Sets only the two end dots of each segment from the area's edges: columns at Left or
        /// Right - _ledSize, rows at Top, Top + (Height - _ledSize)/2 or Top + Height - _ledSize.
        /// Example: area 0,0,60,100 with ledSize 10 gives X 0 or 50 and Y 0, 45 or 90. Segment 0 is
        /// upper left, 1 top, 2 upper right, 3 lower right, 4 bottom, 5 lower left, 6 middle.
        /// </summary>
        private void CalculateDotPoints()
        {
            // Where two segments meet, their end dots get the same coordinates here;
            // AdjustCoordinates then pulls them apart with insets.
            _points[0].X = _points[3].X = _points[4].X = _points[19].X =
                _points[20].X = _points[23].X = _points[24].X = _clientArea.Left;
            _points[7].X = _points[8].X = _points[11].X = _points[12].X = _points[15].X =
                _points[16].X = _points[27].X = _clientArea.Right - _ledSize;
            _points[3].Y = _points[4].Y = _points[7].Y = _points[8].Y = _clientArea.Top;
            _points[0].Y = _points[23].Y = _points[24].Y = _points[27].Y =
                _points[11].Y = _points[12].Y = _clientArea.Top + (_clientArea.Height - _ledSize) / 2;
            _points[15].Y = _points[16].Y = _points[19].Y = _points[20].Y =
                _clientArea.Top + _clientArea.Height - _ledSize;

            // Depends on the end dots set above and fills in the inner dots.
            AdjustCoordinates();
        }

        private void AdjustCoordinates()
        {
            for (var k = 0; k < 7; k++)
            {
                // Puts each segment's left or upper end first; segments 0, 4 and 5 are set the
                // other way round above and get swapped. The inner-dot formulas below rely on this
                // order.
                if ((_points[k * 4].X > _points[k * 4 + 3].X) ||
                    (_points[k * 4].Y > _points[k * 4 + 3].Y))
                {
                    var tempRect = _points[k * 4];
                    _points[k * 4] = _points[k * 4 + 3];
                    _points[k * 4 + 3] = tempRect;
                }
                // Horizontal ends move inwards by ledSize/1.1 each, so adjacent segments no longer
                // share a corner. Example: X 0 and 50 with ledSize 10 become about 9.09 and 40.91.
                if (_points[k * 4].X != _points[k * 4 + 3].X)
                {
                    //Horizontal segments
                    _points[k * 4].X += _ledSize / 1.1f;
                    _points[k * 4 + 3].X -= _ledSize / 1.1f;
                }
                // The same for vertical ends. Example: upper left Y 0 and 45 become about 9.09 and
                // 35.91, and lower left 45 and 90 become about 54.09 and 80.91, leaving a gap at
                // the middle row.
                if (_points[k * 4].Y != _points[k * 4 + 3].Y)
                {
                    //Vertical segments
                    _points[k * 4].Y += _ledSize / 1.1f;
                    _points[k * 4 + 3].Y -= _ledSize / 1.1f;
                }
            }

            // Inner dots sit at one and two thirds between the adjusted ends; segments 1, 4 and 6
            // are horizontal, the rest vertical. Example: ends at X 9.09 and 40.91 span 31.82, so
            // the inner X values are about 19.70 and 30.30.
            for (var i = 0; i < 7; ++i)
            {
                switch (i)
                {
                    case 1:
                    case 4:
                    case 6:
                        //horizontal segments
                        _points[i * 4 + 1].X = _points[i * 4].X + (_points[i * 4 + 3].X - _points[i * 4].X) * (1f / 3f);
                        // Both ends of a horizontal segment share the same Y, so taking it from
                        // either end gives the same row.
                        _points[i * 4 + 1].Y = _points[i * 4].Y;
                        _points[i * 4 + 2].X = _points[i * 4 + 3].X - (_points[i * 4 + 3].X - _points[i * 4].X) * (1f / 3f);
                        _points[i * 4 + 2].Y = _points[i * 4 + 3].Y;
                        break;
                    default:
                        //vertical segment
                        _points[i * 4 + 1].Y = _points[i * 4].Y + (_points[i * 4 + 3].Y - _points[i * 4].Y) * (1f / 3f);
                        _points[i * 4 + 1].X = _points[i * 4].X;
                        _points[i * 4 + 2].Y = _points[i * 4 + 3].Y - (_points[i * 4 + 3].Y - _points[i * 4].Y) * (1f / 3f);
                        _points[i * 4 + 2].X = _points[i * 4 + 3].X;
                        break;
                }
            }

            //Shift to get the Text centered and equal space on the left and right				
            var dist = _ledSize * 0.2f;
            // Each dot moves right by dist times its step count above the bottom row: the lower
            // verticals get 0..3 from the bottom up, the upper verticals 4..7, the middle row 3.5
            // and the top row 6.5. The bottom row and points 23 and 15 stay put, so the figure
            // leans right; with ledSize 10, dist is 2 and the top-left dot moves 14.
            _points[22].X += dist;
            _points[21].X += 2 * dist;
            _points[20].X += 3 * dist;
            _points[3].X += 4 * dist;
            _points[2].X += 5 * dist;
            _points[1].X += 6 * dist;
            _points[0].X += 7 * dist;
            _points[14].X += dist;
            _points[13].X += 2 * dist;
            _points[12].X += 3 * dist;
            _points[11].X += 4 * dist;
            _points[10].X += 5 * dist;
            _points[9].X += 6 * dist;
            _points[8].X += 7 * dist;
            _points[4].X += 6.5F * dist;
            _points[5].X += 6.5F * dist;
            _points[6].X += 6.5F * dist;
            _points[7].X += 6.5F * dist;
            _points[24].X += 3.5F * dist;
            _points[25].X += 3.5F * dist;
            _points[26].X += 3.5F * dist;
            _points[27].X += 3.5F * dist;
        }
    }

    //	Small one
    internal sealed class DotDisplaySmall
    {
        /// <summary>
        /// Same redraw memory as DotDisplay: -10 matches no index 0..35.
        /// </summary>
        private int _lastNum = -10;
        private char _lastCh = '@';
        private float _ledSize;
        internal RectangleF _clientArea;
        /// <summary>
        /// 21 dot squares, three per segment: segment i owns i*3 to i*3+2, where i*3 and i*3+2 are
        /// the ends and i*3+1 is the midpoint.
        /// </summary>
        private RectangleF[] _points;
        private Color _timeColor;
        private Color _dimmedColor;
        /// <summary>
        /// Same contents as the DotDisplay table; bit i lit means segment i, dots i*3 to i*3+2, is
        /// lit.
        /// </summary>
        private static int[] _displayNum = new int[]
        {
            63, 12, 118, 94, 77, 91, 123, 14, 127, 95, 111,
            103, 99, 105, 121, 112, 124, 115, 59, 33, 28, 49,
            120, 79, 96, 91, 113, 56, 101, 118, 80, 64,
            82, 109, 61, 104
        };
        private int _check;

        internal DotDisplaySmall() { }

        internal void SetParameters(RectangleF rect, float ledSize, Color timeColor, Color dimmedColor)
        {
            // Allocated fresh on each call, so the layout can be rebuilt for a new area, size or
            // colours.
            _points = new RectangleF[21];
            for (var i = 0; i < 21; i++)
            {
                _points[i] = new RectangleF(0, 0, ledSize, ledSize);
            }

            _clientArea = rect;
            _ledSize = ledSize;
            _timeColor = timeColor;
            _dimmedColor = dimmedColor;

            Reset();
            CalculateDotPoints();
        }

        internal void Reset()
        {
            _lastNum = -10;
            _lastCh = '@';
        }

        internal void Draw(int num, Graphics g)
        {
            if (num == _lastNum)
            {
                return; // no more drawings
            }
            _lastNum = num;

            // Brushes are fetched and used under GDICache.SyncRoot, the same lock the other
            // displays take.
            lock (GDICache.SyncRoot)
            {
                // 7 segments
                var sbg = GDICache.Instance.GetSolidBrush(_dimmedColor);
                var sb = GDICache.Instance.GetSolidBrush(_timeColor);
                for (var i = 0; i < 7; ++i)
                {
                    _check = (int)System.Math.Pow(2, i);
                    //Only one segment lit/unlit					
                    try
                    {
                        // Each segment is painted lit or dimmed, so the figure is fully
                        // overwritten. An exception for a segment, such as an index outside 0..35,
                        // is caught and the loop goes on.
                        if ((_check & _displayNum[num]) == 0)
                        {
                            g.FillEllipse(sbg, _points[i * 3]); //#0						
                            g.FillEllipse(sbg, _points[i * 3 + 1]); //#1						
                            g.FillEllipse(sbg, _points[i * 3 + 2]); //#2						
                        }
                        else
                        {
                            g.FillEllipse(sb, _points[i * 3]); //#0						
                            g.FillEllipse(sb, _points[i * 3 + 1]); //#1						
                            g.FillEllipse(sb, _points[i * 3 + 2]); //#2						
                        }
                    }
                    catch { }
                }
            }
        }

        internal void Draw(char ch, Graphics g)
        {
            // Like DotDisplay, characters that map to the same index are stopped by the check in
            // Draw(int).
            if (ch == _lastCh)
            {
                return; // no more drawings
            }
            _lastCh = ch;

            switch (char.ToUpper(ch))
            {
                case '0':
                    Draw(0, g);
                    break;
                case '1':
                    Draw(1, g);
                    break;
                case '2':
                    Draw(2, g);
                    break;
                case '3':
                    Draw(3, g);
                    break;
                case '4':
                    Draw(4, g);
                    break;
                case '5':
                    Draw(5, g);
                    break;
                case '6':
                    Draw(6, g);
                    break;
                case '7':
                    Draw(7, g);
                    break;
                case '8':
                    Draw(8, g);
                    break;
                case '9':
                    Draw(9, g);
                    break;
                case 'A':
                    Draw(10, g);
                    break;
                case 'P':
                    Draw(11, g);
                    break;
                case 'F':
                    Draw(12, g);
                    break;
                case 'H':
                    Draw(13, g);
                    break;
                case 'B':
                    Draw(14, g);
                    break;
                case 'C':
                    Draw(15, g);
                    break;
                case 'D':
                    Draw(16, g);
                    break;
                case 'E':
                    Draw(17, g);
                    break;
                case 'G':
                    Draw(18, g);
                    break;
                case 'I':
                    Draw(19, g);
                    break;
                case 'J':
                    Draw(20, g);
                    break;
                case 'L':
                    Draw(21, g);
                    break;
                case 'O':
                    Draw(22, g);
                    break;
                case 'Q':
                    Draw(23, g);
                    break;
                case 'R':
                    Draw(24, g);
                    break;
                case 'S':
                    Draw(25, g);
                    break;
                case 'T':
                    Draw(26, g);
                    break;
                case 'U':
                    Draw(27, g);
                    break;
                case 'Y':
                    Draw(28, g);
                    break;
                case 'Z':
                    Draw(29, g);
                    break;
                case '=':
                    Draw(30, g);
                    break;
                case '-':
                    Draw(31, g);
                    break;
                case '?':
                    Draw(32, g);
                    break;
                case 'K':
                    Draw(33, g);
                    break;
                case 'V':
                    Draw(34, g);
                    break;
                case 'N':
                    Draw(35, g);
                    break;
                default:
                    // Draw(g) resets _lastCh, so the same unsupported character given again paints
                    // the blank again.
                    Draw(g);
                    break;
            }
        }

        /// <summary>
        /// Paints every dot in the dimmed colour and resets the redraw cache, so the glyph drawn
        /// next is painted even when it equals the one drawn before the blank.
        /// </summary>
        internal void Draw(Graphics g)
        {
            // Clears both memories before painting, so the next glyph always paints.
            Reset();
            //All segments unlit
            lock (GDICache.SyncRoot)
            {
                var sbg = GDICache.Instance.GetSolidBrush(_dimmedColor);
                for (var i = 0; i < 7; ++i)
                {
                    try
                    {
                        g.FillEllipse(sbg, _points[i * 3]); //#0
                        g.FillEllipse(sbg, _points[i * 3 + 1]); //#1
                        g.FillEllipse(sbg, _points[i * 3 + 2]); //#2
                    }
                    catch { }
                }
            }
        }

        /// <summary>
        /// Same edge positions as DotDisplay, but with three dots per segment. Example: area
        /// 0,0,40,70 with ledSize 10 gives X 0 or 30 and Y 0, 30 or 60.
        /// </summary>
        private void CalculateDotPoints()
        {
            _points[0].X = _points[2].X = _points[3].X = _points[14].X =
                _points[15].X = _points[17].X = _points[18].X = _clientArea.Left;
            _points[5].X = _points[6].X = _points[8].X = _points[9].X = _points[11].X =
                _points[12].X = _points[20].X = _clientArea.Right - _ledSize;
            _points[2].Y = _points[3].Y = _points[5].Y = _points[6].Y = _clientArea.Top;
            _points[0].Y = _points[17].Y = _points[18].Y = _points[20].Y =
                _points[8].Y = _points[9].Y = _clientArea.Top + (_clientArea.Height - _ledSize) / 2;
            _points[11].Y = _points[12].Y = _points[14].Y = _points[15].Y =
                _clientArea.Top + _clientArea.Height - _ledSize;

            AdjustCoordinates();
        }

        private void AdjustCoordinates()
        {
            for (var k = 0; k < 7; k++)
            {
                // Swaps the ends of segments 0, 4 and 5 so the first end is the left or upper one,
                // which the midpoint formula below assumes.
                if ((_points[k * 3].X > _points[k * 3 + 2].X) ||
                    (_points[k * 3].Y > _points[k * 3 + 2].Y))
                {
                    var tempRect = _points[k * 3];
                    _points[k * 3] = _points[k * 3 + 2];
                    _points[k * 3 + 2] = tempRect;
                }
                // Insets each end by ledSize/1.1 along the segment. Example: X 0 and 30 with
                // ledSize 10 become about 9.09 and 20.91.
                if (_points[k * 3].X != _points[k * 3 + 2].X)
                {
                    //Horizontal segments
                    _points[k * 3].X += _ledSize / 1.1f;
                    _points[k * 3 + 2].X -= _ledSize / 1.1f;
                }
                if (_points[k * 3].Y != _points[k * 3 + 2].Y)
                {
                    //Vertical segments
                    _points[k * 3].Y += _ledSize / 1.1f;
                    _points[k * 3 + 2].Y -= _ledSize / 1.1f;
                }
            }

            // The inner dot sits halfway between the adjusted ends. Example: 9.09 and 20.91 give
            // about 15.00.
            for (var i = 0; i < 7; ++i)
            {
                switch (i)
                {
                    case 1:
                    case 4:
                    case 6:
                        //horizontal segments
                        _points[i * 3 + 1].X = _points[i * 3].X + (_points[i * 3 + 2].X - _points[i * 3].X) / 2;
                        _points[i * 3 + 1].Y = _points[i * 3].Y;

                        break;
                    default:
                        //vertical segment
                        _points[i * 3 + 1].Y = _points[i * 3].Y + (_points[i * 3 + 2].Y - _points[i * 3].Y) / 2;
                        _points[i * 3 + 1].X = _points[i * 3].X;
                        break;
                }
            }

            //Shift to get the Text centered and equal space on the left and right
            var dist = _ledSize * 0.2f;
            // Slant by step count above the bottom row: the lower verticals get 0..2, the upper
            // verticals 3..5, the middle row 2.5 and the top row 5.5, while the bottom row and
            // points 17 and 11 stay put. With ledSize 10 the top-left dot moves 10.
            _points[16].X += dist;
            _points[15].X += 2 * dist;
            _points[2].X += 3 * dist;
            _points[1].X += 4 * dist;
            _points[0].X += 5 * dist;
            _points[10].X += dist;
            _points[9].X += 2 * dist;
            _points[8].X += 3 * dist;
            _points[7].X += 4 * dist;
            _points[6].X += 5 * dist;
            _points[3].X += 5.5F * dist;
            _points[4].X += 5.5F * dist;
            _points[5].X += 5.5F * dist;
            _points[18].X += 2.5F * dist;
            _points[19].X += 2.5F * dist;
            _points[20].X += 2.5F * dist;
        }
    }

    //	Colon between hours and minutes
    internal sealed class DotColonDisplay
    {
        /// <summary>
        /// Both squares are ledSize wide and high, computed once by SetParameters.
        /// </summary>
        private RectangleF _upperDot;
        private RectangleF _lowerDot;
        private Color _color;
        private Color _dimmedColor;

        internal DotColonDisplay() { }

        /// <summary>
        /// Places the two LEDs centred horizontally in rect, with their centres at one third and
        /// two thirds of its height.
        /// </summary>
        internal void SetParameters(RectangleF rect, float ledSize, Color color, Color dimmedColor)
        {
            // Example: rect 0,0,20,90 with ledSize 10 gives x 5, upper top 25 and lower top 55.
            var x = rect.Left + (rect.Width - ledSize) / 2f;
            _upperDot = new RectangleF(x, rect.Top + rect.Height / 3f - ledSize / 2f, ledSize, ledSize);
            _lowerDot = new RectangleF(x, rect.Top + rect.Height * 2f / 3f - ledSize / 2f, ledSize, ledSize);
            _color = color;
            _dimmedColor = dimmedColor;
        }

        /// <summary>
        /// Paints both LEDs, lit or dimmed. There is no redraw cache: the colon blinks by being
        /// painted on every call.
        /// </summary>
        internal void Draw(bool lit, Graphics g)
        {
            lock (GDICache.SyncRoot)
            {
                // One brush is chosen for both dots, so they are always lit or dimmed together.
                var sb = GDICache.Instance.GetSolidBrush(lit ? _color : _dimmedColor);
                g.FillEllipse(sb, _upperDot);
                g.FillEllipse(sb, _lowerDot);
            }
        }
    }

    //	5x7 dot matrix for the day and month names
    internal sealed class DotDisplayAlpha
    {
        /// <summary>
        /// Must stay 5 to match the 5-bit row masks; Draw tests bit Columns - 1 - col.
        /// </summary>
        private const int Columns = 5;
        /// <summary>
        /// Each glyph in _glyphs has exactly this many row masks.
        /// </summary>
        private const int Rows = 7;
        /// <summary>
        /// The characters that have a glyph, in the order of _glyphs. Lower-case letters are
        /// upper-cased before the look-up, and a letter with an accent is drawn as its base letter.
        /// </summary>
        private const string GlyphChars = "ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789.ÆØÞÐ";
        /// <summary>
        /// One glyph per character of GlyphChars: 7 rows from top to bottom, each a 5-bit mask
        /// whose highest bit (0b10000) is the leftmost column.
        /// </summary>
        private static readonly byte[][] _glyphs = new byte[][]
        {
            new byte[] { 0b01110, 0b10001, 0b10001, 0b11111, 0b10001, 0b10001, 0b10001 }, // A
            new byte[] { 0b11110, 0b10001, 0b10001, 0b11110, 0b10001, 0b10001, 0b11110 }, // B
            new byte[] { 0b01110, 0b10001, 0b10000, 0b10000, 0b10000, 0b10001, 0b01110 }, // C
            new byte[] { 0b11110, 0b10001, 0b10001, 0b10001, 0b10001, 0b10001, 0b11110 }, // D
            new byte[] { 0b11111, 0b10000, 0b10000, 0b11110, 0b10000, 0b10000, 0b11111 }, // E
            new byte[] { 0b11111, 0b10000, 0b10000, 0b11110, 0b10000, 0b10000, 0b10000 }, // F
            new byte[] { 0b01110, 0b10001, 0b10000, 0b10111, 0b10001, 0b10001, 0b01111 }, // G
            new byte[] { 0b10001, 0b10001, 0b10001, 0b11111, 0b10001, 0b10001, 0b10001 }, // H
            new byte[] { 0b01110, 0b00100, 0b00100, 0b00100, 0b00100, 0b00100, 0b01110 }, // I
            new byte[] { 0b00111, 0b00010, 0b00010, 0b00010, 0b00010, 0b10010, 0b01100 }, // J
            new byte[] { 0b10001, 0b10010, 0b10100, 0b11000, 0b10100, 0b10010, 0b10001 }, // K
            new byte[] { 0b10000, 0b10000, 0b10000, 0b10000, 0b10000, 0b10000, 0b11111 }, // L
            new byte[] { 0b10001, 0b11011, 0b10101, 0b10101, 0b10001, 0b10001, 0b10001 }, // M
            new byte[] { 0b10001, 0b10001, 0b11001, 0b10101, 0b10011, 0b10001, 0b10001 }, // N
            new byte[] { 0b01110, 0b10001, 0b10001, 0b10001, 0b10001, 0b10001, 0b01110 }, // O
            new byte[] { 0b11110, 0b10001, 0b10001, 0b11110, 0b10000, 0b10000, 0b10000 }, // P
            new byte[] { 0b01110, 0b10001, 0b10001, 0b10001, 0b10101, 0b10010, 0b01101 }, // Q
            new byte[] { 0b11110, 0b10001, 0b10001, 0b11110, 0b10100, 0b10010, 0b10001 }, // R
            new byte[] { 0b01111, 0b10000, 0b10000, 0b01110, 0b00001, 0b00001, 0b11110 }, // S
            new byte[] { 0b11111, 0b00100, 0b00100, 0b00100, 0b00100, 0b00100, 0b00100 }, // T
            new byte[] { 0b10001, 0b10001, 0b10001, 0b10001, 0b10001, 0b10001, 0b01110 }, // U
            new byte[] { 0b10001, 0b10001, 0b10001, 0b10001, 0b10001, 0b01010, 0b00100 }, // V
            new byte[] { 0b10001, 0b10001, 0b10001, 0b10101, 0b10101, 0b10101, 0b01010 }, // W
            new byte[] { 0b10001, 0b10001, 0b01010, 0b00100, 0b01010, 0b10001, 0b10001 }, // X
            new byte[] { 0b10001, 0b10001, 0b01010, 0b00100, 0b00100, 0b00100, 0b00100 }, // Y
            new byte[] { 0b11111, 0b00001, 0b00010, 0b00100, 0b01000, 0b10000, 0b11111 }, // Z
            new byte[] { 0b01110, 0b10001, 0b10011, 0b10101, 0b11001, 0b10001, 0b01110 }, // 0
            new byte[] { 0b00100, 0b01100, 0b00100, 0b00100, 0b00100, 0b00100, 0b01110 }, // 1
            new byte[] { 0b01110, 0b10001, 0b00001, 0b00010, 0b00100, 0b01000, 0b11111 }, // 2
            new byte[] { 0b11111, 0b00010, 0b00100, 0b00010, 0b00001, 0b10001, 0b01110 }, // 3
            new byte[] { 0b00010, 0b00110, 0b01010, 0b10010, 0b11111, 0b00010, 0b00010 }, // 4
            new byte[] { 0b11111, 0b10000, 0b11110, 0b00001, 0b00001, 0b10001, 0b01110 }, // 5
            new byte[] { 0b00110, 0b01000, 0b10000, 0b11110, 0b10001, 0b10001, 0b01110 }, // 6
            new byte[] { 0b11111, 0b00001, 0b00010, 0b00100, 0b01000, 0b01000, 0b01000 }, // 7
            new byte[] { 0b01110, 0b10001, 0b10001, 0b01110, 0b10001, 0b10001, 0b01110 }, // 8
            new byte[] { 0b01110, 0b10001, 0b10001, 0b01111, 0b00001, 0b00010, 0b01100 }, // 9
            new byte[] { 0b00000, 0b00000, 0b00000, 0b00000, 0b00000, 0b01100, 0b01100 }, // .
            new byte[] { 0b01111, 0b10100, 0b10100, 0b11111, 0b10100, 0b10100, 0b10111 }, // Æ
            new byte[] { 0b01111, 0b10011, 0b10101, 0b10101, 0b10101, 0b11001, 0b11110 }, // Ø
            new byte[] { 0b10000, 0b11110, 0b10001, 0b10001, 0b11110, 0b10000, 0b10000 }, // Þ
            new byte[] { 0b11110, 0b01001, 0b01001, 0b11101, 0b01001, 0b01001, 0b11110 }, // Ð
        };
        /// <summary>
        /// The last character drawn by Draw(char); null after construction or Reset, so the first
        /// Draw(char) always paints, whatever the character.
        /// </summary>
        private char? _lastCh;
        /// <summary>
        /// Dot squares indexed [row * Columns + column].
        /// </summary>
        private RectangleF[] _points;
        /// <summary>
        /// Brush colour for set bits; _dimmedColor is used for clear bits and for blanks.
        /// </summary>
        private Color _color;
        private Color _dimmedColor;

        internal DotDisplayAlpha() { }

        /// <summary>
        /// Must be called before any Draw. Spreads the 5x7 ledSize squares over rect, from its
        /// left/top edge, and clears the redraw cache.
        /// </summary>
        internal void SetParameters(RectangleF rect, float ledSize, Color color, Color dimmedColor)
        {
            // One column pitch stays free on the right, so neighbouring cells do not touch.
            var stepX = (rect.Width - ledSize) / Columns;
            // Spread so the last row ends on the bottom edge. Example: height 70 with ledSize 10
            // gives stepY 10 and rows at Top + 0..60; width 60 gives stepX 10 and columns at Left
            // + 0..40, ending at 50.
            var stepY = (rect.Height - ledSize) / (Rows - 1);
            _points = new RectangleF[Columns * Rows];
            for (var row = 0; row < Rows; row++)
            {
                for (var col = 0; col < Columns; col++)
                {
                    // Row-major layout, the same indexing Draw uses to find a dot.
                    _points[row * Columns + col] = new RectangleF(
                        rect.Left + col * stepX, rect.Top + row * stepY, ledSize, ledSize);
                }
            }

            _color = color;
            _dimmedColor = dimmedColor;

            // Clears the redraw memory, so the first Draw after new parameters always paints.
            Reset();
        }

        internal void Reset()
        {
            // Null never equals a char, so the next Draw(char) paints whatever it is given.
            _lastCh = null;
        }

        /// <summary>
        /// Draws ch as a 5x7 glyph, or as the glyph of the base letter of its Unicode decomposition
        /// (É as E); a character without either shows all dots dimmed. A character
        /// equal to the last one drawn is skipped until Reset, SetParameters or a blank Draw(g).
        /// </summary>
        internal void Draw(char ch, Graphics g)
        {
            // Exact character compare, so 'a' after 'A' paints again even though it shows the same
            // glyph.
            if (ch == _lastCh)
            {
                return; // no more drawings
            }
            _lastCh = ch;

            // Upper-cases invariantly, decomposes to FormD and keeps the first character. Example:
            // 'é' becomes 'É', then E plus a combining accent, so index 4 (E). 'ø' becomes 'Ø',
            // which FormD leaves whole, so it finds its own entry.
            var index = GlyphChars.IndexOf(char.ToUpperInvariant(ch).ToString().Normalize(NormalizationForm.FormD)[0]);
            if (index < 0)
            {
                // Draw(g) resets _lastCh to null, so the same unknown character given again paints
                // the blank again.
                Draw(g);
                return;
            }

            // GlyphChars and _glyphs are in the same order, so the index found in the string
            // selects the mask rows.
            var glyph = _glyphs[index];
            lock (GDICache.SyncRoot)
            {
                var sb = GDICache.Instance.GetSolidBrush(_color);
                var sbg = GDICache.Instance.GetSolidBrush(_dimmedColor);
                for (var row = 0; row < Rows; row++)
                {
                    for (var col = 0; col < Columns; col++)
                    {
                        // Column 0 tests 1 << 4 (0b10000) and column 4 tests 1 << 0. Example: row
                        // mask 0b01110 lights columns 1, 2 and 3.
                        var lit = (glyph[row] & (1 << (Columns - 1 - col))) != 0;
                        g.FillEllipse(lit ? sb : sbg, _points[row * Columns + col]);
                    }
                }
            }
        }

        /// <summary>
        /// Paints every dot in the dimmed colour and resets the redraw cache, so the character
        /// drawn next is painted even when it equals the one drawn before the blank.
        /// </summary>
        internal void Draw(Graphics g)
        {
            // Clears the memory before painting, so the character drawn next always paints.
            Reset();
            lock (GDICache.SyncRoot)
            {
                var sbg = GDICache.Instance.GetSolidBrush(_dimmedColor);
                // All 35 dots are dimmed, which overwrites any glyph drawn before.
                foreach (var point in _points)
                {
                    g.FillEllipse(sbg, point);
                }
            }
        }
    }
}
