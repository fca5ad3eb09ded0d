using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Text;
using System.Windows.Forms;

using VelriFen.UI.Utils;

namespace VelriFen.UI
{
    /// <summary>
    /// Represents a digital clock.
    /// </summary>
    public class GorgyClock : UserControl
    {
        private System.ComponentModel.IContainer components;

        #region Instance Varaibles

        private Color _minutesColor = Color.Blue;
        private float _radiusMin;

        private int _lastMin = -1;

        private Color _minutesRimColor = Color.RoyalBlue;
        private bool _showMinuteRim;

        private Color _secondsColor = Color.Gold;
        private float _radiusSec;
        private bool _showSeconds;

        private int _lastSec = -1;

        private Color _timeColorHour = Color.Red;
        private Color _timeColorMin = Color.Red;
        private Color _timeColorSec = Color.Red;
        private Color _timeColorColon = Color.Red;
        private bool _blinkColon;

        private DateTime _time = DateTime.Now;

        private Color _dateColorDayNum = Color.DarkOrange;
        private Color _dateColorDayName = Color.DarkOrange;
        private Color _dateColorMonthName = Color.DarkOrange;
        private string _dayName = string.Empty;
        private string _monthName = string.Empty;
        private DateTime _lastDate = DateTime.MinValue;
        private string _timeZoneName = string.Empty;
        private TimeSpan _timeOffset = TimeSpan.MinValue;

        private Color _dimmedColor = Color.FromArgb(16, 16, 16);
        private bool _multiColoredDisplay = true;
        private bool _show12h;
        private bool _showDate = true;
        private bool _showDateNationalFormat = true;
        private bool _showDateInLongFormat;
        private bool _logoDrawn;
        private SmoothingMode _smoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

        private bool _initialized;

        #region Variable Sized Based

        private float _midxClock;
        private float _midyClock;
        private float _ledSize;

        private RectangleF _clockRect;
        private RectangleF _dateRect;

        private DotDisplay[] _digitDisplay;
        private DotDisplaySmall[] _digitDisplaySec;
        private DotColonDisplay _colonDisplay;
        private DotDisplaySmall[] _digitDisplayDay;
        private DotDisplayAlpha[] _alphaDisplayDay;
        private DotDisplayAlpha[] _alphaDisplayMonth;

        #endregion

        #endregion

        #region Main Operations

        /// <summary>
        /// Initializes the control.
        /// </summary>
        public GorgyClock()
        {
            // The styles are set after InitializeComponent and before PrepareUI; _initialized is
            // set last, so the overrides and the paint methods ignore events raised during setup.
            InitializeComponent();

            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true); // important on painting the clock correctly
            PrepareUI();
            // The Time setter rebuilds the names only when the day changes, so today's are built here.
            BuildDate();
            _initialized = true;
        }

        /// <summary>
        /// Clean up any resources belonging to this instance.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Initializes the designer settings of the control.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            // 
            // Clock
            // 
            AutoScaleDimensions = new SizeF(12F, 24F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.Black;
            DoubleBuffered = true;
            Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            ForeColor = Color.Red;
            Name = "GorgyClock";
            Size = new Size(300, 300);
            ResumeLayout(false);
        }

        #endregion

        #region Properties

        #region -

        /// <summary> 
        /// Sets or gets the rendering quality of the clock.
        /// </summary>
        /// <remarks>The clock's default value is AntiAlias.</remarks>
        [System.ComponentModel.Category("Clock"),
        System.ComponentModel.Description("Sets or gets the rendering quality of the clock."),
        System.ComponentModel.DefaultValue(SmoothingMode.AntiAlias)]
        public SmoothingMode SmoothingMode
        {
            get
            {
                return _smoothingMode;
            }
            set
            {
                _smoothingMode = value;
                Invalidate();
            }
        }

        /// <summary> 
        /// Sets or gets if the clock should use a multi-colored display.
        /// </summary>
        /// <remarks>The clock's default value is true.</remarks>
        [System.ComponentModel.Category("Clock"),
        System.ComponentModel.Description("Sets or gets if the clock should use a multi-colored display.")]
        public bool MultiColorDisplay
        {
            get
            {
                return _multiColoredDisplay;
            }
            set
            {
                _multiColoredDisplay = value;
                PrepareUI();
                Invalidate();
            }
        }

        /// <summary>
        /// The DateTime structure which the clock uses to display the time.
        /// </summary>
        /// <remarks>The clock's default time is system's current time.</remarks>
        [System.ComponentModel.Category("Clock"),
        System.ComponentModel.Description("The DateTime structure which the clock uses to display the time.")]
        public DateTime Time
        {
            get
            {
                return _time;
            }
            set
            {
                // The date strings are rebuilt only when the calendar day changes, so setting Time
                // within the same day does no culture formatting.
                if (_showDate)
                {
                    // The day is compared against the unshifted incoming value, and the offset is
                    // applied only afterwards.
                    if (_time.Date != value.Date)
                    {
                        // recalc
                        if (_timeOffset == TimeSpan.MinValue)
                        {
                            _time = value;
                        }
                        else
                        {
                            _time = value.ToUniversalTime().Add(_timeOffset);
                        }
                        BuildDate();
                    }
                    else
                    {
                        if (_timeOffset == TimeSpan.MinValue)
                        {
                            _time = value;
                        }
                        else
                        {
                            _time = value.ToUniversalTime().Add(_timeOffset);
                        }
                    }
                }
                else
                {
                    if (_timeOffset == TimeSpan.MinValue)
                    {
                        _time = value;
                    }
                    else
                    {
                        _time = value.ToUniversalTime().Add(_timeOffset);
                    }
                }
                Invalidate();
            }
        }

