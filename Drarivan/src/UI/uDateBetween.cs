/*
 * Lays out a date range as a check box, a start picker, the word for "to" and an end picker.
 * UsedCheckDate decides whether the check box is shown; when it is hidden, the pickers always stay
 * enabled. uDateTimeBetween rebuilds the same row with two time pickers added and keeps them
 * enabled in step with the date pickers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Drarivan.C
{
    /// <summary>
    /// ช่วงวันที่ (ตั้งแต่ ... ถึง ...); UsedCheckDate แสดงช่องติ๊กว่าใช้เงื่อนไขวันที่หรือไม่ (Checked).
    /// วันสิ้นสุดเป็นวันที่ล้วน ผู้เรียกเลื่อนไปสิ้นวันเอง
    /// </summary>
    public class uDateBetween : UserControl
    {
        /// <summary>
        /// Controls are built in field initializers, so a subclass can reuse and reorder them after
        /// the base constructor runs.
        /// </summary>
        protected readonly CheckBox chk = new CheckBox { Checked = true, Width = 20, Dock = DockStyle.Left };
        protected readonly DateTimePicker dtpStart = new DateTimePicker { Format = DateTimePickerFormat.Short, Width = 120, Dock = DockStyle.Left };
        protected readonly Label lblTo = new Label { Text = Global.Language.GetString("ถึง"), Width = 35, TextAlign = ContentAlignment.MiddleCenter, Dock = DockStyle.Left };
        protected readonly DateTimePicker dtpEnd = new DateTimePicker { Format = DateTimePickerFormat.Short, Width = 120, Dock = DockStyle.Left };
        bool _usedCheckDate = true;

        public uDateBetween()
        {
            Size = new Size(300, 26);
            // Left-docked controls line up starting from the last one added, so this reversed list
            // shows the check box first and the end date last.
            Controls.AddRange(new Control[] { dtpEnd, lblTo, dtpStart, chk });
            chk.CheckedChanged += (s, e) => RefreshUI();
        }

        public DateTime DateStart { get { return dtpStart.Value; } set { dtpStart.Value = value; } }
        public DateTime DateEnd { get { return dtpEnd.Value; } set { dtpEnd.Value = value; } }
        /// <summary>
        /// The setter calls RefreshUI itself because CheckedChanged does not fire when the value is
        /// unchanged.
        /// </summary>
        public bool Checked { get { return chk.Checked; } set { chk.Checked = value; RefreshUI(); } }
        public bool UsedCheckDate { get { return _usedCheckDate; } set { _usedCheckDate = value; RefreshUI(); } }

        /// <summary>
        /// เลือกวันที่ได้เมื่อติ๊กใช้เงื่อนไข หรือเมื่อไม่มีช่องติ๊ก
        /// </summary>
        protected virtual void RefreshUI()
        {
            chk.Visible = _usedCheckDate;
            // Example: with UsedCheckDate true and the box unticked, both pickers are disabled;
            // with UsedCheckDate false, they are enabled whatever the tick.
            dtpStart.Enabled = dtpEnd.Enabled = chk.Checked || !_usedCheckDate;
        }
    }

    /// <summary>
    /// ช่วงวันที่พร้อมเวลาเริ่มและเวลาสิ้นสุด
    /// </summary>
    public class uDateTimeBetween : uDateBetween
    {
        readonly DateTimePicker dtpTimeStart = new DateTimePicker { Format = DateTimePickerFormat.Time, ShowUpDown = true, Width = 95 };
        readonly DateTimePicker dtpTimeEnd = new DateTimePicker { Format = DateTimePickerFormat.Time, ShowUpDown = true, Width = 95 };

        public uDateTimeBetween()
        {
            Size = new Size(500, 26);
            dtpStart.Width = dtpEnd.Width = 110;
            dtpTimeStart.Dock = dtpTimeEnd.Dock = DockStyle.Left;
            // Clearing and re-adding is the only way the time pickers get a place in the docking
            // order, giving check box, start date, start time, "to", end date, end time.
            Controls.Clear();
            Controls.AddRange(new Control[] { dtpTimeEnd, dtpEnd, lblTo, dtpTimeStart, dtpStart, chk });
        }

        public DateTime TimeStart { get { return dtpTimeStart.Value; } set { dtpTimeStart.Value = value; } }
        public DateTime TimeEnd { get { return dtpTimeEnd.Value; } set { dtpTimeEnd.Value = value; } }

        protected override void RefreshUI()
        {
            base.RefreshUI();
            // The time pickers copy the start date picker's state, which base.RefreshUI has just
            // set.
            dtpTimeStart.Enabled = dtpTimeEnd.Enabled = dtpStart.Enabled;
        }
    }
}
