/*
 * Runs a borderless, resizable digital clock window: a 90 ms timer pushes the current time, a
 * running countdown, or a due alarm into the clock control on each tick, and a context menu
 * toggles display options. The menu items' check states are the shared settings: LoadLayout fills
 * them from the registry, SetLayout copies them onto the clock control and the form, and
 * SaveLayout writes them back on close. Load must run LoadLayout before SetLayout and only then
 * start the timer. Mouse handlers move and resize the borderless window, and DesktopHelper
 * reparents it onto the desktop when it is attached there.
 */
#region using directives

using System;
using Microsoft.Win32;
using System.IO;
using System.Globalization;
using System.Diagnostics;
using System.Threading;
using System.ComponentModel;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Data;
using System.Runtime.InteropServices;

using VelriFen;
using VelriFen.UI;

#endregion

namespace VelriFen_Time
{
	public class ONAIRTime : System.Windows.Forms.Form
	{
		/// <summary>
		/// Left position given on the command line; zero means none was given, so the stored
		/// position is used and saving keeps overwriting it.
		/// </summary>
		private int		_ClockLeftPos;
		/// <summary>
		/// Top position given on the command line, with the same zero-means-unset rule as
		/// _ClockLeftPos.
		/// </summary>
		private int		_ClockTopPos;
		/// <summary>
		/// Drives cursor hiding in Application_Idle: values up to 100 count idle events, 101
		/// triggers the hide, and anything above means the cursor is hidden; zero forces it to be
		/// shown again.
		/// </summary>
		private int     _idleCounter;
		/// <summary>
		/// Set by the first Load so that later Load events skip reloading the layout.
		/// </summary>
		private bool	_layoutLoaded;

		/// <summary>
		/// Last chosen countdown length, offered as the preset the next time the countdown dialog
		/// opens.
		/// </summary>
		private TimeSpan		_countDownTime = TimeSpan.FromMinutes(30);
		/// <summary>
		/// Moment the countdown reaches zero; DateTime.MinValue means no countdown is running and
		/// the tick shows the real time.
		/// </summary>
		private DateTime		_countDownTarget = DateTime.MinValue;
        /// <summary>
        /// Date last written into the window title; MinValue makes the first tick always set the
        /// title.
        /// </summary>
        private DateTime _lastDate = DateTime.MinValue;
        /// <summary>
        /// When the alarm fires next; DateTime.MinValue means no alarm is pending.
        /// </summary>
        private DateTime _nextAlarm = DateTime.MinValue;

		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.Timer timerUpdate;
		private System.Windows.Forms.ToolStripMenuItem iMultiColorDisplay;
		private System.Windows.Forms.ToolStripMenuItem iShowSeconds;
		private System.Windows.Forms.ToolStripMenuItem iShowMinuteRim;
		private System.Windows.Forms.ToolStripMenuItem iColonBlinking;
		private System.Windows.Forms.ToolStripMenuItem iAbout;
		private System.Windows.Forms.ToolStripMenuItem iCustomizeColors;
		private System.Windows.Forms.ToolStripMenuItem i12hFormat;
		private System.Windows.Forms.ToolStripMenuItem iShowDate;
		private System.Windows.Forms.ContextMenuStrip contextMenuStripPopup;
		private System.Windows.Forms.ToolStripMenuItem iNationalDateFormat;
		private System.Windows.Forms.ToolStripMenuItem iLongDateFormat;
		private System.Windows.Forms.ToolStripMenuItem iAlwaysOnTop;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripMenuItem iNoBorder;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripMenuItem iExit;
		private System.Windows.Forms.ToolStripMenuItem iDateFormat;
		private System.Windows.Forms.ToolStripMenuItem iAsDesktop;
		private System.Windows.Forms.ToolStripMenuItem iAlarm;
		private System.Windows.Forms.ToolStripMenuItem iLockPosition;
		private System.Windows.Forms.ToolStripMenuItem iCountdown;

		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		private System.Windows.Forms.ToolTip			toolTip;

		/// <summary>
		/// Non-null only while the form is reparented onto the desktop.
		/// </summary>
		private ONAIRTime.DesktopHelper				_deskHelper;
        private GorgyClock gorgyClock;
		/// <summary>
		/// Negated mouse-down point inside the form; Point.Empty means no drag or resize is in
		/// progress.
		/// </summary>
		private Point _mouseOffset = Point.Empty;

		/// <summary>
		/// Builds the form, hooks global exception logging and idle handling, then applies optional
		/// left, top, timezone and offset command-line values, silently ignoring any that fail to
		/// parse or apply.
		/// </summary>
		public ONAIRTime(Arguments commandLine)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Both the UI-thread and the app-domain handler end in UnhandledExceptionHandler,
            // which logs and then shows a message box.
            Application.ThreadException += new ThreadExceptionEventHandler(CustomExceptionHandler);
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CustomExceptionHandler);

            // Idle fires whenever the message queue empties, which lets Application_Idle count
            // quiet periods for hiding the cursor.
            Application.Idle += new EventHandler(Application_Idle);

			//
			// Set any command line specific settings.
			//
			if (commandLine["left"] != null)
			{
				try
				{
					int value = 0;
					// Parsed with the invariant culture, so the number is read the same way under
					// any user locale.
					if (Int32.TryParse(commandLine["left"], NumberStyles.Integer, CultureInfo.InvariantCulture, out value))
					{
						_ClockLeftPos = value;
					}
				}
				catch (Exception)
				{
					// Ignore...
				}
			}

			if (commandLine["top"] != null)
			{
				try
				{
					int value = 0;
					if (Int32.TryParse(commandLine["top"], NumberStyles.Integer, CultureInfo.InvariantCulture, out value))
					{
						_ClockTopPos = value;
					}
				}
				catch (Exception)
				{
					// Ignore...
				}
			}

			if (commandLine["timezone"] != null)
			{
				try
				{
					// Runs after InitializeComponent, so gorgyClock already exists here.
					gorgyClock.TimeZoneName = commandLine["timezone"];
				}
				catch (Exception)
				{
					// Ignore...
				}
			}

