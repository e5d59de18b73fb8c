/*
 * Shows a stock-movement report for products, filtered by date range, product code, product name,
 * category and floor. A search packs the filters into a dictionary and runs it on the
 * BackgroundWorker. bw_DoWork calls the report business object, and Bw_RunWorkerCompleted binds
 * the first table of the returned DataSet to the grid. Printing reads dtPrint, which takes the
 * second table of that same DataSet and fills in a running stock balance per product. A search
 * must have completed before printing, because dtPrint casts grid.DataSource back to a DataSet.
 */
#region using

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Threading;

#endregion


using System.Collections.Generic;

namespace CarService.C
{
    public partial class uReportStockMovement : Drarivan.C.uReport
    {
        #region Private

        /// <summary>
        /// Created at the start of each bw_DoWork run and set back to null when it ends, so it only
        /// lives on the worker thread.
        /// </summary>
        private CarService.C.Biz.Report _biz;

        /// <summary>
        /// Holds the last KeyEventArgs passed to Txt_KeyDown.
        /// </summary>
        private KeyEventArgs _e;
        /// <summary>
        /// Stays null until the first search completes, then keeps lblRecords' original text as the
        /// count format.
        /// </summary>
        private string _recordsFormat;

        #endregion

        #region Constructor and Caption

        public uReportStockMovement()
        {
            InitializeComponent();

            SetCaption();
        }

        private void SetCaption()
        {
            // For Thai, the Thai Tag set by the designer stays as the caption; any other language
            // replaces it with English text.
            if (Drarivan.C.Global.Config.Language != Drarivan.C.Global.Config.eLanguage.Thai) //ถ้าไม่ใช่ภาษาไทย เปลี่ยนชื่อหนา้จอเป็น Stock Movement
                this.Tag = "Stock Movement";
        }

        #endregion

        #region Helper

        /// <summary>
        /// With company AutoSearch on, a search starts here and disables the controls until the
        /// worker finishes; otherwise the controls are enabled at once. DisableControl runs after
        /// either branch.
        /// </summary>
        private void load()
        {            
            if (App.oSystem.Company.AutoSearch)
                btnSearch_Click(null, null); //เรียกเมธอด btnSearch เพื่อค้นหาข้อมูล
            else
                EnableControl(true);

            DisableControl();
        }

        private void DisableControl()
        {            
            //ยกเลิกฟังชั่น Sort Column ทั้งหมด
            foreach (DataGridViewColumn c in grid.Columns)
            {
                // Every grid column is made non-sortable before the base class applies its own
                // control states.
                c.SortMode = DataGridViewColumnSortMode.NotSortable;
            }

            base.DisableControl(); //เรียกเมธอด DisableControl เพื่อกำหนดการแสดงผลเเละการใช้งานของ Control ต่างๆ
        }

        public void Keydown(KeyEventArgs e)//ควาบคุมเมื่อกค Keydown
        {
            this.OnKeyDown(e);       
        }

        private void EnableControl(bool IsEnabled)
        {
            // Convert.ToBoolean of the row count is true for any non-zero count, so Print is
            // enabled only when the grid has rows.
            btnPrint.Enabled = Convert.ToBoolean(grid.RowCount);
            base.EnableControl(IsEnabled); //เรียกเมธอด EnableControl เพื่อกำหนดการแสดงผลเเละการใช้งานของ Control ต่างๆ
        }
     

        #region Event

        #region ReportServer_RunWorkerCompleted

        /// <summary>
        /// Runs on the UI thread after bw_DoWork. On error, the message goes to the console, the
        /// controls are re-enabled and the grid keeps its previous data.
        /// </summary>
        private void Bw_RunWorkerCompleted(Object sender, RunWorkerCompletedEventArgs e)
        {
            // Only the designer columns are shown, matched to result columns through their
            // DataPropertyName.
            grid.AutoGenerateColumns = false;

            if (e.Error != null)
            {
                Console.WriteLine(e.Error.Message);
                EnableControl(true);
                return;
            }

            DataSet ds = (DataSet)e.Result;
            grid.DataSource = ds;
            // The grid shows Tables[0], while Tables[1] stays in the DataSet for dtPrint.
            grid.DataMember = ds.Tables[0].TableName;

            EnableControl(true);
            // The first lblRecords text is kept as the format string with {0}, so every search
            // shows its own count.
            if (_recordsFormat == null) _recordsFormat = lblRecords.Text;
            // For example, if the label text were "{0} records", 25 rows would show "25 records".
            lblRecords.Text = string.Format(_recordsFormat, grid.Rows.Count);
        }