        /// <summary>
        /// Builds the day name (_dayName) and month name (_monthName) shown in the dot-matrix cells
        /// from _time, using the current culture when national format is on and the invariant
        /// culture otherwise.
        /// </summary>
        private void BuildDate()
        {
            // Each name is round-tripped through Latin-1; if any character becomes '?', it cannot
            // be represented there and the invariant-culture English name is used instead.
            Encoding enc = Encoding.GetEncoding("latin1");
            string fullDayName = _time.ToString("dddd", _showDateNationalFormat ?
               CultureInfo.CurrentCulture :
               CultureInfo.InvariantCulture);
            if (enc.GetString(enc.GetBytes(fullDayName)).IndexOf('?') >= 0)
            {
                fullDayName = _time.ToString("dddd", CultureInfo.InvariantCulture);
            }

            if (_showDateInLongFormat)
            {
                _dayName = fullDayName;
            }
            else
            {
                _dayName = _time.ToString("ddd", _showDateNationalFormat ?
                   CultureInfo.CurrentCulture :
                   CultureInfo.InvariantCulture);
                if (enc.GetString(enc.GetBytes(_dayName)).IndexOf('?') >= 0)
                {
                    _dayName = _time.ToString("ddd", CultureInfo.InvariantCulture);
                }
            }
            // Full day names of up to three characters are used as they are. Longer ones are
            // abbreviated and get a "." when the abbreviation is shorter, so "Monday" becomes
            // "Mon.".
            if ((fullDayName.Length <= 3))
            {
                _dayName = fullDayName;
            }
            else if (fullDayName.Length > _dayName.Length)
            {
                _dayName += ".";
            }

            string fullMonthName = _time.ToString("MMMM", _showDateNationalFormat ?
               CultureInfo.CurrentCulture :
               CultureInfo.InvariantCulture);
            if (enc.GetString(enc.GetBytes(fullMonthName)).IndexOf('?') >= 0)
            {
                fullMonthName = _time.ToString("MMMM", CultureInfo.InvariantCulture);
            }

            if (_showDateInLongFormat)
            {
                _monthName = fullMonthName;
            }
            else
            {
                _monthName = _time.ToString("MMM", _showDateNationalFormat ?
                    CultureInfo.CurrentCulture :
                    CultureInfo.InvariantCulture);
                if (enc.GetString(enc.GetBytes(_monthName)).IndexOf('?') >= 0)
                {
                    _monthName = _time.ToString("MMM", CultureInfo.InvariantCulture);
                }
            }
            // Month names of up to four characters, such as "June", are shown in full. Longer
            // ones, such as "January", become "Jan.".
            if (fullMonthName.Length <= 4)
            {
                _monthName = fullMonthName;
            }
            else if (fullMonthName.Length > _monthName.Length)
            {
                _monthName += ".";
            }
        }

        /// <summary> 
        /// Gets or sets the color of the dimmed LEDs.
        /// </summary>
        /// <remarks>The clock's default dimmed color is RGB(16, 16, 16).</remarks>
        [System.ComponentModel.Category("Clock"),
        System.ComponentModel.Description("Gets or sets the color of the dimmed LEDs.")]
        public Color DimmedColor
        {
            get
            {
                return _dimmedColor;
            }
            set
            {
                _dimmedColor = value;
                PrepareUI();
                Invalidate();
            }
        }

        /// <summary> 
        /// Gets or sets the color of the Minute Ticks.
        /// </summary>
        /// <remarks>The clock's default Minute Tick color is Blue.</remarks>
        [System.ComponentModel.Category("Clock"),
        System.ComponentModel.Description("Gets or sets the color of the Minute Ticks.")]
        public Color MinuteTickColor
        {
            get
            {
                return _minutesColor;
            }
            set
            {
                _minutesColor = value;
                Invalidate();
            }
        }

        /// <summary> 
        /// Gets or sets the color of the Minute Rim.
        /// </summary>
        /// <remarks>The clock's default Minute Rim color is RoyalBlue.</remarks>
        [System.ComponentModel.Category("Clock"),
        System.ComponentModel.Description("Gets or sets the color of the Minute Rim.")]
        public Color MinuteRimColor
        {
            get
            {
                return _minutesRimColor;
            }
            set
            {
                _minutesRimColor = value;
                Invalidate();
            }
        }

        /// <summary> 
        /// Gets or sets if the Minute Rim should be displayed.
        /// </summary>
        /// <remarks>The clock's default value for this setting is false.</remarks>
        [System.ComponentModel.Category("Clock"),
        System.ComponentModel.Description("Gets or sets if the Minute Rim should be displayed.")]
        public bool ShowMinuteRim
        {
            get
            {
                return _showMinuteRim;
            }
            set
            {
                _showMinuteRim = value;
                Invalidate();
            }
        }

        /// <summary> 
        /// Gets or sets the color of the Second Ticks.
        /// </summary>
        /// <remarks>The clock's default Second Tick color is Gold.</remarks>
        [System.ComponentModel.Category("Clock"),
        System.ComponentModel.Description("Gets or sets the color of the Second Ticks.")]
        public Color SecondTickColor
        {
            get
            {
                return _secondsColor;
            }
            set
            {
                _secondsColor = value;
                Invalidate();
            }
        }

        /// <summary> 
        /// Gets or sets if the seconds digits should be shown.
        /// </summary>
        /// <remarks>The clock's default value for this setting is false.</remarks>
        [System.ComponentModel.Category("Clock"),
        System.ComponentModel.Description("Gets or sets if the seconds digits should be shown.")]
        public bool ShowSeconds
        {
            get
            {
                return _showSeconds;
            }
            set
            {
                _showSeconds = value;
                PrepareUI();
                Invalidate();
            }
        }

