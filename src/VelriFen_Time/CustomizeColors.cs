/*
 * Lets the user edit a clock control's colors in a modal dialog, writing each choice straight onto
 * the clock rather than keeping a copy to apply later. The constructor reads every color from the
 * clock into a clickable swatch label plus a name label. Every swatch click goes through
 * OnColorClick, which asks DefineColor to run the shared ColorDialog and assigns the result to the
 * matching clock property. The check box switches the clock between single-color and multi-color
 * display and shows the matching panel. Closing the form drops the clock reference.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using VelriFen.UI;
using VelriFen.UI.Utils;

namespace VelriFen_Time
{
    internal partial class CustomizeColors : Form
    {
        /// <summary>
        /// Shared by every handler below; set in the constructor and cleared on FormClosing.
        /// </summary>
        private VelriFen.UI.GorgyClock _gorgyClock;

        public CustomizeColors(VelriFen.UI.GorgyClock gorgyClock)
        {
            InitializeComponent();

            _gorgyClock = gorgyClock;

            // The box starts unchecked, so this raises CheckedChanged only when the clock is
            // multi-colored; the branch below covers the unchecked case, where no event fires.
            checkBoxMultiColored.Checked = _gorgyClock.MultiColorDisplay;

            if (_gorgyClock.MultiColorDisplay)
            {
                panelSingleColor.Visible = false; 
                panelMultiColored.Visible = true;
            }
            else
            {
                panelSingleColor.Visible = true;
                panelMultiColored.Visible = false;
            }

            SetColor(_gorgyClock.ForeColor, colorPickerForeColor, colorPickerForeColorName);
            SetColor(_gorgyClock.BackColor, colorPickerBackColor2, colorPickerBackColor2Name);
            // Both back color swatches, one per panel, start from the same clock BackColor.
            SetColor(_gorgyClock.BackColor, colorPickerBackColor, colorPickerBackColorName);
            SetColor(_gorgyClock.MinuteRimColor, colorPickerMinuteRim, colorPickerMinuteRimName);
            SetColor(_gorgyClock.MinuteTickColor, colorPickerMinuteTicks, colorPickerMinuteTicksName);
            SetColor(_gorgyClock.SecondTickColor, colorPickerSecondTicks, colorPickerSecondTicksName);
            SetColor(_gorgyClock.TimeColorHour, colorPickerTimeHour, colorPickerTimeHourName);
            SetColor(_gorgyClock.TimeColorColon, colorPickerTimeColon, colorPickerTimeColonName);
            SetColor(_gorgyClock.TimeColorMin, colorPickerMinuteDigits, colorPickerMinuteDigitsName);
            SetColor(_gorgyClock.TimeColorSec, colorPickerSecondDigits, colorPickerSecondDigitsName);
            SetColor(_gorgyClock.DateColorDayName, colorPickerDateDayName, colorPickerDateDayNameName);
            SetColor(_gorgyClock.DateColorDayNum, colorPickerDateDayNum, colorPickerDateDayNumName);
            SetColor(_gorgyClock.DateColorMonthName, colorPickerDateMonthName, colorPickerDateMonthNameName);
        }

        private void CustomizeColors_FormClosing(object sender, FormClosingEventArgs e)
        {
            // After this, no handler in this form can reach the clock.
            _gorgyClock = null;
        }

        private void checkBoxMultiColored_CheckedChanged(object sender, EventArgs e)
        {
            // Flipping the box changes the clock's mode at once, not when the dialog closes.
            _gorgyClock.MultiColorDisplay = checkBoxMultiColored.Checked;

            if (_gorgyClock.MultiColorDisplay)
            {
                panelSingleColor.Visible = false;
                panelMultiColored.Visible = true;
            }
            else
            {
                panelSingleColor.Visible = true;
                panelMultiColored.Visible = false;
            }
        }

        /// <summary>
        /// Every swatch shares this handler and is matched by reference. If the user cancels,
        /// DefineColor returns the swatch's current color, so the property is reassigned the value
        /// the swatch already showed.
        /// </summary>
        private void OnColorClick(object sender, EventArgs e)
        {
            if (sender == colorPickerMinuteRim)
            {
                _gorgyClock.MinuteRimColor = DefineColor(colorPickerMinuteRim, colorPickerMinuteRimName);
            }
            else if (sender == colorPickerMinuteTicks)
            {
                _gorgyClock.MinuteTickColor = DefineColor(colorPickerMinuteTicks, colorPickerMinuteTicksName);
            }
            else if (sender == colorPickerSecondTicks)
            {
                _gorgyClock.SecondTickColor = DefineColor(colorPickerSecondTicks, colorPickerSecondTicksName);
            }
            else if (sender == colorPickerTimeHour)
            {
                _gorgyClock.TimeColorHour = DefineColor(colorPickerTimeHour, colorPickerTimeHourName);
            }
            else if (sender == colorPickerTimeColon)
            {
                _gorgyClock.TimeColorColon = DefineColor(colorPickerTimeColon, colorPickerTimeColonName);
            }
            else if (sender == colorPickerMinuteDigits)
            {
                _gorgyClock.TimeColorMin = DefineColor(colorPickerMinuteDigits, colorPickerMinuteDigitsName);
            }
            else if (sender == colorPickerSecondDigits)
            {
                _gorgyClock.TimeColorSec = DefineColor(colorPickerSecondDigits, colorPickerSecondDigitsName);
            }
            else if (sender == colorPickerDateDayName)
            {
                _gorgyClock.DateColorDayName = DefineColor(colorPickerDateDayName, colorPickerDateDayNameName);
            }
            else if (sender == colorPickerDateDayNum)
            {
                _gorgyClock.DateColorDayNum = DefineColor(colorPickerDateDayNum, colorPickerDateDayNumName);
            }
            else if (sender == colorPickerDateMonthName)
            {
                _gorgyClock.DateColorMonthName = DefineColor(colorPickerDateMonthName, colorPickerDateMonthNameName);
            }
            else if (sender == colorPickerForeColor)
            {
                _gorgyClock.ForeColor = DefineColor(colorPickerForeColor, colorPickerForeColorName);
            }
            else if (sender == colorPickerBackColor)
            {
                _gorgyClock.BackColor = DefineColor(colorPickerBackColor, colorPickerBackColorName);
                // Only the multi-color back swatch recomputes DimmedColor, from the new back color
                // and DimGray.
                _gorgyClock.DimmedColor = HLSRGB.DimColor(_gorgyClock.BackColor, Color.DimGray);
            }
            else if (sender == colorPickerBackColor2)
            {
                // Writes the same BackColor property as the multi-color back swatch.
                _gorgyClock.BackColor = DefineColor(colorPickerBackColor2, colorPickerBackColor2Name);
            }
        }

        /// <summary>
        /// Fills the swatch with the color and shows its name. For an unnamed color, Color.Name
        /// gives the ARGB value in hex, so FromArgb(255, 51, 102, 153) shows "ff336699".
        /// </summary>
        private void SetColor(Color color, Label colorPicker, Label colorPickerName)
        {
            colorPicker.BackColor = color;
            colorPickerName.Text = color.Name;
        }

        /// <summary>
        /// Opens the dialog seeded with the swatch's current fill and returns either the picked
        /// color or that fill unchanged.
        /// </summary>
        private Color DefineColor(Label colorPicker, Label colorPickerName)
        {
            // Save the current color so we can revert if the user cancels the selection
            Color col = colorPicker.BackColor;

            // Set the color initially to the current value
            colorDialog.Color = col;

            // Check the user response and set the color
            DialogResult result = colorDialog.ShowDialog(this);

            // Only OK updates the swatch; any other result leaves both labels as they were.
            if (result == DialogResult.OK)
            {
                col = colorDialog.Color;
                SetColor(col, colorPicker, colorPickerName);
            }

            // Return the chosen color
            return col;
        }
    }
}