        #endregion

        #region Txt_KeyDown

        private void Txt_KeyDown(object sender, KeyEventArgs e)
        {
            _e = e; //กำหนด กด ปุ่ม keyboard
        }
        #endregion

        #region Txt_KeyPress
        private void Txt_KeyPress(object sender, KeyPressEventArgs e)
        {
           
        }

        #endregion

        #endregion

        #endregion

        #region Event Control

        //เมื่อกด ปุ่ม Search
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // A click while the worker is still running is ignored, so only one query runs at a
            // time.
            if (bw.IsBusy) //ถ้ากำลังทำงานอยู่ 
                return;
            //ประกาศตัวแปร DictionaryStirng,Object
            Dictionary<string, object> prm = new Dictionary<string, object>();

            //เก็บ ค่าข้อมูล ประเภทวันที่กับ ตัวแปร ชนิด Object เอาไว้คียำสำหรับเรียกใช้
            prm.Add("DateStart", uDate.DateStart.Date);//วันที่เริ่ม
            // Midnight of the end date plus one day minus one second gives 23:59:59 of that day,
            // so records from anywhere in the end day are included.
            prm.Add("DateEnd", uDate.DateEnd.Date.AddDays(1).AddSeconds(-1));//วันที่สิ้นสุด
            // These keys are control names, and bw_DoWork reads them back through the same Name
            // properties. The literal keys "cboCategory" and "cboFloors" must stay equal to those
            // combos' Name values.
            prm.Add(txtProductName.Name, txtProductName.Text);//ชื่อสินค้า
            prm.Add(txtProductCode.Name, txtProductCode.Text); //รหัสสินค้า          
            prm.Add("cboCategory", cboCategory.SelectedValue);//ชนิดสินค้า
            prm.Add("cboFloors", cboFloors.SelectedValue);//ชั้น

            // Controls stay disabled until Bw_RunWorkerCompleted re-enables them.
            EnableControl(false);

            bw.RunWorkerAsync(prm);
            prm = null;
        }
        //คำสั่งที่ ถูกรันใน จะแยก Thread ออกไป
        private void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            //แกะ ค่าพารามิเตอร์ จาก prm ด้วย DictionaryString ที1 ค่า ชนิด Object เอาไว้คียำสำหรับเรียกใช้
            Dictionary<string, object> prm = (Dictionary<string, object>)e.Argument;

            _biz = new CarService.C.Biz.Report();
            // Arguments go in this order: code, start, end, name, category, floor.
            e.Result = _biz.StockMovement(prm[txtProductCode.Name], prm["DateStart"], prm["DateEnd"], prm[txtProductName.Name], prm[cboCategory.Name], prm[cboFloors.Name]);