        /// <summary> 
        /// Gets or sets if the colon should blink.
        /// </summary>
        /// <remarks>The clock's default value for this setting is false.</remarks>
        [System.ComponentModel.Category("Clock"),
        System.ComponentModel.Description("Gets or sets if the colon should blink.")]
        public bool BlinkColon
        {
            get
            {
                return _blinkColon;
            }
            set
            {
                _blinkColon = value;
                Invalidate();
            }
        }

        /// <summary> 
        /// Gets or sets the color of the Hour Time digits.
        /// </summary>
        /// <remarks>The clock's default value for this setting is Red.</remarks>
        [System.ComponentModel.Category("Clock"),
        System.ComponentModel.Description("Gets or sets the color of the Hour Time digits.")]
        public Color TimeColorHour
        {
            get
            {
                return _timeColorHour;
            }
            set
            {
                _timeColorHour = value;
                PrepareUI();
                Invalidate();
            }
        }

        /// <summary> 
        /// Gets or sets the color of the Minute Time digits.
        /// </summary>
        /// <remarks>The clock's default value for this setting is Red.</remarks>
        [System.ComponentModel.Category("Clock"),
        System.ComponentModel.Description("Gets or sets the color of the Minute Time digits.")]
        public Color TimeColorMin
        {
            get
            {
                return _timeColorMin;
            }
            set
            {
                _timeColorMin = value;
                PrepareUI();
                Invalidate();
            }
        }

        /// <summary> 
        /// Gets or sets the color of the Second Time digits.
        /// </summary>
        /// <remarks>The clock's default value for this setting is Red.</remarks>
        [System.ComponentModel.Category("Clock"),
        System.ComponentModel.Description("Gets or sets the color of the Second Time digits.")]
        public Color TimeColorSec
        {
            get
            {
                return _timeColorSec;
            }
            set
            {
                _timeColorSec = value;
                PrepareUI();
                Invalidate();
            }
        }

        /// <summary> 
        /// Gets or sets the color of the Colon Time digits.
        /// </summary>
        /// <remarks>The clock's default value for this setting is Red.</remarks>
        [System.ComponentModel.Category("Clock"),
        System.ComponentModel.Description("Gets or sets the color of the Colon Time digits.")]
        public Color TimeColorColon
        {
            get
            {
                return _timeColorColon;
            }
            set
            {
                _timeColorColon = value;
                PrepareUI();
                Invalidate();
            }
        }

        /// <summary> 
        /// Gets or sets if the hours should be displayed in 12h format.
        /// </summary>
        /// <remarks>The clock's default value for this setting is false.</remarks>
        [System.ComponentModel.Category("Clock"),
        System.ComponentModel.Description("Gets or sets if the hours should be displayed in 12h format.")]
        public bool Show12HFormat
        {
            get
            {
                return _show12h;
            }
            set
            {
                _show12h = value;
                Invalidate();
            }
        }

        /// <summary> 
        /// Gets or sets if the date should be displayed.
        /// </summary>
        /// <remarks>The clock's default value for this setting is true.</remarks>
        [System.ComponentModel.Category("Clock"),
        System.ComponentModel.Description("Gets or sets if the date should be displayed.")]
        public bool ShowDate
        {
            get
            {
                return _showDate;
            }
            set
            {
                _showDate = value;
                if (_showDate)
                {
                    BuildDate();
                }
                PrepareUI();
                Invalidate();
            }
        }

        /// <summary> 
        /// Gets or sets if the date should be displayed in national format (if applicable).
        /// </summary> 
        /// <remarks>The clock's default value for this setting is true.</remarks>
        [System.ComponentModel.Category("Clock"),
        System.ComponentModel.Description("Gets or sets if the date should be displayed in national format (if applicable).")]
        public bool ShowDateNationalFormat
        {
            get
            {
                return _showDateNationalFormat;
            }
            set
            {
                _showDateNationalFormat = value;
                if (_showDate)
                {
                    BuildDate();
                }
                Invalidate();
            }
        }

        /// <summary> 
        /// Gets or sets if the date should be displayed in long format.
        /// </summary>
        /// <remarks>The clock's default value for this setting is false.</remarks>
        [System.ComponentModel.Category("Clock"),
        System.ComponentModel.Description("Gets or sets if the date should be displayed in long format.")]
        public bool ShowDateInLongFormat
        {
            get
            {
                return _showDateInLongFormat;
            }
            set
            {
                _showDateInLongFormat = value;
                if (_showDate)
                {
                    BuildDate();
                }
                Invalidate();
            }
        }

        /// <summary> 
        /// Gets or sets the color of the Date Day digits.
        /// </summary>
        /// <remarks>The clock's default value for this setting is DarkOrange.</remarks>
        [System.ComponentModel.Category("Clock"),
        System.ComponentModel.Description("Gets or sets the color of the Date Day digits.")]
        public Color DateColorDayNum
        {
            get
            {
                return _dateColorDayNum;
            }
            set
            {
                _dateColorDayNum = value;
                PrepareUI();
                Invalidate();
            }
        }

        /// <summary> 
        /// Gets or sets the color of the Date Day name.
        /// </summary>
        /// <remarks>The clock's default value for this setting is DarkOrange.</remarks>
        [System.ComponentModel.Category("Clock"),
        System.ComponentModel.Description("Gets or sets the color of the Date Day name.")]
        public Color DateColorDayName
        {
            get
            {
                return _dateColorDayName;
            }
            set
            {
                _dateColorDayName = value;
                PrepareUI();
                Invalidate();
            }
        }

        /// <summary> 
        /// Gets or sets the color of the Date Month name.
        /// </summary>
        /// <remarks>The clock's default value for this setting is DarkOrange.</remarks>
        [System.ComponentModel.Category("Clock"),
        System.ComponentModel.Description("Gets or sets the color of the Date Month name.")]
        public Color DateColorMonthName
        {
            get
            {
                return _dateColorMonthName;
            }
            set
            {
                _dateColorMonthName = value;
                PrepareUI();
                Invalidate();
            }
        }

