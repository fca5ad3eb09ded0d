namespace VelriFen_Time
{
    partial class CustomizeColors
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomizeColors));
            this.buttonOK = new System.Windows.Forms.Button();
            this.panelMultiColored = new System.Windows.Forms.Panel();
            this.colorPickerBackColorName = new System.Windows.Forms.Label();
            this.colorPickerDateMonthNameName = new System.Windows.Forms.Label();
            this.colorPickerDateDayNameName = new System.Windows.Forms.Label();
            this.colorPickerDateDayNumName = new System.Windows.Forms.Label();
            this.colorPickerSecondDigitsName = new System.Windows.Forms.Label();
            this.colorPickerMinuteDigitsName = new System.Windows.Forms.Label();
            this.colorPickerTimeColonName = new System.Windows.Forms.Label();
            this.colorPickerTimeHourName = new System.Windows.Forms.Label();
            this.colorPickerSecondTicksName = new System.Windows.Forms.Label();
            this.colorPickerMinuteRimName = new System.Windows.Forms.Label();
            this.colorPickerMinuteTicksName = new System.Windows.Forms.Label();
            this.colorPickerBackColor = new System.Windows.Forms.Label();
            this.colorPickerDateMonthName = new System.Windows.Forms.Label();
            this.colorPickerDateDayName = new System.Windows.Forms.Label();
            this.colorPickerDateDayNum = new System.Windows.Forms.Label();
            this.colorPickerSecondDigits = new System.Windows.Forms.Label();
            this.colorPickerMinuteDigits = new System.Windows.Forms.Label();
            this.colorPickerTimeColon = new System.Windows.Forms.Label();
            this.colorPickerTimeHour = new System.Windows.Forms.Label();
            this.colorPickerSecondTicks = new System.Windows.Forms.Label();
            this.colorPickerMinuteRim = new System.Windows.Forms.Label();
            this.colorPickerMinuteTicks = new System.Windows.Forms.Label();
            this.labelBackColor = new System.Windows.Forms.Label();
            this.labelSecondDigits = new System.Windows.Forms.Label();
            this.labelDateMonthName = new System.Windows.Forms.Label();
            this.labelMinuteDigits = new System.Windows.Forms.Label();
            this.labelDateDayName = new System.Windows.Forms.Label();
            this.labelTimeColon = new System.Windows.Forms.Label();
            this.labelDateDayNum = new System.Windows.Forms.Label();
            this.labelTimeHour = new System.Windows.Forms.Label();
            this.labelSecondTicks = new System.Windows.Forms.Label();
            this.labelMinuteTicks = new System.Windows.Forms.Label();
            this.labelMinuteRim = new System.Windows.Forms.Label();
            this.checkBoxMultiColored = new System.Windows.Forms.CheckBox();
            this.panelSingleColor = new System.Windows.Forms.Panel();
            this.colorPickerBackColor2Name = new System.Windows.Forms.Label();
            this.colorPickerForeColorName = new System.Windows.Forms.Label();
            this.colorPickerBackColor2 = new System.Windows.Forms.Label();
            this.colorPickerForeColor = new System.Windows.Forms.Label();
            this.labelBackColor2 = new System.Windows.Forms.Label();
            this.labelForeColor = new System.Windows.Forms.Label();
            this.colorDialog = new System.Windows.Forms.ColorDialog();
            this.panelMultiColored.SuspendLayout();
            this.panelSingleColor.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(236, 314);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // panelMultiColored
            // 
            this.panelMultiColored.Controls.Add(this.colorPickerBackColorName);
            this.panelMultiColored.Controls.Add(this.colorPickerDateMonthNameName);
            this.panelMultiColored.Controls.Add(this.colorPickerDateDayNameName);
            this.panelMultiColored.Controls.Add(this.colorPickerDateDayNumName);
            this.panelMultiColored.Controls.Add(this.colorPickerSecondDigitsName);
            this.panelMultiColored.Controls.Add(this.colorPickerMinuteDigitsName);
            this.panelMultiColored.Controls.Add(this.colorPickerTimeColonName);
            this.panelMultiColored.Controls.Add(this.colorPickerTimeHourName);
            this.panelMultiColored.Controls.Add(this.colorPickerSecondTicksName);
            this.panelMultiColored.Controls.Add(this.colorPickerMinuteRimName);
            this.panelMultiColored.Controls.Add(this.colorPickerMinuteTicksName);
            this.panelMultiColored.Controls.Add(this.colorPickerBackColor);
            this.panelMultiColored.Controls.Add(this.colorPickerDateMonthName);
            this.panelMultiColored.Controls.Add(this.colorPickerDateDayName);
            this.panelMultiColored.Controls.Add(this.colorPickerDateDayNum);
            this.panelMultiColored.Controls.Add(this.colorPickerSecondDigits);
            this.panelMultiColored.Controls.Add(this.colorPickerMinuteDigits);
            this.panelMultiColored.Controls.Add(this.colorPickerTimeColon);
            this.panelMultiColored.Controls.Add(this.colorPickerTimeHour);
            this.panelMultiColored.Controls.Add(this.colorPickerSecondTicks);
            this.panelMultiColored.Controls.Add(this.colorPickerMinuteRim);
            this.panelMultiColored.Controls.Add(this.colorPickerMinuteTicks);
            this.panelMultiColored.Controls.Add(this.labelBackColor);
            this.panelMultiColored.Controls.Add(this.labelSecondDigits);
            this.panelMultiColored.Controls.Add(this.labelDateMonthName);
            this.panelMultiColored.Controls.Add(this.labelMinuteDigits);
            this.panelMultiColored.Controls.Add(this.labelDateDayName);
            this.panelMultiColored.Controls.Add(this.labelTimeColon);
            this.panelMultiColored.Controls.Add(this.labelDateDayNum);
            this.panelMultiColored.Controls.Add(this.labelTimeHour);
            this.panelMultiColored.Controls.Add(this.labelSecondTicks);
            this.panelMultiColored.Controls.Add(this.labelMinuteTicks);
            this.panelMultiColored.Controls.Add(this.labelMinuteRim);
            this.panelMultiColored.Location = new System.Drawing.Point(12, 12);
            this.panelMultiColored.Name = "panelMultiColored";
            this.panelMultiColored.Size = new System.Drawing.Size(299, 295);
            this.panelMultiColored.TabIndex = 0;
            this.panelMultiColored.Visible = false;
            // 
            // colorPickerBackColorName
            // 
            this.colorPickerBackColorName.AutoSize = true;
            this.colorPickerBackColorName.Location = new System.Drawing.Point(176, 272);
            this.colorPickerBackColorName.Name = "colorPickerBackColorName";
            this.colorPickerBackColorName.Size = new System.Drawing.Size(34, 13);
            this.colorPickerBackColorName.TabIndex = 23;
            this.colorPickerBackColorName.Text = "Black";
            // 
            // colorPickerDateMonthNameName
            // 
            this.colorPickerDateMonthNameName.AutoSize = true;
            this.colorPickerDateMonthNameName.Location = new System.Drawing.Point(176, 243);
            this.colorPickerDateMonthNameName.Name = "colorPickerDateMonthNameName";
            this.colorPickerDateMonthNameName.Size = new System.Drawing.Size(34, 13);
            this.colorPickerDateMonthNameName.TabIndex = 23;
            this.colorPickerDateMonthNameName.Text = "Black";
            // 
            // colorPickerDateDayNameName
            // 
            this.colorPickerDateDayNameName.AutoSize = true;
            this.colorPickerDateDayNameName.Location = new System.Drawing.Point(176, 218);
            this.colorPickerDateDayNameName.Name = "colorPickerDateDayNameName";
            this.colorPickerDateDayNameName.Size = new System.Drawing.Size(34, 13);
            this.colorPickerDateDayNameName.TabIndex = 23;
            this.colorPickerDateDayNameName.Text = "Black";
            // 
            // colorPickerDateDayNumName
            // 
            this.colorPickerDateDayNumName.AutoSize = true;
            this.colorPickerDateDayNumName.Location = new System.Drawing.Point(176, 193);
            this.colorPickerDateDayNumName.Name = "colorPickerDateDayNumName";
            this.colorPickerDateDayNumName.Size = new System.Drawing.Size(34, 13);
            this.colorPickerDateDayNumName.TabIndex = 23;
            this.colorPickerDateDayNumName.Text = "Black";
            // 
            // colorPickerSecondDigitsName
            // 
            this.colorPickerSecondDigitsName.AutoSize = true;
            this.colorPickerSecondDigitsName.Location = new System.Drawing.Point(176, 164);
            this.colorPickerSecondDigitsName.Name = "colorPickerSecondDigitsName";
            this.colorPickerSecondDigitsName.Size = new System.Drawing.Size(34, 13);
            this.colorPickerSecondDigitsName.TabIndex = 23;
            this.colorPickerSecondDigitsName.Text = "Black";
            // 
            // colorPickerMinuteDigitsName
            // 
            this.colorPickerMinuteDigitsName.AutoSize = true;
            this.colorPickerMinuteDigitsName.Location = new System.Drawing.Point(176, 139);
            this.colorPickerMinuteDigitsName.Name = "colorPickerMinuteDigitsName";
            this.colorPickerMinuteDigitsName.Size = new System.Drawing.Size(34, 13);
            this.colorPickerMinuteDigitsName.TabIndex = 23;
            this.colorPickerMinuteDigitsName.Text = "Black";
            // 
            // colorPickerTimeColonName
            // 
            this.colorPickerTimeColonName.AutoSize = true;
            this.colorPickerTimeColonName.Location = new System.Drawing.Point(176, 114);
            this.colorPickerTimeColonName.Name = "colorPickerTimeColonName";
            this.colorPickerTimeColonName.Size = new System.Drawing.Size(34, 13);
            this.colorPickerTimeColonName.TabIndex = 23;
            this.colorPickerTimeColonName.Text = "Black";
            // 
            // colorPickerTimeHourName
            // 
            this.colorPickerTimeHourName.AutoSize = true;
            this.colorPickerTimeHourName.Location = new System.Drawing.Point(176, 89);
            this.colorPickerTimeHourName.Name = "colorPickerTimeHourName";
            this.colorPickerTimeHourName.Size = new System.Drawing.Size(34, 13);
            this.colorPickerTimeHourName.TabIndex = 23;
            this.colorPickerTimeHourName.Text = "Black";
            // 
            // colorPickerSecondTicksName
            // 
            this.colorPickerSecondTicksName.AutoSize = true;
            this.colorPickerSecondTicksName.Location = new System.Drawing.Point(176, 60);
            this.colorPickerSecondTicksName.Name = "colorPickerSecondTicksName";
            this.colorPickerSecondTicksName.Size = new System.Drawing.Size(34, 13);
            this.colorPickerSecondTicksName.TabIndex = 23;
            this.colorPickerSecondTicksName.Text = "Black";
            // 
            // colorPickerMinuteRimName
            // 
            this.colorPickerMinuteRimName.AutoSize = true;
            this.colorPickerMinuteRimName.Location = new System.Drawing.Point(176, 31);
            this.colorPickerMinuteRimName.Name = "colorPickerMinuteRimName";
            this.colorPickerMinuteRimName.Size = new System.Drawing.Size(34, 13);
            this.colorPickerMinuteRimName.TabIndex = 23;
            this.colorPickerMinuteRimName.Text = "Black";
            // 
            // colorPickerMinuteTicksName
            // 
            this.colorPickerMinuteTicksName.AutoSize = true;
            this.colorPickerMinuteTicksName.Location = new System.Drawing.Point(176, 6);
            this.colorPickerMinuteTicksName.Name = "colorPickerMinuteTicksName";
            this.colorPickerMinuteTicksName.Size = new System.Drawing.Size(34, 13);
            this.colorPickerMinuteTicksName.TabIndex = 23;
            this.colorPickerMinuteTicksName.Text = "Black";
            // 
            // colorPickerBackColor
            // 
            this.colorPickerBackColor.BackColor = System.Drawing.Color.Black;
            this.colorPickerBackColor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.colorPickerBackColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.colorPickerBackColor.ForeColor = System.Drawing.Color.White;
            this.colorPickerBackColor.Location = new System.Drawing.Point(107, 269);
            this.colorPickerBackColor.Name = "colorPickerBackColor";
            this.colorPickerBackColor.Size = new System.Drawing.Size(62, 19);
            this.colorPickerBackColor.TabIndex = 22;
            this.colorPickerBackColor.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.colorPickerBackColor.Click += new System.EventHandler(this.OnColorClick);
            // 
            // colorPickerDateMonthName
            // 
            this.colorPickerDateMonthName.BackColor = System.Drawing.Color.Black;
            this.colorPickerDateMonthName.Cursor = System.Windows.Forms.Cursors.Hand;
            this.colorPickerDateMonthName.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.colorPickerDateMonthName.ForeColor = System.Drawing.Color.White;
            this.colorPickerDateMonthName.Location = new System.Drawing.Point(107, 240);
            this.colorPickerDateMonthName.Name = "colorPickerDateMonthName";
            this.colorPickerDateMonthName.Size = new System.Drawing.Size(62, 19);
            this.colorPickerDateMonthName.TabIndex = 22;
            this.colorPickerDateMonthName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.colorPickerDateMonthName.Click += new System.EventHandler(this.OnColorClick);
            // 
            // colorPickerDateDayName
            // 
            this.colorPickerDateDayName.BackColor = System.Drawing.Color.Black;
            this.colorPickerDateDayName.Cursor = System.Windows.Forms.Cursors.Hand;
            this.colorPickerDateDayName.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.colorPickerDateDayName.ForeColor = System.Drawing.Color.White;
            this.colorPickerDateDayName.Location = new System.Drawing.Point(107, 215);
            this.colorPickerDateDayName.Name = "colorPickerDateDayName";
            this.colorPickerDateDayName.Size = new System.Drawing.Size(62, 19);
            this.colorPickerDateDayName.TabIndex = 22;
            this.colorPickerDateDayName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.colorPickerDateDayName.Click += new System.EventHandler(this.OnColorClick);
            // 
            // colorPickerDateDayNum
            // 
            this.colorPickerDateDayNum.BackColor = System.Drawing.Color.Black;
            this.colorPickerDateDayNum.Cursor = System.Windows.Forms.Cursors.Hand;
            this.colorPickerDateDayNum.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.colorPickerDateDayNum.ForeColor = System.Drawing.Color.White;
            this.colorPickerDateDayNum.Location = new System.Drawing.Point(107, 190);
            this.colorPickerDateDayNum.Name = "colorPickerDateDayNum";
            this.colorPickerDateDayNum.Size = new System.Drawing.Size(62, 19);
            this.colorPickerDateDayNum.TabIndex = 22;
            this.colorPickerDateDayNum.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.colorPickerDateDayNum.Click += new System.EventHandler(this.OnColorClick);
            // 
            // colorPickerSecondDigits
            // 
            this.colorPickerSecondDigits.BackColor = System.Drawing.Color.Black;
            this.colorPickerSecondDigits.Cursor = System.Windows.Forms.Cursors.Hand;
            this.colorPickerSecondDigits.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.colorPickerSecondDigits.ForeColor = System.Drawing.Color.White;
            this.colorPickerSecondDigits.Location = new System.Drawing.Point(107, 161);
            this.colorPickerSecondDigits.Name = "colorPickerSecondDigits";
            this.colorPickerSecondDigits.Size = new System.Drawing.Size(62, 19);
            this.colorPickerSecondDigits.TabIndex = 22;
            this.colorPickerSecondDigits.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.colorPickerSecondDigits.Click += new System.EventHandler(this.OnColorClick);
            // 
            // colorPickerMinuteDigits
            // 
            this.colorPickerMinuteDigits.BackColor = System.Drawing.Color.Black;
            this.colorPickerMinuteDigits.Cursor = System.Windows.Forms.Cursors.Hand;
            this.colorPickerMinuteDigits.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.colorPickerMinuteDigits.ForeColor = System.Drawing.Color.White;
            this.colorPickerMinuteDigits.Location = new System.Drawing.Point(107, 136);
            this.colorPickerMinuteDigits.Name = "colorPickerMinuteDigits";
            this.colorPickerMinuteDigits.Size = new System.Drawing.Size(62, 19);
            this.colorPickerMinuteDigits.TabIndex = 22;
            this.colorPickerMinuteDigits.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.colorPickerMinuteDigits.Click += new System.EventHandler(this.OnColorClick);
            // 
            // colorPickerTimeColon
            // 
            this.colorPickerTimeColon.BackColor = System.Drawing.Color.Black;
            this.colorPickerTimeColon.Cursor = System.Windows.Forms.Cursors.Hand;
            this.colorPickerTimeColon.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.colorPickerTimeColon.ForeColor = System.Drawing.Color.White;
            this.colorPickerTimeColon.Location = new System.Drawing.Point(107, 111);
            this.colorPickerTimeColon.Name = "colorPickerTimeColon";
            this.colorPickerTimeColon.Size = new System.Drawing.Size(62, 19);
            this.colorPickerTimeColon.TabIndex = 22;
            this.colorPickerTimeColon.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.colorPickerTimeColon.Click += new System.EventHandler(this.OnColorClick);
            // 
            // colorPickerTimeHour
            // 
            this.colorPickerTimeHour.BackColor = System.Drawing.Color.Black;
            this.colorPickerTimeHour.Cursor = System.Windows.Forms.Cursors.Hand;
            this.colorPickerTimeHour.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.colorPickerTimeHour.ForeColor = System.Drawing.Color.White;
            this.colorPickerTimeHour.Location = new System.Drawing.Point(107, 86);
            this.colorPickerTimeHour.Name = "colorPickerTimeHour";
            this.colorPickerTimeHour.Size = new System.Drawing.Size(62, 19);
            this.colorPickerTimeHour.TabIndex = 22;
            this.colorPickerTimeHour.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.colorPickerTimeHour.Click += new System.EventHandler(this.OnColorClick);
            // 
            // colorPickerSecondTicks
            // 
            this.colorPickerSecondTicks.BackColor = System.Drawing.Color.Black;
            this.colorPickerSecondTicks.Cursor = System.Windows.Forms.Cursors.Hand;
            this.colorPickerSecondTicks.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.colorPickerSecondTicks.ForeColor = System.Drawing.Color.White;
            this.colorPickerSecondTicks.Location = new System.Drawing.Point(107, 57);
            this.colorPickerSecondTicks.Name = "colorPickerSecondTicks";
            this.colorPickerSecondTicks.Size = new System.Drawing.Size(62, 19);
            this.colorPickerSecondTicks.TabIndex = 22;
            this.colorPickerSecondTicks.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.colorPickerSecondTicks.Click += new System.EventHandler(this.OnColorClick);
            // 
            // colorPickerMinuteRim
            // 
            this.colorPickerMinuteRim.BackColor = System.Drawing.Color.Black;
            this.colorPickerMinuteRim.Cursor = System.Windows.Forms.Cursors.Hand;
            this.colorPickerMinuteRim.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.colorPickerMinuteRim.ForeColor = System.Drawing.Color.White;
            this.colorPickerMinuteRim.Location = new System.Drawing.Point(107, 28);
            this.colorPickerMinuteRim.Name = "colorPickerMinuteRim";
            this.colorPickerMinuteRim.Size = new System.Drawing.Size(62, 19);
            this.colorPickerMinuteRim.TabIndex = 22;
            this.colorPickerMinuteRim.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.colorPickerMinuteRim.Click += new System.EventHandler(this.OnColorClick);
            // 
            // colorPickerMinuteTicks
            // 
            this.colorPickerMinuteTicks.BackColor = System.Drawing.Color.Black;
            this.colorPickerMinuteTicks.Cursor = System.Windows.Forms.Cursors.Hand;
            this.colorPickerMinuteTicks.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.colorPickerMinuteTicks.ForeColor = System.Drawing.Color.White;
            this.colorPickerMinuteTicks.Location = new System.Drawing.Point(107, 3);
            this.colorPickerMinuteTicks.Name = "colorPickerMinuteTicks";
            this.colorPickerMinuteTicks.Size = new System.Drawing.Size(62, 19);
            this.colorPickerMinuteTicks.TabIndex = 22;
            this.colorPickerMinuteTicks.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.colorPickerMinuteTicks.Click += new System.EventHandler(this.OnColorClick);
            // 
            // labelBackColor
            // 
            this.labelBackColor.AutoSize = true;
            this.labelBackColor.Location = new System.Drawing.Point(3, 272);
            this.labelBackColor.Name = "labelBackColor";
            this.labelBackColor.Size = new System.Drawing.Size(62, 13);
            this.labelBackColor.TabIndex = 20;
            this.labelBackColor.Text = "Back Color:";
            // 
            // labelSecondDigits
            // 
            this.labelSecondDigits.AutoSize = true;
            this.labelSecondDigits.Location = new System.Drawing.Point(3, 164);
            this.labelSecondDigits.Name = "labelSecondDigits";
            this.labelSecondDigits.Size = new System.Drawing.Size(76, 13);
            this.labelSecondDigits.TabIndex = 12;
            this.labelSecondDigits.Text = "Second Digits:";
            // 
            // labelDateMonthName
            // 
            this.labelDateMonthName.AutoSize = true;
            this.labelDateMonthName.Location = new System.Drawing.Point(3, 243);
            this.labelDateMonthName.Name = "labelDateMonthName";
            this.labelDateMonthName.Size = new System.Drawing.Size(71, 13);
            this.labelDateMonthName.TabIndex = 18;
            this.labelDateMonthName.Text = "Month Name:";
            // 
            // labelMinuteDigits
            // 
            this.labelMinuteDigits.AutoSize = true;
            this.labelMinuteDigits.Location = new System.Drawing.Point(3, 139);
            this.labelMinuteDigits.Name = "labelMinuteDigits";
            this.labelMinuteDigits.Size = new System.Drawing.Size(71, 13);
            this.labelMinuteDigits.TabIndex = 10;
            this.labelMinuteDigits.Text = "Minute Digits:";
            // 
            // labelDateDayName
            // 
            this.labelDateDayName.AutoSize = true;
            this.labelDateDayName.Location = new System.Drawing.Point(3, 218);
            this.labelDateDayName.Name = "labelDateDayName";
            this.labelDateDayName.Size = new System.Drawing.Size(58, 13);
            this.labelDateDayName.TabIndex = 16;
            this.labelDateDayName.Text = "Day Name:";
            // 
            // labelTimeColon
            // 
            this.labelTimeColon.AutoSize = true;
            this.labelTimeColon.Location = new System.Drawing.Point(3, 114);
            this.labelTimeColon.Name = "labelTimeColon";
            this.labelTimeColon.Size = new System.Drawing.Size(37, 13);
            this.labelTimeColon.TabIndex = 8;
            this.labelTimeColon.Text = "Colon:";
            // 
            // labelDateDayNum
            // 
            this.labelDateDayNum.AutoSize = true;
            this.labelDateDayNum.Location = new System.Drawing.Point(3, 193);
            this.labelDateDayNum.Name = "labelDateDayNum";
            this.labelDateDayNum.Size = new System.Drawing.Size(60, 13);
            this.labelDateDayNum.TabIndex = 14;
            this.labelDateDayNum.Text = "Day Digits:";
            // 
            // labelTimeHour
            // 
            this.labelTimeHour.AutoSize = true;
            this.labelTimeHour.Location = new System.Drawing.Point(3, 89);
            this.labelTimeHour.Name = "labelTimeHour";
            this.labelTimeHour.Size = new System.Drawing.Size(62, 13);
            this.labelTimeHour.TabIndex = 6;
            this.labelTimeHour.Text = "Hour Digits:";
            // 
            // labelSecondTicks
            // 
            this.labelSecondTicks.AutoSize = true;
            this.labelSecondTicks.Location = new System.Drawing.Point(3, 60);
            this.labelSecondTicks.Name = "labelSecondTicks";
            this.labelSecondTicks.Size = new System.Drawing.Size(76, 13);
            this.labelSecondTicks.TabIndex = 4;
            this.labelSecondTicks.Text = "Second Ticks:";
            // 
            // labelMinuteTicks
            // 
            this.labelMinuteTicks.AutoSize = true;
            this.labelMinuteTicks.Location = new System.Drawing.Point(3, 6);
            this.labelMinuteTicks.Name = "labelMinuteTicks";
            this.labelMinuteTicks.Size = new System.Drawing.Size(71, 13);
            this.labelMinuteTicks.TabIndex = 0;
            this.labelMinuteTicks.Text = "Minute Ticks:";
            // 
            // labelMinuteRim
            // 
            this.labelMinuteRim.AutoSize = true;
            this.labelMinuteRim.Location = new System.Drawing.Point(3, 31);
            this.labelMinuteRim.Name = "labelMinuteRim";
            this.labelMinuteRim.Size = new System.Drawing.Size(63, 13);
            this.labelMinuteRim.TabIndex = 2;
            this.labelMinuteRim.Text = "Minute Rim:";
            // 
            // checkBoxMultiColored
            // 
            this.checkBoxMultiColored.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.checkBoxMultiColored.AutoSize = true;
            this.checkBoxMultiColored.Location = new System.Drawing.Point(12, 318);
            this.checkBoxMultiColored.Name = "checkBoxMultiColored";
            this.checkBoxMultiColored.Size = new System.Drawing.Size(112, 17);
            this.checkBoxMultiColored.TabIndex = 2;
            this.checkBoxMultiColored.Text = "Multi-Color Display";
            this.checkBoxMultiColored.UseVisualStyleBackColor = true;
            this.checkBoxMultiColored.CheckedChanged += new System.EventHandler(this.checkBoxMultiColored_CheckedChanged);
            // 
            // panelSingleColor
            // 
            this.panelSingleColor.Controls.Add(this.colorPickerBackColor2Name);
            this.panelSingleColor.Controls.Add(this.colorPickerForeColorName);
            this.panelSingleColor.Controls.Add(this.colorPickerBackColor2);
            this.panelSingleColor.Controls.Add(this.colorPickerForeColor);
            this.panelSingleColor.Controls.Add(this.labelBackColor2);
            this.panelSingleColor.Controls.Add(this.labelForeColor);
            this.panelSingleColor.Location = new System.Drawing.Point(12, 12);
            this.panelSingleColor.Name = "panelSingleColor";
            this.panelSingleColor.Size = new System.Drawing.Size(299, 295);
            this.panelSingleColor.TabIndex = 0;
            this.panelSingleColor.Visible = false;
            // 
            // colorPickerBackColor2Name
            // 
            this.colorPickerBackColor2Name.AutoSize = true;
            this.colorPickerBackColor2Name.Location = new System.Drawing.Point(176, 31);
            this.colorPickerBackColor2Name.Name = "colorPickerBackColor2Name";
            this.colorPickerBackColor2Name.Size = new System.Drawing.Size(34, 13);
            this.colorPickerBackColor2Name.TabIndex = 25;
            this.colorPickerBackColor2Name.Text = "Black";
            // 
            // colorPickerForeColorName
            // 
            this.colorPickerForeColorName.AutoSize = true;
            this.colorPickerForeColorName.Location = new System.Drawing.Point(176, 6);
            this.colorPickerForeColorName.Name = "colorPickerForeColorName";
            this.colorPickerForeColorName.Size = new System.Drawing.Size(34, 13);
            this.colorPickerForeColorName.TabIndex = 25;
            this.colorPickerForeColorName.Text = "Black";
            // 
            // colorPickerBackColor2
            // 
            this.colorPickerBackColor2.BackColor = System.Drawing.Color.Black;
            this.colorPickerBackColor2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.colorPickerBackColor2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.colorPickerBackColor2.ForeColor = System.Drawing.Color.White;
            this.colorPickerBackColor2.Location = new System.Drawing.Point(107, 28);
            this.colorPickerBackColor2.Name = "colorPickerBackColor2";
            this.colorPickerBackColor2.Size = new System.Drawing.Size(62, 19);
            this.colorPickerBackColor2.TabIndex = 24;
            this.colorPickerBackColor2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.colorPickerBackColor2.Click += new System.EventHandler(this.OnColorClick);
            // 
            // colorPickerForeColor
            // 
            this.colorPickerForeColor.BackColor = System.Drawing.Color.Black;
            this.colorPickerForeColor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.colorPickerForeColor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.colorPickerForeColor.ForeColor = System.Drawing.Color.White;
            this.colorPickerForeColor.Location = new System.Drawing.Point(107, 3);
            this.colorPickerForeColor.Name = "colorPickerForeColor";
            this.colorPickerForeColor.Size = new System.Drawing.Size(62, 19);
            this.colorPickerForeColor.TabIndex = 24;
            this.colorPickerForeColor.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.colorPickerForeColor.Click += new System.EventHandler(this.OnColorClick);
            // 
            // labelBackColor2
            // 
            this.labelBackColor2.AutoSize = true;
            this.labelBackColor2.Location = new System.Drawing.Point(3, 34);
            this.labelBackColor2.Name = "labelBackColor2";
            this.labelBackColor2.Size = new System.Drawing.Size(62, 13);
            this.labelBackColor2.TabIndex = 22;
            this.labelBackColor2.Text = "Back Color:";
            // 
            // labelForeColor
            // 
            this.labelForeColor.AutoSize = true;
            this.labelForeColor.Location = new System.Drawing.Point(3, 6);
            this.labelForeColor.Name = "labelForeColor";
            this.labelForeColor.Size = new System.Drawing.Size(58, 13);
            this.labelForeColor.TabIndex = 0;
            this.labelForeColor.Text = "Fore Color:";
            // 
            // colorDialog
            // 
            this.colorDialog.AnyColor = true;
            this.colorDialog.FullOpen = true;
            this.colorDialog.SolidColorOnly = true;
            // 
            // CustomizeColors
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonOK;
            this.ClientSize = new System.Drawing.Size(323, 349);
            this.Controls.Add(this.checkBoxMultiColored);
            this.Controls.Add(this.panelMultiColored);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.panelSingleColor);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CustomizeColors";
            this.Padding = new System.Windows.Forms.Padding(4);
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Customize Display Colors";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CustomizeColors_FormClosing);
            this.panelMultiColored.ResumeLayout(false);
            this.panelMultiColored.PerformLayout();
            this.panelSingleColor.ResumeLayout(false);
            this.panelSingleColor.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Panel panelMultiColored;
        private System.Windows.Forms.CheckBox checkBoxMultiColored;
        private System.Windows.Forms.Label labelMinuteRim;
        private System.Windows.Forms.Label labelMinuteTicks;
        private System.Windows.Forms.Label labelSecondTicks;
        private System.Windows.Forms.Label labelTimeHour;
        private System.Windows.Forms.Label labelSecondDigits;
        private System.Windows.Forms.Label labelMinuteDigits;
        private System.Windows.Forms.Label labelTimeColon;
        private System.Windows.Forms.Panel panelSingleColor;
        private System.Windows.Forms.Label labelForeColor;
        private System.Windows.Forms.Label labelDateMonthName;
        private System.Windows.Forms.Label labelDateDayName;
        private System.Windows.Forms.Label labelDateDayNum;
        private System.Windows.Forms.Label labelBackColor;
        private System.Windows.Forms.Label labelBackColor2;
        private System.Windows.Forms.Label colorPickerMinuteTicksName;
        private System.Windows.Forms.Label colorPickerMinuteTicks;
        private System.Windows.Forms.ColorDialog colorDialog;
        private System.Windows.Forms.Label colorPickerBackColorName;
        private System.Windows.Forms.Label colorPickerDateMonthNameName;
        private System.Windows.Forms.Label colorPickerDateDayNameName;
        private System.Windows.Forms.Label colorPickerDateDayNumName;
        private System.Windows.Forms.Label colorPickerSecondDigitsName;
        private System.Windows.Forms.Label colorPickerMinuteDigitsName;
        private System.Windows.Forms.Label colorPickerTimeColonName;
        private System.Windows.Forms.Label colorPickerTimeHourName;
        private System.Windows.Forms.Label colorPickerSecondTicksName;
        private System.Windows.Forms.Label colorPickerMinuteRimName;
        private System.Windows.Forms.Label colorPickerBackColor;
        private System.Windows.Forms.Label colorPickerDateMonthName;
        private System.Windows.Forms.Label colorPickerDateDayName;
        private System.Windows.Forms.Label colorPickerDateDayNum;
        private System.Windows.Forms.Label colorPickerSecondDigits;
        private System.Windows.Forms.Label colorPickerMinuteDigits;
        private System.Windows.Forms.Label colorPickerTimeColon;
        private System.Windows.Forms.Label colorPickerTimeHour;
        private System.Windows.Forms.Label colorPickerSecondTicks;
        private System.Windows.Forms.Label colorPickerMinuteRim;
        private System.Windows.Forms.Label colorPickerBackColor2Name;
        private System.Windows.Forms.Label colorPickerForeColorName;
        private System.Windows.Forms.Label colorPickerBackColor2;
        private System.Windows.Forms.Label colorPickerForeColor;
    }
}
