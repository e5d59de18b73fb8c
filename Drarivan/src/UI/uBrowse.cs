/*
 * Provides three browse controls. uBrowse is a "..." button that only raises ButtonClick.
 * uBrowseImage shows one picture from a byte array or an Image and lets the user load a file.
 * uImageShow extends it to page through the Image column of a DataTable and adds each newly picked
 * file as a new row. ToImage is the shared conversion, and it falls back to a copy of
 * Resources.Image.Blank when the bytes cannot be read.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Drarivan.C
{
    /// <summary>
    /// ปุ่มเลือกข้อมูล ("...") ข้างช่องข้อความ; กดแล้วแจ้ง ButtonClick ให้หน้าจอเปิดหน้ารายการเอง
    /// </summary>
    public class uBrowse : UserControl
    {
        /// <summary>
        /// Handlers receive this uBrowse as sender, not the inner button.
        /// </summary>
        public delegate void buttonClick(object sender, EventArgs e);
        public event buttonClick ButtonClick;

        public uBrowse()
        {
            Size = new Size(30, 24);
            Button btn = new Button { Text = "...", Dock = DockStyle.Fill, UseVisualStyleBackColor = true };
            // Mono raises a mouse click with EventArgs.Empty, which callers take for a call from code
            btn.Click += (s, e) => { if (ButtonClick != null) ButtonClick(this, new EventArgs()); };
            Controls.Add(btn);
        }
    }

    /// <summary>
    /// รูปภาพพร้อมปุ่มเลือกรูปจากไฟล์
    /// </summary>
    public class uBrowseImage : UserControl
    {
        protected PictureBox img;
        protected Button btnBrowse;
        /// <summary>
        /// Keeps the value as it was set, byte[] or Image, so the getter returns it unchanged
        /// rather than the converted picture.
        /// </summary>
        object _image;

        public uBrowseImage()
        {
            Size = new Size(385, 325);
            img = new PictureBox { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom, BorderStyle = BorderStyle.FixedSingle };
            btnBrowse = new Button { Text = Global.Language.GetString("เลือกรูป"), Dock = DockStyle.Bottom, Height = 38, UseVisualStyleBackColor = true };
            btnBrowse.Click += (s, e) => Browse();
            Controls.Add(img);
            Controls.Add(btnBrowse);
        }

        /// <summary>
        /// รูปที่แสดง: ข้อมูลรูป (byte[]) จากฐานข้อมูล หรือ Image; ข้อมูลที่เปิดไม่ได้แสดงรูปว่าง
        /// </summary>
        public object Image
        {
            get { return _image; }
            set
            {
                _image = value;
                img.Image = ToImage(value);
            }
        }

        internal static System.Drawing.Image ToImage(object value)
        {
            if (value is System.Drawing.Image) return (System.Drawing.Image)value;
            // Null or any other type gives null, which clears the picture box.
            if (!(value is byte[])) return null;
            // FromStream raises ArgumentException for bytes that are not a readable image; the
            // catch returns a new copy of Blank so no caller holds the shared bitmap.
            try { return System.Drawing.Image.FromStream(new MemoryStream((byte[])value)); }
            catch (ArgumentException) { return new Bitmap(Resources.Image.Blank); }
        }

        /// <summary>
        /// เลือกไฟล์รูปแล้วแสดง; คืนข้อมูลของไฟล์ หรือ null เมื่อไม่ได้เลือก
        /// </summary>
        protected virtual byte[] Browse()
        {
            using (OpenFileDialog dlg = new OpenFileDialog { Filter = "Image|*.jpg;*.jpeg;*.png;*.bmp;*.gif|All|*.*" })
            {
                // Cancelling the dialog returns null and leaves the current picture unchanged.
                if (dlg.ShowDialog() != DialogResult.OK) return null;
                byte[] data = File.ReadAllBytes(dlg.FileName);
                // Going through the Image property stores the bytes and refreshes the picture in
                // one step.
                Image = data;
                return data;
            }
        }
    }

    /// <summary>
    /// แสดงรูปหลายรูปของข้อมูลหนึ่งรายการ (dtImage คอลัมน์ Image) เลื่อนดูก่อนหน้า/ถัดไป;
    /// รูปที่เลือกใหม่เพิ่มเป็นแถวใหม่ของ dtImage ซึ่งหน้าจอบันทึกพร้อมข้อมูล
    /// </summary>
    public class uImageShow : uBrowseImage
    {
        /// <summary>
        /// These three boxes sit inside img, over the picture, and are shown only when there are
        /// two or more rows.
        /// </summary>
        protected PictureBox picPrevious;
        protected PictureBox picNext;
        protected PictureBox picSlide;
        DataTable _dt;
        int _index;

        public uImageShow()
        {
            picPrevious = NewPicture("<", DockStyle.Left);
            picNext = NewPicture(">", DockStyle.Right);
            picSlide = NewPicture("", DockStyle.Bottom);
            // The counter shows a 1-based position, for example "3 / 5" when _index is 2 in a
            // table of five rows; it is blank when there is no table or no row.
            picSlide.Paint += (s, e) => TextRenderer.DrawText(e.Graphics, _dt == null || _dt.Rows.Count == 0 ? "" : (_index + 1) + " / " + _dt.Rows.Count, Font, picSlide.ClientRectangle, Color.Black);
            picPrevious.Click += (s, e) => ShowImage(-1);
            picNext.Click += (s, e) => ShowImage(1);
        }

        /// <summary>
        /// One static font is shared by every instance for the arrow glyphs.
        /// </summary>
        static readonly Font _arrowFont = new Font("Tahoma", 14F, FontStyle.Bold);

        PictureBox NewPicture(string text, DockStyle dock)
        {
            PictureBox p = new PictureBox { Dock = dock, Width = 28, Height = 20, Cursor = Cursors.Hand, BackColor = Color.Transparent };
            // An empty text adds no paint handler, so picSlide draws only the counter that the
            // constructor attaches.
            if (text != "") p.Paint += (s, e) => TextRenderer.DrawText(e.Graphics, text, _arrowFont, p.ClientRectangle, Color.DimGray);
            img.Controls.Add(p);
            return p;
        }

        /// <summary>
        /// ตารางรูป (จากชุดข้อมูล Images); แสดงรูปแรก
        /// </summary>
        public DataTable dtImage
        {
            get { return _dt; }
            set
            {
                _dt = value;
                // Resets to the first row before showing, so a new table never keeps an index from
                // the old one.
                _index = 0;
                ShowImage(0);
            }
        }

        void ShowImage(int step)
        {
            if (_dt != null && _dt.Rows.Count > 0)
            {
                // The added Count keeps the result non-negative. With 3 rows, index 0 and step -1
                // gives (0-1+3)%3 = 2, and index 2 with step 1 gives 0. A step of 0 keeps the
                // index.
                _index = (_index + step + _dt.Rows.Count) % _dt.Rows.Count;
                DataRow dr = _dt.Rows[_index];
                // Reading a field of a deleted row throws, so such a row is passed over and the
                // previous picture stays on screen.
                if (dr.RowState != DataRowState.Deleted) img.Image = ToImage(dr["Image"]);
            }
            picSlide.Invalidate();
            DisableControl();
        }

        protected override byte[] Browse()
        {
            byte[] data = base.Browse();
            // Without a table, the control behaves like plain uBrowseImage.
            if (data == null || _dt == null) return data;
            DataRow dr = _dt.NewRow();
            dr["Image"] = data;
            _dt.Rows.Add(dr);
            // Jumps to the new last row so the picture just added is the one shown.
            _index = _dt.Rows.Count - 1;
            ShowImage(0);
            return data;
        }

        /// <summary>
        /// ปุ่มเลื่อนรูปแสดงเฉพาะเมื่อมีมากกว่าหนึ่งรูป
        /// </summary>
        protected void DisableControl()
        {
            // With zero or one row, all three navigation boxes are hidden.
            picPrevious.Visible = picNext.Visible = picSlide.Visible = _dt != null && _dt.Rows.Count > 1;
        }
    }
}