        /// <summary> 
        /// Gets or sets the time zone name to be displayed.
        /// </summary>
        /// <remarks>The clock's default value for this setting is an empty string.</remarks>
        [System.ComponentModel.Category("Clock"),
        System.ComponentModel.Description("Gets or sets the time zone name to be displayed.")]
        public string TimeZoneName
        {
            get
            {
                return _timeZoneName;
            }
            set
            {
                _timeZoneName = value;
                // A new zone name changes the logo layout, so the logo is marked to be drawn
                // again.
                _logoDrawn = false;
                PrepareUI();
                Invalidate();
            }
        }

        /// <summary> 
        /// Gets or sets the time zone offset relaive to UTC. When set to TimeSpan.MinValue, the local time is used.
        /// </summary>
        /// <remarks>The clock's default value for this setting is TimeSpan.MinValue, which means, the local time is used.</remarks>
        [System.ComponentModel.Category("Clock"),
        System.ComponentModel.Description("Gets or sets the time zone offset relaive to UTC. When set to Zero, the local time is used.")]
        public TimeSpan TimeZoneOffset
        {
            get
            {
                return _timeOffset;
            }
            set
            {
                _timeOffset = value;
                PrepareUI();
                Invalidate();
            }
        }

        #endregion

        #endregion

        #region Private Methods

