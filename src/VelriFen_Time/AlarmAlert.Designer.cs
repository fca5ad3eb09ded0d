namespace VelriFen_Time
{
    partial class AlarmAlert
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
            this.labelMessage = new System.Windows.Forms.Label();
            this.buttonSnooze = new System.Windows.Forms.Button();
            this.buttonAlarmOff = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelMessage
            // 
            this.labelMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelMessage.Location = new System.Drawing.Point(12, 12);
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.Size = new System.Drawing.Size(237, 40);
            this.labelMessage.TabIndex = 0;
            this.labelMessage.Text = "Alarm";
            this.labelMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // buttonSnooze
            // 
            this.buttonSnooze.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSnooze.DialogResult = System.Windows.Forms.DialogResult.Retry;
            this.buttonSnooze.Location = new System.Drawing.Point(12, 64);
            this.buttonSnooze.Name = "buttonSnooze";
            this.buttonSnooze.Size = new System.Drawing.Size(75, 23);
            this.buttonSnooze.TabIndex = 1;
            this.buttonSnooze.Text = "Snooze";
            this.buttonSnooze.UseVisualStyleBackColor = true;
            // 
            // buttonAlarmOff
            // 
            this.buttonAlarmOff.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonAlarmOff.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonAlarmOff.Location = new System.Drawing.Point(93, 64);
            this.buttonAlarmOff.Name = "buttonAlarmOff";
            this.buttonAlarmOff.Size = new System.Drawing.Size(75, 23);
            this.buttonAlarmOff.TabIndex = 2;
            this.buttonAlarmOff.Text = "Alarm Off";
            this.buttonAlarmOff.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(174, 64);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 3;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // AlarmAlert
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonAlarmOff;
            this.ClientSize = new System.Drawing.Size(261, 99);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonAlarmOff);
            this.Controls.Add(this.buttonSnooze);
            this.Controls.Add(this.labelMessage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AlarmAlert";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Alarm";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.AlarmAlert_FormClosed);
            this.Shown += new System.EventHandler(this.AlarmAlert_Shown);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label labelMessage;
        private System.Windows.Forms.Button buttonSnooze;
        private System.Windows.Forms.Button buttonAlarmOff;
        private System.Windows.Forms.Button buttonOK;
    }
}