			if (commandLine["offset"] != null)
			{
 				try
				{
					float value = 0;
					// The offset is in hours and may be fractional, e.g. "5.5" becomes a TimeSpan
					// of 5 hours 30 minutes.
					if (Single.TryParse(commandLine["offset"], NumberStyles.Float, CultureInfo.InvariantCulture, out value))
					{
						gorgyClock.TimeZoneOffset = TimeSpan.FromHours(value);
					}
				}
				catch (Exception)
				{
					// Ignore...
				}
			}
		}

		/// <summary>
		/// When the counter is zero or below, it jumps to 50 and the cursor is shown. Each idle
		/// event then adds one, so at about 50 idle events the counter reaches 101, the cursor is
		/// hidden, and the counter moves to 102 and stays there. Mouse activity drops it back to
		/// zero.
		/// </summary>
		private void Application_Idle(object sender, EventArgs e)
		{
			if (_idleCounter > 100)
			{
				// Only the exact value 101 hides the cursor, so Hide is called once per idle
				// period rather than on every later idle event.
				if (_idleCounter == 101)
				{
					Cursor.Hide();
					_idleCounter = _idleCounter + 1;
				}
			}
			else
			{
				if (_idleCounter <= 0)
				{
					_idleCounter = 50;
					Cursor.Show();
				}

				_idleCounter = _idleCounter + 1;
			}
		}

		private void ONAIRTime_Load(object sender, EventArgs e)
		{
			// Mono raises Load again whenever the handle is recreated, as setting ShowInTaskbar
			// does; the stored layout is loaded only once.
			if (_layoutLoaded)
			{
				return;
			}
			_layoutLoaded = true;

			// Load previously stored layout.
			LoadLayout();
			// SetLayout must follow LoadLayout because it copies the freshly loaded check states
			// onto the clock and the window style.
			SetLayout();

			// Enable the update timer for making the clock updating.
			timerUpdate.Enabled = true;
		}

		/// <summary>
		/// Stops the tick first so no alarm dialog or clock update runs while the layout is saved
		/// and the window is detached from the desktop.
		/// </summary>
		private void ONAIRTime_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// Disable the update timer for making the clock updating.
			timerUpdate.Enabled = false;

			// Store the current layout.
			SaveLayout();

			// Reset desktop parent window.
			if (_deskHelper != null)
			{
				_deskHelper.DockStop();
                _deskHelper = null;
			}
		}

		/// <summary>
		/// Load the layout of the clock from the Registry.
		/// </summary>
		public void LoadLayout()
		{
			try
			{
				// Every GetValue takes a default, so a missing key leaves the designer default in
				// place; any exception skips the rest of this block but still runs the
				// sound-scheme step below.
				Profile	config = new ProfileRegistry();

				// Set all items to the previously stored value...
				iMultiColorDisplay.Checked = config.GetValue(@"LAYOUT", @"ClockMultiColorDisplay", true);
				iColonBlinking.Checked = config.GetValue(@"LAYOUT", @"ClockColonBlinking", false);
				iShowMinuteRim.Checked = config.GetValue(@"LAYOUT", @"ClockShowMinuteRim", false);
				iShowSeconds.Checked = config.GetValue(@"LAYOUT", @"ClockShowSeconds", false);
				i12hFormat.Checked = config.GetValue(@"LAYOUT", @"ClockShow12HFormat", false);
				iShowDate.Checked = config.GetValue(@"LAYOUT", @"ClockShowDate", false);
				iNationalDateFormat.Checked = config.GetValue(@"LAYOUT", @"ClockShowDateNationalFormat", true);
				iLongDateFormat.Checked = config.GetValue(@"LAYOUT", @"ClockShowDateInLongFormat", false);
				iAlwaysOnTop.Checked = config.GetValue(@"LAYOUT", @"ClockAlwaysOnTop", false);
				iNoBorder.Checked = config.GetValue(@"LAYOUT", @"ClockNoBorder", true);
				iAsDesktop.Checked = config.GetValue(@"LAYOUT", @"ClockAsDesktop", false);
                iLockPosition.Checked = config.GetValue(@"LAYOUT", @"LockPosition", false);

				gorgyClock.SuspendLayout();

				TypeConverter	colorConverter = TypeDescriptor.GetConverter(typeof(Color));

				// Colors are stored as invariant converter strings. The control's current color
				// serves as the default, so an absent key keeps the color already set.
				gorgyClock.BackColor = (Color)colorConverter.ConvertFromInvariantString(config.GetValue(@"LAYOUT", @"BackColor", colorConverter.ConvertToInvariantString(gorgyClock.BackColor)));
				gorgyClock.ForeColor = (Color)colorConverter.ConvertFromInvariantString(config.GetValue(@"LAYOUT", @"ForeColor", colorConverter.ConvertToInvariantString(gorgyClock.ForeColor)));
				gorgyClock.MinuteRimColor = (Color)colorConverter.ConvertFromInvariantString(config.GetValue(@"LAYOUT", @"MinuteRimColor", colorConverter.ConvertToInvariantString(gorgyClock.MinuteRimColor)));
				gorgyClock.MinuteTickColor = (Color)colorConverter.ConvertFromInvariantString(config.GetValue(@"LAYOUT", @"MinuteTickColor", colorConverter.ConvertToInvariantString(gorgyClock.MinuteTickColor)));
				gorgyClock.SecondTickColor = (Color)colorConverter.ConvertFromInvariantString(config.GetValue(@"LAYOUT", @"SecondTickColor", colorConverter.ConvertToInvariantString(gorgyClock.SecondTickColor)));

				gorgyClock.TimeColorHour = (Color)colorConverter.ConvertFromInvariantString(config.GetValue(@"LAYOUT", @"TimeColorHour", colorConverter.ConvertToInvariantString(gorgyClock.TimeColorHour)));
				gorgyClock.TimeColorColon = (Color)colorConverter.ConvertFromInvariantString(config.GetValue(@"LAYOUT", @"TimeColorColon", colorConverter.ConvertToInvariantString(gorgyClock.TimeColorColon)));
				gorgyClock.TimeColorMin = (Color)colorConverter.ConvertFromInvariantString(config.GetValue(@"LAYOUT", @"TimeColorMin", colorConverter.ConvertToInvariantString(gorgyClock.TimeColorMin)));
				gorgyClock.TimeColorSec = (Color)colorConverter.ConvertFromInvariantString(config.GetValue(@"LAYOUT", @"TimeColorSec", colorConverter.ConvertToInvariantString(gorgyClock.TimeColorSec)));

				gorgyClock.DateColorDayNum = (Color)colorConverter.ConvertFromInvariantString(config.GetValue(@"LAYOUT", @"DateColorDayNum", colorConverter.ConvertToInvariantString(gorgyClock.DateColorDayNum)));
				gorgyClock.DateColorDayName = (Color)colorConverter.ConvertFromInvariantString(config.GetValue(@"LAYOUT", @"DateColorDayName", colorConverter.ConvertToInvariantString(gorgyClock.DateColorDayName)));
				gorgyClock.DateColorMonthName = (Color)colorConverter.ConvertFromInvariantString(config.GetValue(@"LAYOUT", @"DateColorMonthName", colorConverter.ConvertToInvariantString(gorgyClock.DateColorMonthName)));

				gorgyClock.ResumeLayout();

				// Set border style.
				if (iNoBorder.Checked) {
					FormBorderStyle = FormBorderStyle.None;
				} else {
					FormBorderStyle = FormBorderStyle.Sizable;
				}

				// Set location and size...
				if (_ClockLeftPos == 0)
				{
					// A command-line position (non-zero) wins over the stored one; zero means no
					// command-line value, so the registry is read.
					Left = config.GetValue(@"LAYOUT", @"ClockLeftPos", Left);
				} else {
					Left = _ClockLeftPos;
				}

				if (_ClockTopPos == 0)
				{
					Top = config.GetValue(@"LAYOUT", @"ClockTopPos", Top);
				} else {
					Top = _ClockTopPos;
				}

				Width = config.GetValue(@"LAYOUT", @"ClockWidth", Width);
				Height = config.GetValue(@"LAYOUT", @"ClockHeight", Height);

				// Maximizing is applied after the normal bounds are set, so those bounds become
				// the restore size.
				if (config.GetValue(@"LAYOUT", @"ClockIsMaximized", false))
				{
					WindowState = FormWindowState.Maximized;
				}

                _nextAlarm = DateTime.MinValue;
                if (config.GetValue(@"ALARM", @"Enabled", false))
                {
                    _nextAlarm = config.GetValue(@"ALARM", @"AlarmDateTime", DateTime.MinValue);
                    // A stored alarm time that has already passed is moved to tomorrow at the same
                    // time of day, e.g. stored 07:00 yesterday with now at 12:00 gives tomorrow
                    // 07:00; a future stored time is kept as it is.
                    if (_nextAlarm <= DateTime.Now)
                    {
                        _nextAlarm = DateTime.Today.AddDays(1).Add(_nextAlarm.TimeOfDay);
                    }
                }
			} catch {
				// Ignore...
			}

			// If the registry key doesn't exist we add it
			try {
				// Read the Applications for the Sound Mapper
				using (RegistryKey key = Registry.CurrentUser.OpenSubKey(@"AppEvents\Schemes\Apps\VelriFen ONAIR Time", true)) {
					// Only when the application key is missing does this create an app entry with
					// a "PFOATimeAlarm" event and its "Alarm" label under the per-user AppEvents
					// keys, the place Windows reads sound-event schemes from.
					if (key == null) {
						// New Schema: Create Registry Key
                        using (RegistryKey keyNew = Registry.CurrentUser.CreateSubKey(@"AppEvents\Schemes\Apps\VelriFen ONAIR Time")) {
                            keyNew.SetValue(null, "VelriFen ONAIR Time");
                            using (RegistryKey key2 = keyNew.CreateSubKey("PFOATimeAlarm")) {
                                key2.SetValue(null, "Alarm");
                            }
                        }
                        using (RegistryKey key3 = Registry.CurrentUser.CreateSubKey(@"AppEvents\EventLabels\PFOATimeAlarm")) {
                            key3.SetValue(null, "Alarm");
                        }
                    }
				}
			} catch {}
		}

		/// <summary>
		/// Save the current layout of the clock to the Registry.
		/// </summary>
		private void SaveLayout()
		{
			try
			{
				Profile	config = new ProfileRegistry();

				config.SetValue(@"LAYOUT", @"ClockMultiColorDisplay", iMultiColorDisplay.Checked);
				config.SetValue(@"LAYOUT", @"ClockColonBlinking", iColonBlinking.Checked);
				config.SetValue(@"LAYOUT", @"ClockShowMinuteRim", iShowMinuteRim.Checked);
				config.SetValue(@"LAYOUT", @"ClockShowSeconds", iShowSeconds.Checked);
				config.SetValue(@"LAYOUT", @"ClockShow12HFormat", i12hFormat.Checked);
				config.SetValue(@"LAYOUT", @"ClockShowDate", iShowDate.Checked);
				config.SetValue(@"LAYOUT", @"ClockShowDateNationalFormat", iNationalDateFormat.Checked);
				config.SetValue(@"LAYOUT", @"ClockShowDateInLongFormat", iLongDateFormat.Checked);
				config.SetValue(@"LAYOUT", @"ClockAlwaysOnTop", iAlwaysOnTop.Checked);
				config.SetValue(@"LAYOUT", @"ClockNoBorder", iNoBorder.Checked);
                config.SetValue(@"LAYOUT", @"ClockIsMaximized", WindowState == FormWindowState.Maximized);
				config.SetValue(@"LAYOUT", @"ClockAsDesktop", iAsDesktop.Checked);
                config.SetValue(@"LAYOUT", @"LockPosition", iLockPosition.Checked);

				TypeConverter	colorConverter = TypeDescriptor.GetConverter(typeof(Color));

				config.SetValue(@"LAYOUT", @"BackColor", colorConverter.ConvertToInvariantString(gorgyClock.BackColor));
				config.SetValue(@"LAYOUT", @"ForeColor", colorConverter.ConvertToInvariantString(gorgyClock.ForeColor));
				config.SetValue(@"LAYOUT", @"MinuteRimColor", colorConverter.ConvertToInvariantString(gorgyClock.MinuteRimColor));
				config.SetValue(@"LAYOUT", @"MinuteTickColor", colorConverter.ConvertToInvariantString(gorgyClock.MinuteTickColor));
				config.SetValue(@"LAYOUT", @"SecondTickColor", colorConverter.ConvertToInvariantString(gorgyClock.SecondTickColor));

				config.SetValue(@"LAYOUT", @"TimeColorHour", colorConverter.ConvertToInvariantString(gorgyClock.TimeColorHour));
				config.SetValue(@"LAYOUT", @"TimeColorColon", colorConverter.ConvertToInvariantString(gorgyClock.TimeColorColon));
				config.SetValue(@"LAYOUT", @"TimeColorMin", colorConverter.ConvertToInvariantString(gorgyClock.TimeColorMin));
				config.SetValue(@"LAYOUT", @"TimeColorSec", colorConverter.ConvertToInvariantString(gorgyClock.TimeColorSec));

				config.SetValue(@"LAYOUT", @"DateColorDayNum", colorConverter.ConvertToInvariantString(gorgyClock.DateColorDayNum));
				config.SetValue(@"LAYOUT", @"DateColorDayName", colorConverter.ConvertToInvariantString(gorgyClock.DateColorDayName));
				config.SetValue(@"LAYOUT", @"DateColorMonthName", colorConverter.ConvertToInvariantString(gorgyClock.DateColorMonthName));

				// While maximized, RestoreBounds holds the normal-window rectangle, and that is
				// what gets stored, so the next start restores a usable size. Positions set from
				// the command line are never saved.
				if (WindowState == FormWindowState.Maximized)
				{
					if (_ClockLeftPos == 0)
					{
						config.SetValue(@"LAYOUT", @"ClockLeftPos", RestoreBounds.Left);
					}
					if (_ClockTopPos == 0)
					{
						config.SetValue(@"LAYOUT", @"ClockTopPos", RestoreBounds.Top);
					}
					config.SetValue(@"LAYOUT", @"ClockWidth", RestoreBounds.Width);
					config.SetValue(@"LAYOUT", @"ClockHeight", RestoreBounds.Height);
				} else {
					if (_ClockLeftPos == 0)
					{
						config.SetValue(@"LAYOUT", @"ClockLeftPos", Left);
					}
					if (_ClockTopPos == 0)
					{
						config.SetValue(@"LAYOUT", @"ClockTopPos", Top);
					}
					config.SetValue(@"LAYOUT", @"ClockWidth", Width);
					config.SetValue(@"LAYOUT", @"ClockHeight", Height);
				}
			} catch {
				// Ignore...
			}
		}

		/// <summary>
		/// Applies the current menu check states to the clock control and the form: display flags,
		/// topmost, border style with matching clock docking, and attachment to the desktop. Every
		/// toggle handler calls it after CheckOnClick has already flipped its item.
		/// </summary>
		private void SetLayout()
		{
            // Captured before any reparenting so the on-screen position can be put back after
            // DockStop or DockStart moves the form.
            Point savedLocation = Location;

			gorgyClock.SuspendLayout();

			gorgyClock.MultiColorDisplay = iMultiColorDisplay.Checked;
			gorgyClock.BlinkColon = iColonBlinking.Checked;
			gorgyClock.ShowMinuteRim = iShowMinuteRim.Checked;
			gorgyClock.ShowSeconds = iShowSeconds.Checked;
			gorgyClock.Show12HFormat = i12hFormat.Checked;
			gorgyClock.ShowDateNationalFormat = iNationalDateFormat.Checked;
			gorgyClock.ShowDateInLongFormat = iLongDateFormat.Checked;
			gorgyClock.ShowDate = iShowDate.Checked;

			gorgyClock.ResumeLayout();

			TopMost = iAlwaysOnTop.Checked;

			if (iNoBorder.Checked)
			{
				SuspendLayout();
				FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
				// Maximized fills the window. Otherwise the clock is inset by 3 pixels on every
				// side, leaving a frame of the form that the mouse handlers use as resize edges.
				if (WindowState == FormWindowState.Maximized)
				{
					gorgyClock.Dock = DockStyle.Fill;
				} else {
					gorgyClock.Dock = DockStyle.None;
					gorgyClock.Location = new Point(3, 3);
					gorgyClock.Size = new Size(ClientSize.Width - 6, ClientSize.Height - 6);
					gorgyClock.Anchor = ((((AnchorStyles.Top | AnchorStyles.Bottom)
								| AnchorStyles.Left)
								| AnchorStyles.Right));
				}
				ResumeLayout();
			} else {
				SuspendLayout();
				FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
				gorgyClock.Dock = DockStyle.Fill;
				ResumeLayout();
			}

            // True when attaching for the first time or when an existing attachment is being torn
            // down; in both cases the location has to be corrected after the reparenting below.
            bool restoreLocation = _deskHelper == null && iAsDesktop.Checked || _deskHelper != null;
            if (_deskHelper != null)
            {
                _deskHelper.DockStop();
                _deskHelper = null;
                Location = savedLocation;
                ShowInTaskbar = true;
            }
			if (iAsDesktop.Checked)
			{
				_deskHelper = new ONAIRTime.DesktopHelper(this);
				_deskHelper.DockStart();
                if (restoreLocation)
                {
                    // Shifts the saved location by the gap that docking leaves between
                    // RestoreBounds and Location, for example saved X 200 with RestoreBounds.Left
                    // 50 and Location.X 30 gives X 220.
                    Location = new Point(savedLocation.X + (RestoreBounds.Left - Location.X), savedLocation.Y + (RestoreBounds.Top - Location.Y));
                }
                ShowInTaskbar = false;
            }
		}

		/// <summary>
		/// Each tick (every 90 ms) shows either the remaining countdown or the current time,
		/// updates the title on a date change, and fires the alarm once it is due.
		/// </summary>
		private void timerUpdate_Tick(object sender, System.EventArgs e)
		{
            DateTime now = DateTime.Now;
			if (_countDownTarget != DateTime.MinValue) {
				TimeSpan	countDown = _countDownTarget - now;
				if (countDown >= TimeSpan.Zero) {
					// The remaining time is shown as a time of day on today's date, e.g. target
					// 14:30:00 at 14:10:15 shows 00:19:45.
					gorgyClock.Time = now.Date.Add(countDown);
				} else {
					gorgyClock.Time = now.Date;
					_countDownTarget = DateTime.MinValue;
				}
			} else {
				gorgyClock.Time = now;
			}

			// The title is rewritten only when the date changes rather than on every tick.
			if (now.Date != _lastDate)
			{
				_lastDate = now.Date;
				this.Text = "VelriFen ONAIR Time: " + _lastDate.ToLongDateString();
			}

            if (_nextAlarm > DateTime.MinValue && now >= _nextAlarm)
            {
                DateTime alarm = _nextAlarm;
                // Cleared before the modal dialog opens, because the timer keeps ticking during
                // ShowDialog and would otherwise open another alert on every tick.
                _nextAlarm = DateTime.MinValue;

                using (AlarmAlert alarmAlert = new AlarmAlert())
                {
                    DialogResult result = alarmAlert.ShowDialog(this);
                    if (result == DialogResult.Retry)
                    {
                        // Retry snoozes: the alarm fires again 5 minutes after the dialog closes.
                        _nextAlarm = DateTime.Now.AddMinutes(5);
                        return;
                    }
                    // Cancel disables the alarm in the registry and leaves _nextAlarm cleared, so
                    // nothing fires until the alarm is configured again.
                    if (result == DialogResult.Cancel)
                    {
                        try
                        {
                            new ProfileRegistry().SetValue(@"ALARM", @"Enabled", false);
                            return;
                        }
                        catch
                        {
                            return;
                        }
                    }
                    // After a snooze, alarm holds the snooze time, so tomorrow's alarm takes the
                    // stored time of day.
                    try
                    {
                        alarm = new ProfileRegistry().GetValue(@"ALARM", @"AlarmDateTime", alarm);
                    }
                    catch { }
                    _nextAlarm = DateTime.Today.AddDays(1).Add(alarm.TimeOfDay);
                }
            }
		}

		/// <summary>
		/// In borderless mode a left double-click toggles between maximized and normal, and a
		/// right-button double-click opens the product web page; with a border, any double-click
		/// opens the page. Failures to launch the browser are ignored.
		/// </summary>
		private void gorgyClock_DoubleClick(object sender, System.EventArgs e)
		{
			if (iNoBorder.Checked)
			{
				if (Control.MouseButtons == MouseButtons.Right)
				{
					try
					{
						Process.Start(@"https://www.velrifen.example");
					}
					catch {}
				} else {
					if (WindowState == FormWindowState.Maximized) {
						WindowState = FormWindowState.Normal;
					} else {
						WindowState = FormWindowState.Maximized;
					}
					// SetLayout switches the clock between filling the window and the 3-pixel
					// inset. It is skipped while attached to the desktop, which would otherwise
					// detach and redock the form.
					if (!iAsDesktop.Checked)
					{
						SetLayout();
					}
				}
			} else {
				try
				{
					Process.Start(@"https://www.velrifen.example");
				} catch {}
			}
		}

		#region Menu Handling

		/// <summary>
		/// Before the menu shows, refreshes the check states from the live clock and form, so items
		/// reflect changes made elsewhere, such as a maximize or an alarm that fired or was
		/// snoozed.
		/// </summary>
		private void contextMenuStripPopup_Opening(object sender, CancelEventArgs e)
		{
			// If the context menu is opened, and valid, make sure the cursor is shown.
			_idleCounter = 0;
			Cursor.Show();

            iMultiColorDisplay.Checked = gorgyClock.MultiColorDisplay;
			iColonBlinking.Checked = gorgyClock.BlinkColon;
			iAlwaysOnTop.Checked = TopMost;
			iShowMinuteRim.Checked = gorgyClock.ShowMinuteRim;
			iShowSeconds.Checked = gorgyClock.ShowSeconds;
			i12hFormat.Checked = gorgyClock.Show12HFormat;
			iShowDate.Checked = gorgyClock.ShowDate;
			iDateFormat.Enabled = gorgyClock.ShowDate;
			iNationalDateFormat.Checked = gorgyClock.ShowDateNationalFormat;
			iLongDateFormat.Checked = gorgyClock.ShowDateInLongFormat;
			iNoBorder.Checked = (FormBorderStyle == System.Windows.Forms.FormBorderStyle.None);

			iAlarm.Checked = (_nextAlarm > DateTime.MinValue);

			// Desktop attachment can only be toggled in the normal window state, matching the
			// early return in iAsDesktop_Click.
			iAsDesktop.Enabled = WindowState == FormWindowState.Normal;
		}

		/// <summary>
		/// CheckOnClick has already flipped the item before Click runs, so SetLayout reads the new
		/// state.
		/// </summary>
		private void iMultiColorDisplay_Click(object sender, System.EventArgs e)
		{
			SetLayout();
		}

		private void iCustomizeColors_Click(object sender, System.EventArgs e)
		{
			using (CustomizeColors colorDialog = new CustomizeColors(gorgyClock))
			{
				colorDialog.ShowDialog(this);
			}
		}

		private void iShowSeconds_Click(object sender, System.EventArgs e)
		{
			SetLayout();
		}

		private void iShowMinuteRim_Click(object sender, System.EventArgs e)
		{
			SetLayout();
		}

		private void iColonBlinking_Click(object sender, System.EventArgs e)
		{
			SetLayout();
		}

		private void i12hFormat_Click(object sender, System.EventArgs e)
		{
			SetLayout();
		}

		private void iShowDate_Click(object sender, System.EventArgs e)
		{
			SetLayout();
		}

		private void iShowNationalDateFormat_Click(object sender, System.EventArgs e)
		{
			SetLayout();
		}

		private void iLongDateFormat_Click(object sender, System.EventArgs e)
		{
			SetLayout();
		}

		private void iNoBorder_Click(object sender, System.EventArgs e)
		{
			SetLayout();
		}

		/// <summary>
		/// Always-on-top and attach-to-desktop exclude each other: turning one on unchecks the
		/// other before the layout is applied.
		/// </summary>
		private void iAlwaysOnTop_Click(object sender, System.EventArgs e)
		{
			if (iAlwaysOnTop.Checked)
			{
				iAsDesktop.Checked = false;
			}
			SetLayout();
		}

		private void iAsDesktop_Click(object sender, System.EventArgs e)
		{
			// In any other window state no layout change is applied.
			if (WindowState != FormWindowState.Normal)
			{
				return;
			}

			if (iAsDesktop.Checked)
			{
				iAlwaysOnTop.Checked = false;
			}

			SetLayout();
		}

		private void iAbout_Click(object sender, System.EventArgs e)
		{
			using (AboutBox aboutDialog = new AboutBox())
			{
				aboutDialog.ShowDialog(this);
			}
		}

        private void iExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Whatever the dialog returns, the pending alarm is reloaded from the ALARM registry
        /// values, using the same move-to-tomorrow rule as LoadLayout.
        /// </summary>
        private void iAlarm_Click(object sender, EventArgs e)
        {
            using (AlarmConfig alarmConfig = new AlarmConfig())
            {
	            alarmConfig.ShowDialog(this);
                _nextAlarm = DateTime.MinValue;
                try
                {
                    Profile config = new ProfileRegistry();
                    if (config.GetValue(@"ALARM", @"Enabled", false))
                    {
                        _nextAlarm = config.GetValue(@"ALARM", @"AlarmDateTime", DateTime.MinValue);
                        if (_nextAlarm <= DateTime.Now)
                        {
                            _nextAlarm = DateTime.Today.AddDays(1).Add(_nextAlarm.TimeOfDay);
                        }
                    }
                }
                catch {}
            }
        }

		/// <summary>
		/// Opening the dialog always cancels a running countdown. OK with a positive length starts
		/// a new one from now; a zero or negative length is stored as zero and starts nothing.
		/// </summary>
		private void iCountdown_Click(object sender, System.EventArgs e)
		{
            using (CountdownConfig countdownConfig = new CountdownConfig(_countDownTime))
            {
				_countDownTarget = DateTime.MinValue;
				if (countdownConfig.ShowDialog(this) == DialogResult.OK)
				{
					_countDownTime = countdownConfig.CountdownTime;
					if (_countDownTime > TimeSpan.Zero)
					{
						_countDownTarget = DateTime.Now.Add(_countDownTime);
					}
					else
					{
						_countDownTime = TimeSpan.Zero;
					}
				}
			}
		}

		#endregion

		#region Mouse Events

		/// <summary>
		/// A left press starts a drag or resize only when borderless, not maximized and not locked;
		/// the stored offset is the negated press point.
		/// </summary>
		private void ONAIRTime_MouseDown(object sender, MouseEventArgs e)
		{
			if (iNoBorder.Checked && WindowState != FormWindowState.Maximized && !iLockPosition.Checked && e.Button == MouseButtons.Left)
			{
				_mouseOffset = new Point(-e.X, -e.Y);
			}
		}

		/// <summary>
		/// Releasing any button ends the drag or resize.
		/// </summary>
		private void ONAIRTime_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			_mouseOffset = Point.Empty;
		}

		/// <summary>
		/// Handles mouse moves for both the form and the clock control. It first wakes a hidden
		/// cursor, then either moves or resizes the window while a press is active, or picks the
		/// cursor shape that decides what the next press will do.
		/// </summary>
		private void ONAIRTime_MouseMove(object sender, MouseEventArgs e)
		{
			// Resets only a hidden cursor's counter, so ordinary moves do not restart the idle
			// count.
			if (_idleCounter > 100)
			{
				_idleCounter = 0;
			}

			if (_mouseOffset != Point.Empty)
			{
				if (Cursor == Cursors.Default && !iLockPosition.Checked)
				{
					// Keeps the grabbed point under the pointer, e.g. a press at (40,20) with the
					// pointer at screen (500,300) puts the form at (460,280). When attached to the
					// desktop, X is also shifted by the RestoreBounds gap.
					Point newLocation = Control.MousePosition;
					newLocation.Offset(_mouseOffset.X + (iAsDesktop.Checked ? RestoreBounds.Left - Location.X : 0), _mouseOffset.Y);
					Location = newLocation;
				} else
				if (Cursor == Cursors.SizeNWSE)
				{
					// Adds the change since the last move, e.g. offset -430 and e.X 437 widens the
					// window by 7 pixels, then stores -437 for the next step.
					Width += e.X + _mouseOffset.X;
					Height += e.Y + _mouseOffset.Y;
					_mouseOffset = new Point(-e.X, -e.Y);
				} else
				if (Cursor == Cursors.SizeWE)
				{
					Width += e.X + _mouseOffset.X;
					_mouseOffset = new Point(-e.X, -e.Y);
				} else
				if (Cursor == Cursors.SizeNS)
				{
					Height += e.Y + _mouseOffset.Y;
					_mouseOffset = new Point(-e.X, -e.Y);
				}
			} else {
				// The last 3 pixels of the client area act as resize edges; the bottom-right
				// corner is checked first so that it gets the diagonal cursor.
				if (e.X >= ClientSize.Width - 3 && e.Y >= ClientSize.Height - 3) {
					Cursor = Cursors.SizeNWSE;
					return;
				}
				if (e.X >= ClientSize.Width - 3) {
					Cursor = Cursors.SizeWE;
					return;
				}
				if (e.Y >= ClientSize.Height - 3) {
					Cursor = Cursors.SizeNS;
					return;
				}
				Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Zeroing the counter makes the next idle event show the cursor.
		/// </summary>
		private void ONAIRTime_MouseEnter(object sender, System.EventArgs e)
		{
			_idleCounter = 0;
		}

		#endregion
		
		#region Error Handling..

		/// <summary>
		/// The exception object is not guaranteed to be an Exception, so the cast may pass null.
		/// </summary>
		internal static void CustomExceptionHandler(object sender, UnhandledExceptionEventArgs args)
		{
			UnhandledExceptionHandler(args.ExceptionObject as Exception);
		}
		internal static void CustomExceptionHandler(object sender, ThreadExceptionEventArgs args)
		{
			UnhandledExceptionHandler(args.Exception);
		}

		/// <summary>
		/// Appends a report to Error.log in the user's application data folder, walking the
		/// InnerException chain and writing a message, type, source and stack trace for each
		/// exception. It then shows a message box naming the log, even when writing the log failed.
		/// </summary>
		private static void UnhandledExceptionHandler(Exception e)
		{
			try
			{
				using (TextWriter logFile = new StreamWriter(Path.Combine(Application.UserAppDataPath, "Error.log"), true))
				{
	                // Log details about unhandled exception...
		            Exception exc = e;
			        logFile.WriteLine("{0} [v{1}]:", DateTime.Now, Application.ProductVersion);
				    logFile.WriteLine("********** Error/Exception Information **********");

	                 while (exc != null)
		             {
			            logFile.WriteLine("Error Message: {0}", exc.Message);
				        logFile.WriteLine("Error Type: {0}", exc.GetType());
					    logFile.WriteLine("Error Source: {0}", exc.Source + "." + exc.TargetSite);
						if (exc.HelpLink != null)
						{
							logFile.WriteLine("Error Help: {0}", exc.HelpLink);
						}
						if (exc.InnerException != null)
						{
							logFile.WriteLine("Inner Exception: {0}", exc.InnerException.Message);
						}
						logFile.WriteLine("********** System Stack Trace **********" + Environment.NewLine + exc.StackTrace + Environment.NewLine);

	                    // Next exception (if any)...
		                exc = exc.InnerException;
					}
					logFile.WriteLine(Environment.NewLine + "********** End **********" + Environment.NewLine);
					logFile.Flush();
					logFile.Close();
				}
			}
			catch (Exception) {}
			MessageBox.Show(string.Format("An unhandled exception occurred!\r\n{0}\r\n\r\nSee '{1}' for details.", e.Message, Path.Combine(Application.UserAppDataPath, "Error.log")), "ONAIR Time Exception", MessageBoxButtons.OK, MessageBoxIcon.Stop);
		}

		#endregion


		#region Windows Form Designer generated code

		/// <summary>
		/// Disposes the designer container, which owns the timer, tooltip and context menu.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Creates the controls and menu and wires every event handler used by this form.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ONAIRTime));
			this.timerUpdate = new System.Windows.Forms.Timer(this.components);
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.gorgyClock = new VelriFen.UI.GorgyClock();
			this.contextMenuStripPopup = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.iMultiColorDisplay = new System.Windows.Forms.ToolStripMenuItem();
			this.iCustomizeColors = new System.Windows.Forms.ToolStripMenuItem();
			this.iNoBorder = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.iAlwaysOnTop = new System.Windows.Forms.ToolStripMenuItem();
			this.iAsDesktop = new System.Windows.Forms.ToolStripMenuItem();
			this.iLockPosition = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.iShowSeconds = new System.Windows.Forms.ToolStripMenuItem();
			this.iShowMinuteRim = new System.Windows.Forms.ToolStripMenuItem();
			this.iColonBlinking = new System.Windows.Forms.ToolStripMenuItem();
			this.i12hFormat = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.iShowDate = new System.Windows.Forms.ToolStripMenuItem();
			this.iDateFormat = new System.Windows.Forms.ToolStripMenuItem();
			this.iLongDateFormat = new System.Windows.Forms.ToolStripMenuItem();
			this.iNationalDateFormat = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.iAlarm = new System.Windows.Forms.ToolStripMenuItem();
			this.iCountdown = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.iAbout = new System.Windows.Forms.ToolStripMenuItem();
			this.iExit = new System.Windows.Forms.ToolStripMenuItem();
			this.contextMenuStripPopup.SuspendLayout();
			this.SuspendLayout();
			// 
			// timerUpdate
			// 
			this.timerUpdate.Interval = 90;
			this.timerUpdate.Tick += new System.EventHandler(this.timerUpdate_Tick);
			// 
			// gorgyClock
			// 
			this.gorgyClock.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(20)))), ((int)(((byte)(20)))));
			this.gorgyClock.BlinkColon = false;
			this.gorgyClock.DateColorDayName = System.Drawing.Color.Red;
			this.gorgyClock.DateColorDayNum = System.Drawing.Color.Red;
			this.gorgyClock.DateColorMonthName = System.Drawing.Color.Red;
			this.gorgyClock.DimmedColor = System.Drawing.Color.FromArgb(((int)(((byte)(16)))), ((int)(((byte)(16)))), ((int)(((byte)(16)))));
			this.gorgyClock.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gorgyClock.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gorgyClock.ForeColor = System.Drawing.Color.Red;
			this.gorgyClock.Location = new System.Drawing.Point(0, 0);
			this.gorgyClock.Margin = new System.Windows.Forms.Padding(2);
			this.gorgyClock.MinuteRimColor = System.Drawing.Color.RoyalBlue;
			this.gorgyClock.MinuteTickColor = System.Drawing.Color.Blue;
			this.gorgyClock.MultiColorDisplay = false;
			this.gorgyClock.Name = "gorgyClock";
			this.gorgyClock.SecondTickColor = System.Drawing.Color.Gold;
			this.gorgyClock.Show12HFormat = false;
			this.gorgyClock.ShowDate = false;
			this.gorgyClock.ShowDateInLongFormat = false;
			this.gorgyClock.ShowDateNationalFormat = true;
			this.gorgyClock.ShowMinuteRim = false;
			this.gorgyClock.ShowSeconds = false;
			this.gorgyClock.Size = new System.Drawing.Size(434, 412);
			this.gorgyClock.TabIndex = 0;
			this.gorgyClock.Time = new System.DateTime(2010, 12, 14, 20, 53, 42, 0);
			this.gorgyClock.TimeColorColon = System.Drawing.Color.Red;
			this.gorgyClock.TimeColorHour = System.Drawing.Color.Red;
			this.gorgyClock.TimeColorMin = System.Drawing.Color.Red;
			this.gorgyClock.TimeColorSec = System.Drawing.Color.Red;
			this.toolTip.SetToolTip(this.gorgyClock, "VelriFen ONAIR Time\r\n(c) 2011-2023, Alex Sample, Sample Radio\r\n\r\nRight-Click to open the" +
        " settings menu.");
			this.gorgyClock.DoubleClick += new System.EventHandler(this.gorgyClock_DoubleClick);
			this.gorgyClock.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ONAIRTime_MouseDown);
			this.gorgyClock.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ONAIRTime_MouseMove);
			this.gorgyClock.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ONAIRTime_MouseUp);
			// 
			// contextMenuStripPopup
			// 
			this.contextMenuStripPopup.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.iMultiColorDisplay,
            this.iCustomizeColors,
            this.iNoBorder,
            this.toolStripSeparator4,
            this.iAlwaysOnTop,
            this.iAsDesktop,
            this.iLockPosition,
            this.toolStripSeparator2,
            this.iShowSeconds,
            this.iShowMinuteRim,
            this.iColonBlinking,
            this.i12hFormat,
            this.toolStripSeparator3,
            this.iShowDate,
            this.iDateFormat,
            this.toolStripSeparator1,
            this.iAlarm,
            this.iCountdown,
            this.toolStripSeparator5,
            this.iAbout,
            this.iExit});
			this.contextMenuStripPopup.Name = "contextMenuStripPopup";
			this.contextMenuStripPopup.ShowCheckMargin = true;
			this.contextMenuStripPopup.ShowImageMargin = false;
			this.contextMenuStripPopup.Size = new System.Drawing.Size(220, 386);
			this.contextMenuStripPopup.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripPopup_Opening);
			// 
			// iMultiColorDisplay
			// 
			this.iMultiColorDisplay.CheckOnClick = true;
			this.iMultiColorDisplay.Name = "iMultiColorDisplay";
			this.iMultiColorDisplay.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
			this.iMultiColorDisplay.Size = new System.Drawing.Size(219, 22);
			this.iMultiColorDisplay.Text = "Multi-&Color Display";
			this.iMultiColorDisplay.ToolTipText = "Changes the clock display between single or multi colored.";
			this.iMultiColorDisplay.Click += new System.EventHandler(this.iMultiColorDisplay_Click);
			// 
			// iCustomizeColors
			// 
			this.iCustomizeColors.Name = "iCustomizeColors";
			this.iCustomizeColors.ShortcutKeys = System.Windows.Forms.Keys.F9;
			this.iCustomizeColors.Size = new System.Drawing.Size(219, 22);
			this.iCustomizeColors.Text = "Customi&ze Colors...";
			this.iCustomizeColors.ToolTipText = "Lets you define the individual colors of the different clock elements.";
			this.iCustomizeColors.Click += new System.EventHandler(this.iCustomizeColors_Click);
			// 
			// iNoBorder
			// 
			this.iNoBorder.CheckOnClick = true;
			this.iNoBorder.Name = "iNoBorder";
			this.iNoBorder.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
			this.iNoBorder.Size = new System.Drawing.Size(219, 22);
			this.iNoBorder.Text = "&No Border";
			this.iNoBorder.ToolTipText = "Changes the window style between borderless and regular window borders.";
			this.iNoBorder.Click += new System.EventHandler(this.iNoBorder_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(216, 6);
			// 
			// iAlwaysOnTop
			// 
			this.iAlwaysOnTop.CheckOnClick = true;
			this.iAlwaysOnTop.Name = "iAlwaysOnTop";
			this.iAlwaysOnTop.Size = new System.Drawing.Size(219, 22);
			this.iAlwaysOnTop.Text = "Always On &Top";
			this.iAlwaysOnTop.ToolTipText = "If selected the clock will always stay on top of any other window.";
			this.iAlwaysOnTop.Click += new System.EventHandler(this.iAlwaysOnTop_Click);
			// 
			// iAsDesktop
			// 
			this.iAsDesktop.CheckOnClick = true;
			this.iAsDesktop.Name = "iAsDesktop";
			this.iAsDesktop.Size = new System.Drawing.Size(219, 22);
			this.iAsDesktop.Text = "Attach To Desktop";
			this.iAsDesktop.ToolTipText = "If selected the clock will be attached to the desktop instead of being an independen" +
    "t window.";
			this.iAsDesktop.Click += new System.EventHandler(this.iAsDesktop_Click);
			// 
			// iLockPosition
			// 
			this.iLockPosition.CheckOnClick = true;
			this.iLockPosition.Name = "iLockPosition";
			this.iLockPosition.Size = new System.Drawing.Size(219, 22);
			this.iLockPosition.Text = "Lock Position";
			this.iLockPosition.ToolTipText = "If selected the position can not be changed manually anymore.";
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(216, 6);
			// 
			// iShowSeconds
			// 
			this.iShowSeconds.CheckOnClick = true;
			this.iShowSeconds.Name = "iShowSeconds";
			this.iShowSeconds.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
			this.iShowSeconds.Size = new System.Drawing.Size(219, 22);
			this.iShowSeconds.Text = "Show &Seconds";
			this.iShowSeconds.ToolTipText = "Shows or hides the seconds display of the clock.";
			this.iShowSeconds.Click += new System.EventHandler(this.iShowSeconds_Click);
			// 
			// iShowMinuteRim
			// 
			this.iShowMinuteRim.CheckOnClick = true;
			this.iShowMinuteRim.Name = "iShowMinuteRim";
			this.iShowMinuteRim.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.M)));
			this.iShowMinuteRim.Size = new System.Drawing.Size(219, 22);
			this.iShowMinuteRim.Text = "Show &Minute Rim";
			this.iShowMinuteRim.ToolTipText = "Shows or hides the minute rim display of the clock.";
			this.iShowMinuteRim.Click += new System.EventHandler(this.iShowMinuteRim_Click);
			// 
			// iColonBlinking
			// 
			this.iColonBlinking.CheckOnClick = true;
			this.iColonBlinking.Name = "iColonBlinking";
			this.iColonBlinking.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.B)));
			this.iColonBlinking.Size = new System.Drawing.Size(219, 22);
			this.iColonBlinking.Text = "Colon &Blinking";
			this.iColonBlinking.ToolTipText = "Enables or disables colon blinking with the seconds beat.";
			this.iColonBlinking.Click += new System.EventHandler(this.iColonBlinking_Click);
			// 
			// i12hFormat
			// 
			this.i12hFormat.CheckOnClick = true;
			this.i12hFormat.Name = "i12hFormat";
			this.i12hFormat.Size = new System.Drawing.Size(219, 22);
			this.i12hFormat.Text = "1&2H-Format";
			this.i12hFormat.ToolTipText = "Changes the clock format between 12 and 24 hours display.";
			this.i12hFormat.Click += new System.EventHandler(this.i12hFormat_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(216, 6);
			// 
			// iShowDate
			// 
			this.iShowDate.CheckOnClick = true;
			this.iShowDate.Name = "iShowDate";
			this.iShowDate.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D)));
			this.iShowDate.Size = new System.Drawing.Size(219, 22);
			this.iShowDate.Text = "Show &Date Panel";
			this.iShowDate.ToolTipText = "Shows or hides the date panel.";
			this.iShowDate.Click += new System.EventHandler(this.iShowDate_Click);
			// 
			// iDateFormat
			// 
			this.iDateFormat.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.iLongDateFormat,
            this.iNationalDateFormat});
			this.iDateFormat.Name = "iDateFormat";
			this.iDateFormat.Size = new System.Drawing.Size(219, 22);
			this.iDateFormat.Text = "Date &Format";
			// 
			// iLongDateFormat
			// 
			this.iLongDateFormat.CheckOnClick = true;
			this.iLongDateFormat.Name = "iLongDateFormat";
			this.iLongDateFormat.Size = new System.Drawing.Size(187, 22);
			this.iLongDateFormat.Text = "&Long Date Format";
			this.iLongDateFormat.ToolTipText = "Changes the date format between long and short.";
			this.iLongDateFormat.Click += new System.EventHandler(this.iLongDateFormat_Click);
			// 
			// iNationalDateFormat
			// 
			this.iNationalDateFormat.CheckOnClick = true;
			this.iNationalDateFormat.Name = "iNationalDateFormat";
			this.iNationalDateFormat.Size = new System.Drawing.Size(187, 22);
			this.iNationalDateFormat.Text = "&National Date Format";
			this.iNationalDateFormat.ToolTipText = "Changes the date format between international and national.";
			this.iNationalDateFormat.Click += new System.EventHandler(this.iShowNationalDateFormat_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(216, 6);
			// 
			// iAlarm
			// 
			this.iAlarm.Name = "iAlarm";
			this.iAlarm.ShortcutKeys = System.Windows.Forms.Keys.F4;
			this.iAlarm.Size = new System.Drawing.Size(219, 22);
			this.iAlarm.Text = "Alarm...";
			this.iAlarm.ToolTipText = "Click here to configure optional alarm settings.";
			this.iAlarm.Click += new System.EventHandler(this.iAlarm_Click);
			// 
			// iCountdown
			// 
			this.iCountdown.Name = "iCountdown";
			this.iCountdown.ShortcutKeys = System.Windows.Forms.Keys.F5;
			this.iCountdown.Size = new System.Drawing.Size(219, 22);
			this.iCountdown.Text = "Countdown...";
			this.iCountdown.ToolTipText = "Click here to set a countdown time.";
			this.iCountdown.Click += new System.EventHandler(this.iCountdown_Click);
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new System.Drawing.Size(216, 6);
			// 
			// iAbout
			// 
			this.iAbout.Name = "iAbout";
			this.iAbout.ShortcutKeys = System.Windows.Forms.Keys.F1;
			this.iAbout.Size = new System.Drawing.Size(219, 22);
			this.iAbout.Text = "&About...";
			this.iAbout.ToolTipText = "Opens the VelriFen ONAIR Time about dialog.";
			this.iAbout.Click += new System.EventHandler(this.iAbout_Click);
			// 
			// iExit
			// 
			this.iExit.Name = "iExit";
			this.iExit.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.F4)));
			this.iExit.Size = new System.Drawing.Size(219, 22);
			this.iExit.Text = "E&xit";
			this.iExit.ToolTipText = "Closes VelriFen ONAIR Time.";
			this.iExit.Click += new System.EventHandler(this.iExit_Click);
			// 
			// ONAIRTime
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.DimGray;
			this.ClientSize = new System.Drawing.Size(434, 412);
			this.ContextMenuStrip = this.contextMenuStripPopup;
			this.Controls.Add(this.gorgyClock);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(100, 100);
			this.Name = "ONAIRTime";
			this.Text = "VelriFen ONAIR Time";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ONAIRTime_FormClosing);
			this.Load += new System.EventHandler(this.ONAIRTime_Load);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ONAIRTime_MouseDown);
			this.MouseEnter += new System.EventHandler(this.ONAIRTime_MouseEnter);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ONAIRTime_MouseMove);
			this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ONAIRTime_MouseUp);
			this.contextMenuStripPopup.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Helpers...

		/// <summary>
		/// Attaches a form to the desktop by reparenting its window handle with user32 calls, and
		/// detaches it again.
		/// </summary>
		class DesktopHelper
		{
			[System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint="FindWindow", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
			public static extern IntPtr FindWindow([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPTStr)] string lpClassName, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPTStr)] string lpWindowName);

			[System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint="SetParent")]
			public static extern IntPtr SetParent(IntPtr hWndChild, IntPtr hWndNewParent);

			[System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint="GetDC")]
			public static extern IntPtr GetDC(UInt16 hwnd);

			[System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint="ReleaseDC")]
			public static extern int ReleaseDC(IntPtr hwnd, IntPtr hdc);

			IntPtr _desktop = IntPtr.Zero;

			System.Windows.Forms.Form _parentForm;

			public DesktopHelper(System.Windows.Forms.Form senderForm)
			{
				this._parentForm = senderForm;

			}

			/// <summary>
			/// Makes the window found by the "ProgMan" class name the form's parent, and keeps the
			/// device context from GetDC(0) until DockStop releases it.
			/// </summary>
			public void DockStart()
			{
				//get the handle of the desktop program manager
				IntPtr HandleToDesktop = FindWindow("ProgMan", null);
					
				//set the parent of the form to the desktop program manager
				SetParent(_parentForm.Handle, HandleToDesktop);

				// get the handle of the desktop window
				_desktop = GetDC(0);
			}

			/// <summary>
			/// Reparents the form to the window found by class name; if FindWindow finds none it
			/// returns IntPtr.Zero, and SetParent with a zero parent makes the form a top-level
			/// window again.
			/// </summary>
			public void DockStop()
			{
				IntPtr deskParentHandle = FindWindow("screenClass", null);
					
				SetParent(_parentForm.Handle, deskParentHandle);

				// release the desktop window's device context taken in DockStart
				ReleaseDC(IntPtr.Zero, _desktop);
				_desktop = IntPtr.Zero;
			}
		}

		#endregion
	}
}