        /// <summary>
        /// Recalculates all layout rectangles, LED sizes and display cell parameters from the
        /// client size and the colour settings. It must run after any change in size, colour or
        /// visibility, because OnPaint only draws what this method prepared.
        /// </summary>
        private void PrepareUI()
        {
            if (_showDate)
            {
                // there will be room for the date
                if (ClientSize.Width > ClientSize.Height)
                {
                    // landscape display the date on an imaginary sub-form on the right, 40%
                    float metersize = ClientSize.Width * 0.4f;
                    _clockRect = new RectangleF(0, 0, ClientSize.Width - metersize, ClientSize.Height);
                    _dateRect = new RectangleF(_clockRect.Right, 0, metersize, ClientSize.Height);
                }
                else
                {
                    // vertical, 35%
                    float metersize = ClientSize.Height * 0.35f;
                    _clockRect = new RectangleF(0, 0, ClientSize.Width, ClientSize.Height - metersize);
                    _dateRect = new RectangleF(0, _clockRect.Bottom, ClientSize.Width, metersize);
                }
            }
            else
            {
                // no date displayed
                _clockRect = ClientRectangle;
                _dateRect = RectangleF.Empty;
            }

            // calculate some easy used variables
            _ledSize = Math.Min(_clockRect.Width, _clockRect.Height) * (17 / 1000.0f);  // 1.7% of the clock size (width or height whicheever is smaller)

            // Subtracting half an LED centres each dot on its ring, because FillEllipse is given
            // the top-left corner.
            _midxClock = _clockRect.Width / 2.0f - _ledSize / 2.0f - 0.5f;
            _midyClock = _clockRect.Height / 2.0f - _ledSize / 2.0f - 0.5f;
            _radiusMin = Math.Min(_clockRect.Width, _clockRect.Height) / 2.0f - _ledSize;
            _radiusSec = Math.Min(_clockRect.Width, _clockRect.Height) / 2.0f - _ledSize * 2.7f;

            // prepare the UI for the clock ----------------------------------------
            float digitWidth = _radiusMin * 0.25f;
            float digitHeight = digitWidth * 1.9f;

            float colonWidth = digitWidth / 2.0f;

            float innerSpace = digitWidth * 0.33f; // space between the LEDs inside digits 
            // The gap is kept to at least one pixel so that digits never touch on very small
            // controls.
            if (innerSpace < 1) innerSpace = 1;

            // The total width covers four digits, their gaps, the colon and an LED margin on each
            // side; the remainder is split equally to centre the row.
            float delta = 4.0f * innerSpace + 4.0f * digitWidth + colonWidth + 2.0f * _ledSize; // 2x LEDsize at beginning and ending position
            float dx = (_clockRect.Width - delta) / 2.0f;
            float dy = (_clockRect.Height - digitHeight) / 2.0f;

            RectangleF rct = new RectangleF(0, 0, digitWidth, digitHeight);
            float corrY = dy;

            // The display objects are created once and then reused; later calls only update their
            // parameters.
            if (_digitDisplay == null)
            {
                _digitDisplay = new DotDisplay[4];
            }

            for (int i = 0; i < 4; i++)
            {
                RectangleF dpyRct = rct;
                // i / 2 is integer division, so digits 2 and 3 are shifted by one extra gap and
                // the colon width. Example: for i = 3 that gives 4 gaps, 3 digit widths and 1
                // colon.
                float corrX = dx + innerSpace * (i + i / 2) + i * digitWidth + i / 2 * colonWidth;  // 3 LEDs in and an additional for spaces in between
                dpyRct.Offset(corrX, corrY);

                if (_digitDisplay[i] == null)
                {
                    _digitDisplay[i] = new DotDisplay();
                }
                _digitDisplay[i].SetParameters(dpyRct,
                    _ledSize,
                    _multiColoredDisplay ? (i < 2) ? _timeColorHour : _timeColorMin : ForeColor,
                    _dimmedColor
                    );
            }

            // prepare the colon in the middle -------------------------------------
            if (_colonDisplay == null)
            {
                _colonDisplay = new DotColonDisplay();
            }

            RectangleF colonRct = rct;
            colonRct.Width = colonWidth;
            float corrX3 = dx + 2.0f * innerSpace + 2.0f * digitWidth;  // right of 3 LEDs and 2 spaces
            colonRct.Offset(corrX3, corrY);

            _colonDisplay.SetParameters(colonRct,
                _ledSize,
                _multiColoredDisplay ? _timeColorColon : ForeColor,
                _dimmedColor
                );

            // prepare the UI for the seconds if required --------------------------
            if (_showSeconds)
            {
                // 3/4 of the main digit(s) size and 2 digis only
                digitWidth *= 0.75f;
                digitHeight = digitWidth * 1.9f;

                innerSpace = digitWidth * 0.33f; // space between the LEDs inside digits 
                if (innerSpace < 1) innerSpace = 1;

                delta = innerSpace + 2.0f * digitWidth + 2.0f * _ledSize; // 1x LEDspace + 2x digitWidth + 2x LEDsize
                dx = (_clockRect.Width - delta) / 2.0f;
                dy = _midyClock + _radiusSec / 2.6f;

                rct = new RectangleF(0, 0, digitWidth, digitHeight);
                corrY = dy;

                if (_digitDisplaySec == null)
                {
                    _digitDisplaySec = new DotDisplaySmall[2];
                }

                for (int i = 0; i < 2; i++)
                {
                    RectangleF dpyRct = rct;
                    float corrX = dx + innerSpace * i + i * digitWidth;  // 3 LEDs in and an additional for spaces in between
                    dpyRct.Offset(corrX, corrY);

                    if (_digitDisplaySec[i] == null)
                    {
                        _digitDisplaySec[i] = new DotDisplaySmall();
                    }
                    _digitDisplaySec[i].SetParameters(dpyRct,
                        _ledSize,
                        _multiColoredDisplay ? _timeColorSec : ForeColor,
                        _dimmedColor
                        );
                }
            }
            else
            {
                // Dropping the seconds array makes OnPaint and Reset skip the second digits.
                _digitDisplaySec = null;
            }

            // prepare the UI for the date if really needed ------------------------
            if (_showDate)
            {
                // minor display
                if (!_showSeconds)
                {
                    // additional restyling if no seconds are displayed - use small digits for day number
                    digitWidth *= 0.75f;
                    digitHeight = digitWidth * 1.9f;

                    innerSpace = digitWidth * 0.33f; // space between the LEDs inside digits 
                    if (innerSpace < 1) innerSpace = 1;
                }

                if (ClientSize.Width > ClientSize.Height)
                {
                    delta = innerSpace + 2.0f * digitWidth + 2.0f * _ledSize; // 1x LEDspace + 2x digitWidth + 2x LEDsize
                    dx = (_dateRect.Width - delta) / 2.0f;
                    dy = _midyClock - digitHeight / 2.0f;

                    rct = new RectangleF(0, 0, digitWidth, digitHeight);
                    corrY = dy;

                    if (_digitDisplayDay == null)
                    {
                        _digitDisplayDay = new DotDisplaySmall[2];
                    }

                    for (int i = 0; i < 2; i++)
                    {
                        RectangleF dpyRct = rct;
                        float corrX = _clockRect.Right + dx + innerSpace * i + i * digitWidth;  // 3 LEDs in and an additional for spaces in between
                        dpyRct.Offset(corrX, corrY);

                        if (_digitDisplayDay[i] == null)
                        {
                            _digitDisplayDay[i] = new DotDisplaySmall();
                        }
                        _digitDisplayDay[i].SetParameters(dpyRct,
                            _ledSize,
                            _multiColoredDisplay ? _dateColorDayNum : ForeColor,
                            _dimmedColor
                            );
                    }

                    // 1.45x of the day number digit size
                    digitWidth *= 1.45f;
                    digitHeight = digitWidth * 1.52f;

                    innerSpace *= (3 / 10.0f); // space between the LEDs inside digits 

                    delta = 2.0f * innerSpace + 3.0f * digitWidth + 2.0f * _ledSize; // 2x LEDspace + 3x digitWidth + 2x LEDsize
                    dx = (_dateRect.Width - delta) / 2.0f;
                    dy = _midyClock - _radiusSec / 2.6f - digitHeight;

                    rct = new RectangleF(0, 0, digitWidth, digitHeight);
                    corrY = dy;

                    if (_alphaDisplayDay == null)
                    {
                        _alphaDisplayDay = new DotDisplayAlpha[3];
                    }

                    for (int i = 0; i < 3; i++)
                    {
                        RectangleF dpyRct = rct;
                        float corrX = _clockRect.Right + dx + innerSpace * i + i * digitWidth;  // 3 LEDs in and an additional for spaces in between
                        dpyRct.Offset(corrX, corrY);

                        if (_alphaDisplayDay[i] == null)
                        {
                            _alphaDisplayDay[i] = new DotDisplayAlpha();
                        }
                        _alphaDisplayDay[i].SetParameters(dpyRct,
                            _ledSize,
                            _multiColoredDisplay ? _dateColorDayName : ForeColor,
                            _dimmedColor
                            );
                    }

                    // month name
                    delta = 3.0f * innerSpace + 4.0f * digitWidth + 2.0f * _ledSize; // 3x LEDspace + 4x digitWidth + 2x LEDsize
                    dx = (_dateRect.Width - delta) / 2.0f;
                    dy = _midyClock + _radiusSec / 2.6f;

                    rct = new RectangleF(0, 0, digitWidth, digitHeight);
                    corrY = dy;

                    if (_alphaDisplayMonth == null)
                    {
                        _alphaDisplayMonth = new DotDisplayAlpha[4];
                    }

                    for (int i = 0; i < 4; i++)
                    {
                        RectangleF dpyRct = rct;
                        float corrX = _clockRect.Right + dx + innerSpace * i + i * digitWidth;  // 3 LEDs in and an additional for spaces in between
                        dpyRct.Offset(corrX, corrY);

                        if (_alphaDisplayMonth[i] == null)
                        {
                            _alphaDisplayMonth[i] = new DotDisplayAlpha();
                        }
                        _alphaDisplayMonth[i].SetParameters(dpyRct,
                            _ledSize,
                            _multiColoredDisplay ? _dateColorMonthName : ForeColor,
                            _dimmedColor
                            );
                    }
                }
                else
                {
                    // horizontal display (lcd stick)
                    delta = innerSpace + 2.0f * digitWidth + 2.0f * _ledSize; // 1x LEDspace + 2x digitWidth + 2x LEDsize - day number display
                    // In the bottom strip the day number starts left of centre, leaving room for
                    // the month and weekday names on its right.
                    dx = (_dateRect.Width - delta * 3.5f) / 2.0f; // 3.5x of one big digit should fit
                    dy = (_dateRect.Height - digitHeight) / 2.0f;

                    rct = new RectangleF(0, 0, digitWidth, digitHeight);
                    corrY = _clockRect.Height + dy;

                    if (_digitDisplayDay == null)
                    {
                        _digitDisplayDay = new DotDisplaySmall[2];
                    }

                    float lastDayX = 0;
                    for (int i = 0; i < 2; i++)
                    {
                        RectangleF dpyRct = rct;
                        float corrX = dx + innerSpace * i + i * digitWidth;  // 3 LEDs in and an additional for spaces in between
                        lastDayX = corrX;
                        dpyRct.Offset(corrX, corrY);

                        if (_digitDisplayDay[i] == null)
                        {
                            _digitDisplayDay[i] = new DotDisplaySmall();
                        }
                        _digitDisplayDay[i].SetParameters(dpyRct,
                            _ledSize,
                            _multiColoredDisplay ? _dateColorDayNum : ForeColor,
                            _dimmedColor
                            );
                    }

                    // month name - 1.45x of the day number digit size
                    digitWidth *= 1.45f;
                    digitHeight = digitWidth * 1.52f;

                    innerSpace *= (3 / 10.0f); // space between the LEDs inside digits 

                    delta = 3.0f * innerSpace + 4.0f * digitWidth + 2.0f * _ledSize; // 3x LEDspace + 4x digitWidth + 2x LEDsize
                    // The month starts one wide cell after the last day digit, in the lower half
                    // of the strip; the weekday sits above it, shifted half a cell to the right.
                    dx = lastDayX + digitWidth + innerSpace;
                    dy = _dateRect.Height / 2.0f + digitHeight / 6.0f;

                    rct = new RectangleF(0, 0, digitWidth, digitHeight);
                    corrY = _clockRect.Height + dy;

                    if (_alphaDisplayMonth == null)
                    {
                        _alphaDisplayMonth = new DotDisplayAlpha[4];
                    }

                    for (int i = 0; i < 4; i++)
                    {
                        RectangleF dpyRct = rct;
                        float corrX = dx + innerSpace * i + i * digitWidth;  // 3 LEDs in and an additional for spaces in between
                        dpyRct.Offset(corrX, corrY);

                        if (_alphaDisplayMonth[i] == null)
                        {
                            _alphaDisplayMonth[i] = new DotDisplayAlpha();
                        }
                        _alphaDisplayMonth[i].SetParameters(dpyRct,
                            _ledSize,
                            _multiColoredDisplay ? _dateColorMonthName : ForeColor,
                            _dimmedColor
                            );
                    }


                    // weekday name
                    delta = 2.0f * innerSpace + 3.0f * digitWidth + 2.0f * _ledSize; // 2x LEDspace + 3x digitWidth + 2x LEDsize 
                    dx += digitWidth / 2.0f;
                    dy = _dateRect.Height / 2.0f - digitHeight;

                    rct = new RectangleF(0, 0, digitWidth, digitHeight);
                    corrY = _clockRect.Height + dy;

                    if (_alphaDisplayDay == null)
                    {
                        _alphaDisplayDay = new DotDisplayAlpha[3];
                    }

                    for (int i = 0; i < 3; i++)
                    {
                        RectangleF dpyRct = rct;
                        float corrX = dx + innerSpace * i + i * digitWidth;  // 3 LEDs in and an additional for spaces in between
                        dpyRct.Offset(corrX, corrY);

                        if (_alphaDisplayDay[i] == null)
                        {
                            _alphaDisplayDay[i] = new DotDisplayAlpha();
                        }
                        _alphaDisplayDay[i].SetParameters(dpyRct,
                            _ledSize,
                            _multiColoredDisplay ? _dateColorDayName : ForeColor,
                            _dimmedColor
                            );
                    }
                }
            }
            else
            {
                // no displays so far
                _digitDisplayDay = null;
                _alphaDisplayDay = null;
                _alphaDisplayMonth = null;
            }
        }
        #endregion