            _biz = null;
        }

        private void uReportStockMovement_Load(object sender, EventArgs e)
        {
            // The default range runs from one year ago to now, with the date filter always on.
            uDate.UsedCheckDate = false;
            uDate.Checked = true;
            uDate.DateStart = System.DateTime.Now.AddYears(-1);
            uDate.DateEnd = System.DateTime.Now;

            try
            {
                // Blocks the UI thread for two seconds before the combos are filled.
                Thread.Sleep(2000);
                // Both combos get an "All" entry, and their SelectedValue is what the search
                // sends.
                App.Combo.Load(cboCategory, new CarService.C.DataObject.Categories(), Drarivan.C.Utility.UI.eComboList.All);
                App.Combo.Load(cboFloors, new CarService.C.DataObject.Floors(), Drarivan.C.Utility.UI.eComboList.All);

                load();//ดำเนินการ เมธอด load เมื่อทำการ load form
            }
            catch(Exception x)
            {
                // An exception from combo loading or the initial search only reaches the console.
                Console.WriteLine(x.Message);
            }

        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            // dtPrint recomputes StockRemain each time it is read.
            CarService.C.PrintObject.Report p = new CarService.C.PrintObject.Report(this, dtPrint);
            langauge l = App.Language;
            db db = l.DB;

            string Text = "";
            
            // Text works as the separator: empty before the first part and " | " after it, so the
            // parts join as "name | date range".
            if (txtProductName.Text != "")
            {
                p.Description.Append(Text).Append(db.GetString("ชื่อสินค้า : ")).Append(txtProductName.Text);
                Text = " | ";
            }

            // The date range goes into the description only while the date filter is checked.
            if (uDate.Checked) //ถูกเลือกว่า แสดง จาก ปุ่ม Radio Button วันที่ เริ่ม ถึง วันที่ สิ้นสุด
                p.Description.Append(Text).Append(l.GetString("ช่วงวันที่ ")).Append(uDate.DateStart.Date.ToLongDateString()).Append(l.GetString(" ถึง ")).Append(uDate.DateEnd.Date.ToLongDateString());

            p.Print(chkPreview.Checked); //เรียกเมธอด print ใน class Report เเละ ส่งค่า boolean ไป
            p = null;
        }

        #endregion

        /// <summary>
        /// Reads Tables[1] of the bound DataSet and writes into it directly, so the grid's own
        /// DataSet changes too.
        /// </summary>
        DataTable dtPrint
        {
            get {

                DataTable dt = ((DataSet)grid.DataSource).Tables[1];

                string oldProductName = "";
                double BuyQty = 0;
                double SaleQty = 0;
                float stockrm = 0;

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow row = dt.Rows[i];
                    // The group key joins code, name and unit and is compared only with the
                    // previous row, so each product's rows must be consecutive.
                    string newProductName = (string)row["ProductCode"] + (string)row["ProductName"] + (string)row["UnitName"];
                    float move = (Convert.ToSingle(row["BuyQty"]) - Convert.ToSingle(row["SaleQty"]));

                    if (oldProductName != newProductName) // ชื่อสินค้าไม่เหมือนกัน
                    {
                        oldProductName = newProductName;
                        // Worked example: a product's first row has Buy 10 and Sale 0, giving 10.
                        // A next row with one of the four listed comments, Buy 0 and Sale 3, gives
                        // 7. A row with any other comment keeps 7.
                        stockrm = move; // move stock
                    }
                    else
                    {
                        if ((string)row["Comment"] == App.Language.Report.GetString("ซื้อสินค้า")
                            || (string)row["Comment"] == App.Language.Report.GetString("ขายสินค้า")
                            || (string)row["Comment"] == App.Language.Report.GetString("ปรับปรุงสต๊อก")
                            || (string)row["Comment"] == App.Language.Report.GetString("ยอดยกไป"))
                            stockrm = stockrm + move;
                    }


                    BuyQty = BuyQty + Convert.ToDouble(row["BuyQty"]);
                    SaleQty = SaleQty + Convert.ToDouble(row["SaleQty"]);

                    Console.WriteLine(dt.Columns["SaleQty"].DataType.ToString());
                    Console.WriteLine(dt.Columns["StockRemain"].DataType.ToString());
                    // Every row gets the current balance, including rows whose comment left it
                    // unchanged.
                    row["StockRemain"] = stockrm;
                    Console.WriteLine(dt.Columns["StockRemain"].DataType.ToString());
                }

                // Renames the table in place to "Print" before handing it to the print object.
                dt.TableName = "Print";
                return dt;
            }
        }

        /// <summary>
        /// Cancel clears both product boxes; OK with no selected row leaves them as they were.
        /// </summary>
        private void BrowseProduct_ButtonClick(object sender, EventArgs e)
        {
            Drarivan.C.frmLookup f = new Drarivan.C.frmLookup(new uListProduct(Drarivan.C.Global.Config.eFormType.Look)); //สร้าง object frmlookup ขึ้นและส่งออบเจกต์ uControl ไป
            if (f.ShowDialog() == DialogResult.Cancel)
            {
                txtProductCode.Text = "";
                txtProductName.Text = "";
            }
            else
            {
                if (f.drSelected == null)
                    return;
                txtProductCode.Text = f.drSelected["ProductCode"].ToString();
                txtProductName.Text = f.drSelected["ProductName"].ToString();
                f = null;
            }
        }

        /// <summary>
        /// Builds a copy of the schema in which float columns become double and other types stay
        /// the same. The rows are then loaded from a reader over the source table, so the values
        /// are converted as they load.
        /// </summary>
        public System.Data.DataTable SyncDataTypeInTable(System.Data.DataTable dt)
        {
            System.Data.DataTable dtReturn = new DataTable();
            foreach (System.Data.DataColumn c in dt.Columns)
            {
                if (c.DataType == typeof(float))
                    dtReturn.Columns.Add(c.ColumnName, typeof(double));
                else
                    dtReturn.Columns.Add(c.ColumnName, c.DataType);
            }

            dtReturn.Load(dt.CreateDataReader(), LoadOption.OverwriteChanges);// Sync Datatype
            return dtReturn;

        }



    }
}