        #region Overriden methods

        /// <summary>
        /// Update the clock display.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            // Painting is skipped until the constructor has finished PrepareUI; before that the
            // display arrays are null and every Draw call below would throw.
            if (!_initialized || IsDisposed) return;

            // do autonomous painting only
            Graphics g = e.Graphics;
            g.SmoothingMode = _smoothingMode;

            // The hour is read from _time, which the Time setter may already have shifted to the
            // configured offset.
            int h = _time.Hour;
            if (_show12h)
            {
                // In 12-hour mode 0 and 12 both show as 12. Example: 13 gives 1, and 0 gives 12.
                h %= 12;
                if (h == 0) { h = 12; }
            }
            int m = _time.Minute;
            int s = _time.Second;

            #region Paint static UI for the time

            _digitDisplay[0].Draw(h / 10, g);
            _digitDisplay[1].Draw(h % 10, g);
            _digitDisplay[2].Draw(m / 10, g);
            _digitDisplay[3].Draw(m % 10, g);
            if (_digitDisplaySec != null)
            {
                _digitDisplaySec[0].Draw(s / 10, g);
                _digitDisplaySec[1].Draw(s % 10, g);
            }
            // When blinking, the colon is lit only in the first half of each second, so Time must
            // be set several times a second for the blink to be seen.
            _colonDisplay.Draw(!_blinkColon || _time.Millisecond < 500, g);

            #endregion

            #region Paint clock moving parts

            try
            {
                g.TranslateTransform(_midxClock, _midyClock);

                // seconds
                try
                {
                    // Brushes come from the shared GDICache and are not disposed here; they are
                    // used only while its SyncRoot lock is held.
                    lock (GDICache.SyncRoot)
                    {
                        // The seconds ring is redrawn only when the second changes or after Reset
                        // set _lastSec to -1; between those, earlier pixels on the surface are
                        // relied on to stay visible.
                        if (_lastSec != s)
                        {
                            _lastSec = s;
                            Brush solidBrush = GDICache.Instance.GetSolidBrush(_multiColoredDisplay ? _secondsColor : ForeColor);
                            Brush dimmedBrush = GDICache.Instance.GetSolidBrush(_dimmedColor);

                            for (int i = 1; i <= 60; i++)
                            {
                                // Position 60 is always lit, so the top LED stays on even at
                                // second 0. Example: at s = 15, LEDs 1 to 15 and 60 are lit and
                                // the other 44 are dimmed.
                                if (i <= s || i == 60)
                                {
                                    g.FillEllipse(solidBrush,
                                        -1.0f * GetX(_radiusSec, i * 6.0f + 90.0f),
                                        -1.0f * GetY(_radiusSec, i * 6.0f + 90.0f),
                                        _ledSize,
                                        _ledSize
                                        );
                                }
                                else
                                {
                                    g.FillEllipse(dimmedBrush,
                                        -1.0f * GetX(_radiusSec, i * 6.0f + 90.0f),
                                        -1.0f * GetY(_radiusSec, i * 6.0f + 90.0f),
                                        _ledSize,
                                        _ledSize
                                        );
                                }
                            }
                        }
                    }

                    lock (GDICache.SyncRoot)
                    {
                        // minutes
                        Brush solidBrush = GDICache.Instance.GetSolidBrush(_multiColoredDisplay ? _minutesColor : ForeColor);

                        // The twelve minute ticks are painted on every paint, unlike the rim, so
                        // they stay visible where the rim leaves gaps.
                        for (int i = 1; i <= 12; i++)
                        {
                            g.FillEllipse(solidBrush,
                                -1.0f * GetX(_radiusMin, i * 30.0f + 90.0f),
                                -1.0f * GetY(_radiusMin, i * 30.0f + 90.0f),
                                _ledSize,
                                _ledSize
                                );
                        }
                    }

                    // minute rim
                    if (_showMinuteRim && _lastMin != m)
                    {
                        _lastMin = m;

                        lock (GDICache.SyncRoot)
                        {
                            Brush solidBrush = GDICache.Instance.GetSolidBrush(_multiColoredDisplay ? _minutesRimColor : ForeColor);
                            Brush dimmedBrush = GDICache.Instance.GetSolidBrush(_dimmedColor);

                            for (int i = 1; i <= 60; i++)
                            {
                                // As with seconds, position 60 is always lit; at m = 0 only the
                                // top LED of the rim shows.
                                if (i <= m || i == 60)
                                {
                                    g.FillEllipse(solidBrush,
                                        -1.0f * GetX(_radiusMin, i * 6.0f + 90.0f),
                                        -1.0f * GetY(_radiusMin, i * 6.0f + 90.0f),
                                        _ledSize,
                                        _ledSize
                                        );
                                }
                                else if ((i % 5) != 0) // do not paint dimmed one where the Tick is
                                {
                                    g.FillEllipse(dimmedBrush,
                                        -1.0f * GetX(_radiusMin, i * 6.0f + 90.0f),
                                        -1.0f * GetY(_radiusMin, i * 6.0f + 90.0f),
                                        _ledSize,
                                        _ledSize
                                        );
                                }
                            }
                        }
                    }
                }
                catch { }
                // The transform is reset before the logo and date are drawn, because those use
                // untranslated client coordinates.
                g.ResetTransform();
            }
            catch { }

            #endregion

            #region Logo
            try
            {
                // The logo is drawn once per background clear; setting TimeZoneName or a Reset
                // lets it be drawn again.
                if (!_logoDrawn)
                {
                    _logoDrawn = true;

                    string text = "VelriFen ONAIR";
                    SizeF extent;

                    // With no zone name the logo sits lower (radius / 1.7 above centre); with a
                    // zone name it moves up (radius / 1.3) to make room for the name at radius /
                    // 1.6.
                    if (_timeZoneName == string.Empty)
                    {
                        using (Font f = AppropriateFont(e.Graphics,
                            1.0f, 24.0f,
                            new SizeF(_radiusSec * 0.4f, _radiusSec * 0.4f),
                            text, Font, out extent))
                        {
                            PointF pt = new PointF(
                            (_clockRect.Width - extent.Width) / 2.0f,
                            _midyClock - _radiusSec / 1.7f);
                            e.Graphics.DrawString(text, f, Brushes.DimGray, pt);
                        }
                    }
                    else
                    {
                        using (Font f = AppropriateFont(e.Graphics,
                            1.0f, 24.0f,
                            new SizeF(_radiusSec * 0.4f, _radiusSec * 0.4f),
                            text, Font, out extent))
                        {
                            PointF pt = new PointF(
                            (_clockRect.Width - extent.Width) / 2.0f,
                            _midyClock - _radiusSec / 1.3f);
                            e.Graphics.DrawString(text, f, Brushes.DimGray, pt);
                        }

                        text = _timeZoneName;
                        using (Font f = AppropriateFont(e.Graphics,
                            1.0f, 32.0f,
                            new SizeF(_radiusSec * 0.9f, _radiusSec * 0.9f),
                            text, Font, out extent))
                        {
                            PointF pt = new PointF(
                            (_clockRect.Width - extent.Width) / 2.0f,
                            _midyClock - _radiusSec / 1.6f);
                            e.Graphics.DrawString(text, f, Brushes.DimGray, pt);
                        }
                    }
                }
            }
            catch { }
            #endregion

            #region Paint date

            // The date is painted only when the calendar day differs from the last one painted, or
            // after Reset set _lastDate to MinValue.
            if (_showDate && _lastDate != _time.Date)
            {
                _lastDate = _time.Date;

                int d = _time.Day;
                _digitDisplayDay[0].Draw(d / 10, g);
                _digitDisplayDay[1].Draw(d % 10, g);

                for (int i = 0; i < 3; i++)
                {
                    // Names shorter than the three day cells or four month cells leave the
                    // remaining cells drawn blank by the Draw(g) overload.
                    if (i < _dayName.Length)
                    {
                        _alphaDisplayDay[i].Draw(_dayName[i], g);
                    }
                    else
                    {
                        _alphaDisplayDay[i].Draw(g);
                    }
                }

                for (int i = 0; i < 4; i++)
                {
                    if (i < _monthName.Length)
                    {
                        _alphaDisplayMonth[i].Draw(_monthName[i], g);
                    }
                    else
                    {
                        _alphaDisplayMonth[i].Draw(g);
                    }
                }
            }

            #endregion
        }

        /// <summary>
        /// Scales the font so that s fits layoutSize, keeping the size between the minimum and
        /// maximum. The font returned is always a new instance that the caller must dispose, except
        /// when maxFontSize is below minFontSize; in that case the font passed in is returned.
        /// </summary>
        private static Font AppropriateFont(Graphics g, float minFontSize, float maxFontSize,
            SizeF layoutSize, string s, Font f, out SizeF extent)
        {
            if (maxFontSize == minFontSize)
                f = new Font(f.FontFamily, minFontSize, f.Style);

            // You should perform at least this initial measurement
            extent = g.MeasureString(s, f);

            if (maxFontSize <= minFontSize)
                return f;

            // use the most limiting of these ratios to determine
            // a candidate new font size
            float hRatio = layoutSize.Height / extent.Height;
            float wRatio = layoutSize.Width / extent.Width;
            float ratio = (hRatio < wRatio) ? hRatio : wRatio;

            // Example: if the text measures 100 wide at size 12 and the box is 50 wide, the new
            // size is 6 before clamping.
            float newSize = f.Size * ratio;

            if (newSize < minFontSize) // can it be no smaller?
                newSize = minFontSize;
            else if (newSize > maxFontSize) // can it be no larger?
                newSize = maxFontSize;

            f = new Font(f.FontFamily, newSize, f.Style);

            // You must perform another measurement if you made changes to f
            extent = g.MeasureString(s, f);

            return f;
        }

        /// <summary>
        /// Paint the background.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            if (!_initialized || IsDisposed) return;
            try
            {
                e.Graphics.Clear(BackColor);
            }
            catch { }
            // Reset clears every "last drawn" marker after the background is wiped, so the seconds
            // ring, minute rim, logo and date, which are only repainted when their value changes,
            // get drawn again on the cleared surface.
            Reset();
        }

        #endregion

        #region Help methods

        private float GetX(float radius, float deg)
        {
            return (float)(radius * Math.Cos((Math.PI / 180) * deg));
        }

        private float GetY(float radius, float deg)
        {
            return (float)(radius * Math.Sin(Math.PI / 180 * deg));
        }

        private void Reset()
        {
            _lastSec = -1;
            _lastMin = -1;

            _lastDate = DateTime.MinValue;
            _logoDrawn = false;

            if (_digitDisplay != null)
            {
                for (int i = 0; i < 4; i++)
                {
                    _digitDisplay[i].Reset();
                }
            }

            if (_digitDisplaySec != null)
            {
                _digitDisplaySec[0].Reset();
                _digitDisplaySec[1].Reset();
            }

            if (_digitDisplayDay != null)
            {
                _digitDisplayDay[0].Reset();
                _digitDisplayDay[1].Reset();
            }

            if (_alphaDisplayDay != null)
            {
                _alphaDisplayDay[0].Reset();
                _alphaDisplayDay[1].Reset();
                _alphaDisplayDay[2].Reset();
            }

            if (_alphaDisplayMonth != null)
            {
                _alphaDisplayMonth[0].Reset();
                _alphaDisplayMonth[1].Reset();
                _alphaDisplayMonth[2].Reset();
                _alphaDisplayMonth[3].Reset();
            }
        }

        #endregion

        #region Event invocators

        /// <summary>
        /// Handle BackColor changes.
        /// </summary>
        protected override void OnBackColorChanged(EventArgs e)
        {
            // The overrides return early during construction, because InitializeComponent raises
            // these events before PrepareUI and the display objects exist.
            if (!_initialized) return;
            PrepareUI();
            base.OnBackColorChanged(e);
            Invalidate();
        }

        /// <summary>
        /// Handle ForeColor changes.
        /// </summary>
        protected override void OnForeColorChanged(EventArgs e)
        {
            if (!_initialized) return;
            PrepareUI();
            base.OnForeColorChanged(e);
            Invalidate();
        }

        /// <summary>
        /// Handle Resize events.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            if (!_initialized) return;
            PrepareUI();
            base.OnResize(e);
            Invalidate();
        }

        /// <summary>
        /// Handle SizeChanged events.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            if (!_initialized) return;
            PrepareUI();
            base.OnSizeChanged(e);
            Invalidate();
        }

        #endregion
    }
}
