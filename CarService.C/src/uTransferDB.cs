/*
 * Lets the user pick an Access .mdb file as a source database, checks that its Versions update
 * date matches the current database, lists transferable titles in a grid, and copies the checked
 * titles' related tables into the current database. Picking a file sets txtPath, and its
 * TextChanged handler fills the grid from the Manager held in _t. Ticking a row commits the
 * checkbox at once, marks related rows, and refreshes the counts and the save button. Saving
 * starts bw, which moves to the UI thread to start bwProgress and then pulses a dotted progress
 * label while UseWaitCursor stays true. bwProgress does the transfer and clears UseWaitCursor, and
 * _isTransferFailed tells bw's completion handler which message to show.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Drarivan.C;
using CarService.C.DB.Transfer;

namespace CarService.C
{
    public partial class uTransferDB : uEdit
    {
        /// <summary>
        /// Holds the source database connection and the transfer operations. The UI handlers and
        /// the bwProgress worker thread share this one instance.
        /// </summary>
        Manager _t;
        /// <summary>
        /// ใช้เพื่อกำหนดสถานะเป็น จริง เพื่อป้องกันการการวนลูป หรือ คำนวนข้อมูลซ้ำ
        /// </summary>
        bool _isAfterVauleChanged;
        /// <summary>
        /// Set when bwProgress reports a failed transfer, so bw does not show the success message.
        /// </summary>
        bool _isTransferFailed;

        /// <summary>
        /// แปลข้อความภาษาไทยเป็นภาษาอังกฤษ เมื่อภาษาที่ตั้งไว้ไม่ใช่ภาษาไทย
        /// </summary>
        static string GetString(string ThaiString)
        {
            // With Thai configured, the Thai text is returned as is. Each case below must match
            // its caller's literal exactly, or the default returns the Thai text untranslated.
            if (Drarivan.C.Global.Config.Language == Drarivan.C.Global.Config.eLanguage.Thai) return ThaiString;

            switch (ThaiString)
            {
                case "ฐานข้อมูล{0} ยัง update ไม่เท่ากับ ฐานข้อมูล{1} \nกรุณา update ฐานข้อมูล{2} ให้เรียบร้อยก่อนโอนฐานข้อมูล":
                    return "{0} database update version not match {1} database \nPless update {2} database complete before transferring the database.";
                case "ปัจจุบัน":
                    return "current";
                case "ที่ต้องการโอน":
                    return "to be transfer";
                case "โอนข้อมูลเรียบร้อยแล้ว":
                    return "Data transferred successfully.";
                case "การโอนข้อมูล จะลบข้อมูลเดิมออก ก่อนนำข้อมูลที่ต้องการโอนเข้าฐานข้อมูล ผู้ใช้งานต้องการโอนข้อมูล ?":
                    return "The transfer will delete the original data. before transferring the data to the database User want to transfer data ?";
                case "โอนข้อมูล":
                    return "Data transfer";
                case "โอน {0} ข้อมูล รวม {1} รายการ":
                    return "Transfer {0} data sum {1} item.";
                default:
                    return ThaiString;
            }
        }

        /// <summary>
        /// กำหนด default constructor
        /// </summary>
        public uTransferDB()
        {
            // Controls must exist before the Manager is used by any handler.
            InitializeComponent();
            _t = new Manager();
        }

        /// <summary>
        /// เมื่่อ Load control ให้มีการแสดงผลสถานะ การเชื่อมต่อกับ Database ปัจจุบัน ให้ user สามารถ เลือก แฟ้มข้อมูล ที่จะถูกโอน เข้าด้วยได้
        /// </summary>
        void uTransferDB_Load(object sender, EventArgs e)
        {
            // Fills the read-only connection fields from the current database. The cast assumes
            // the current connection is a CurrentDBConnection.
            txtServerName.Text = App.DB.CurrentDB.ServerName;
            txtDatabaseName.Text = ((Drarivan.C.FileSetting.DB.CurrentDBConnection)App.DB.CurrentDB).DatabaseName;
            // The combo is filled from the eVersion enum and then disabled, so the user sees the
            // version but cannot change it.
            App.Combo.Load(cboVersion, typeof(eVersion), false);

            cboVersion.Enabled = false;
        }

        /// <summary>
        /// เมื่อตัวแปร TextBox Path มีการเปลี่ยนแปลง ก็จะโหลด ตัวแปร  property grid
        /// </summary>
        void txtPath_TextChanged(object sender, EventArgs e)
        {
            // An empty path does nothing. This keeps the grid unbound until a file has passed the
            // connection test in uBrowse_ButtonClick.
            if (txtPath.Text != "")
            {
                       grid.AutoGenerateColumns = false;
                       // AutoGenerateColumns is off so the designer columns bind by
                       // DataPropertyName, for example Selected and TitleID, instead of adding
                       // extra columns.
                       grid.DataSource = _t.List(CarService.C.DB.Transfer.eVersion.v3);
            }
        }

        /// <summary>
        /// กำหนดให้ตัวแปร txtPath เป็น path ไปหา fileDB และกระทำการตรวจสอบการ test Connect ซึ่งถ้าหากไม่ผ่าน ก็จะให้กำหนด path ใหม่
        /// </summary>
        void uBrowse_ButtonClick(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();

            //กรองให้เลือกโฟลเดอร์ที่เป็น access
            dlg.Filter = "Access (*.mdb)|*.mdb|All Files (*.*)|*.*";
            if (dlg.ShowDialog() != DialogResult.OK) return;
            // Picking the already loaded file does nothing, so the grid is not reloaded.
            if (dlg.FileName != "" && dlg.FileName != txtPath.Text)
            {
                // The chosen file is set on the source before testing. If the test fails, the else
                // branch puts back the previous path.
                _t.sourceDB.FilePath = dlg.FileName;
                if (_t.sourceDB.TestConnect(""))
                {
                    // Setting the text raises txtPath_TextChanged, which loads the grid before the
                    // version check below runs.
                    txtPath.Text = dlg.FileName;
                    _t.sourceDB.FilePath = txtPath.Text;
                    //กระทำการตรวจสอบ version
                    try
                    {
                        // Reads the first row of the source file's Versions table to get its
                        // UpdateDate.
                        Drarivan.C.DataObject.Base edit = _t.sourceDB.GetDataObject("Versions");
                        edit.Load();
                        DateTime sourceDate =(DateTime)edit.CurrentDataRow["UpdateDate"];
                        
                        // Loads the same Versions record from the current database so the two
                        // dates can be compared.
                        CarService.C.DataObject.Versions versionDb = new CarService.C.DataObject.Versions(Drarivan.C.Global.Config.eDBType.Access);
                        versionDb.Load();

                        string message = GetString("ฐานข้อมูล{0} ยัง update ไม่เท่ากับ ฐานข้อมูล{1} \nกรุณา update ฐานข้อมูล{2} ให้เรียบร้อยก่อนโอนฐานข้อมูล");
                        string current = GetString("ปัจจุบัน");
                        string sourceName = GetString("ที่ต้องการโอน");
                        
                        if (versionDb.UpdateDate != sourceDate)
                        {
                            // The older side is the one that needs updating. If the current date
                            // is earlier than the source, the message reads "current … source …
                            // update current"; otherwise the roles swap.
                            if (versionDb.UpdateDate < sourceDate)
                                message = string.Format(message, current, sourceName, current);
                            else
                                message = string.Format(message, sourceName, current, sourceName);

                            // Thrown only to reach the catch below, which shows the message as a
                            // warning.
                            throw new System.Exception(message);
                        }
                    }
                    catch (Exception ex) {  MessageBox.Show(ex.Message, Drarivan.C.Global.Config.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning); }
                }
                else { _t.sourceDB.FilePath = txtPath.Text; }
            }
            dlg = null;
        }
        /// <summary>
        /// จัดการการทำงาน เมื่อกดปุ่ม save ให้เป็นแบบอัตโนมัติ ผ่าน background work
        /// </summary>
        void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // Progress text cycles through the dots. "." is reported, then "..", then "...".
                // It then grows to "...." and is reset to "." at the top of the next pass, so four
                // dots are never shown.
                string strProgress = ".";
                // Runs on the UI thread. It sets the wait cursor, which is also the loop's flag,
                // and starts bwProgress unless that worker is already running.
                Invoke((MethodInvoker)delegate
                {
                    UseWaitCursor = true;

                    //เริ่มการทำงาน worker process
                    if (!bwProgress.IsBusy) bwProgress.RunWorkerAsync();
                });

                // Loops until bwProgress_RunWorkerCompleted clears UseWaitCursor. Each pass
                // reports progress and sleeps one second.
                while (UseWaitCursor)
                {
                    if (strProgress == "....") strProgress = ".";//รอบ แบบ 4 จุด
                    if (bw.IsBusy)
                        bw.ReportProgress(0, strProgress);
                    strProgress += ".";
                    System.Threading.Thread.Sleep(1000);
                }
            }
            catch (Exception ex)
            {

                // The exception is handed to bw_RunWorkerCompleted through Result and shown as a
                // warning there.
                e.Result = ex;
                return;
            }
        }

        void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            object objResult = e.Result;
            // An exception from bw itself is shown first. Otherwise the success message appears
            // only when bwProgress did not flag a failure.
            if (e.Result != null)
            {
                MessageBox.Show(((System.Exception)objResult).Message, Drarivan.C.Global.Config.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else if (!_isTransferFailed)
            {
                MessageBox.Show(GetString("โอนข้อมูลเรียบร้อยแล้ว"), Drarivan.C.Global.Config.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            // Controls are re-enabled whatever the outcome.
            EnableControl(true);
        }

        /// <summary>
        /// ขั้นตอน การโอนย้าย ข้อมูล (เพื่อความปลอดภัย ของข้อมูล 'ห้ามแก้ไขส่วนนี้เด็ดขาด!')
        /// </summary>
        void btnSave_Click(object sender, EventArgs e)
        {
            //ตรวจสอบความมั่นใจในการลบข้อมูลเดิม เพื่อย้ายข้อมูลในตาราง ใหม่เข้าไป
            if (MessageBox.Show(GetString("การโอนข้อมูล จะลบข้อมูลเดิมออก ก่อนนำข้อมูลที่ต้องการโอนเข้าฐานข้อมูล ผู้ใช้งานต้องการโอนข้อมูล ?")
                                , Drarivan.C.Global.Config.MessageBoxTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                            .Equals(System.Windows.Forms.DialogResult.Yes))
            {
                //มีข้อมูลที่ถูก check ไว้ และยังมีข้อมูลค้างอยู่ในขบวนการแต่ยังไม่สำเร็จก็ยกเลิก
                if (bw.IsBusy) return;
                // Locks the grid and save button for the duration of the transfer.
                EnableControl(false);
                // The flag is reset before each run, so a failure from an earlier run cannot
                // suppress this run's success message.
                _isTransferFailed = false;
                bw.RunWorkerAsync();
                bw.WorkerReportsProgress = true;
            }
        }

        //กำหนดให้ ส่วน แสดง ป้ายรายงาน สถานะ "โอน... รายการ" และ ส่วน ตาราง property grid มีสถานะว่า จะให้ มองเห็น และ แก้ไขส่วน property grid ได้หรือไม่
        private void EnableControl(bool IsEnabled)
        {
            lblSeleted.Text = "";
            btnSave.Enabled = IsEnabled;
            grid.ReadOnly = !IsEnabled;
        }

        // โหลด การทำงาน background worker ให้เสร็จสิ้นกระบวนการ
        private void bwProgress_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on a worker thread and reads the bound DataTable. Selected and TitleID are read
            // as int, so those columns must hold ints.
            DataTable dtTransfer = (DataTable)grid.DataSource;

            //รับค่า Titles ID ทั้งหมดมา
            var Titles = from row in dtTransfer.AsEnumerable()
                         where row.Field<int>("Selected") == 1
                         select row.Field<int>("TitleID");

            //Get Tables ที่เกี่ยวข้อง แยกเป็น row
            DataTable dtRelatedTables = _t.GetRelatedTables(Titles);

            // If any related table is ServiceMasters, the Manager is told to include service data.
            if (dtRelatedTables.Select("TableName='ServiceMasters'").Length != 0)
                _t.IsIncludeService = true;

            // Adds up the rows that TransferData reports for each table.
            int rowEffected = 0;
            try
            {

                //การรับ row ละชุดเข้าไป transfer ข้อมูล
                foreach (DataRow dataRow in dtRelatedTables.Rows)
                    rowEffected += _t.TransferData(dataRow["TableName"].ToString());
            }
            catch (Exception ex)
            {
                // The exception is stored in Result rather than rethrown. The completion handler
                // checks both Result and Error.
                Console.WriteLine(ex.Message);
                e.Result = ex;
                return;
            }
        }

        /// <summary>
        /// จัดการรายละเอียดภาพที่ต้องแสดง ระหว่าง การทำงานกับ database
        /// </summary>
        void bw_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Shows the transfer caption followed by the dot string sent from bw_DoWork.
            lblSeleted.Text = GetString("โอนข้อมูล") + e.UserState.ToString();
        }
        /// <summary>
        /// เมื่อทำการรับข้อมูลสมบูรณ์ ก็จะแสดง ท้ายว่าโอน...ข้อมูลไม่สำเร็จ
        /// </summary>
        void bwProgress_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Any exception stored or thrown by bwProgress_DoWork shows this warning. UseWaitCursor is
            // cleared in every case so the bw loop can end.
            if (e.Error != null || e.Result != null)
            {
                // Set before UseWaitCursor is cleared, so the flag is already true when bw leaves
                // its loop and completes.
                _isTransferFailed = true;
                Drarivan.C.Global.UI.MessageBox.Warning.Show("โอนข้อมูลไม่สำเร็จ");
            }

            // Clearing this ends the polling loop in bw_DoWork, which then lets bw complete.
            UseWaitCursor = false;
        }

        void grid_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {

        }

        /// <summary>
        /// จัดการเรื่อง การทำงาน เมื่อมีค่าหรือรายการ Cell เปลี่ยน
        /// </summary>
        void grid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {

            DataTable sourceData = (DataTable)grid.DataSource;

            // Setting related rows' Selected cells below raises this event again. The first event
            // after that is swallowed here and the flag is cleared.
            if (_isAfterVauleChanged)
            {
                _isAfterVauleChanged = false;
                return;
            }
            // Only the Selected checkbox of the current row drives the rest of this handler.
            if (e.ColumnIndex != cSelected.Index || e.RowIndex != grid.CurrentCell?.RowIndex) return;

            if (sourceData == null)
            {
                btnSave.Enabled = false;
                Drarivan.C.Global.UI.SetBackColor(btnSave);
                return;
            }


            // เพื่ม BackgroundColor เพื่อดูว่าตัวไหน ถูกเลือกไว้
            // ทุก cell ในแถวนี้จะต้อง Background Color == Color.LightGreen ;
            DataGridViewRow currentRow = grid.CurrentRow;
            DataGridViewCellCollection cells;

            if (e.ColumnIndex == cSelected.Index)
            {
                // Colours the whole row light green when checked and white when unchecked, through
                // the row's default style.
                DataGridViewCellStyle style = currentRow.DefaultCellStyle;

                if (Convert.ToBoolean(grid.CurrentCell.Value))
                {
                    style.BackColor = Color.LightGreen;
                }
                else
                {
                    style.BackColor = Color.White;
                }
            }
            cells = currentRow.Cells;

            #region เริ่มตรวจสอบ grid selected checkbox และ เปลี่ยนกับ row ถัดไป

            // Must be set before the loop below writes to other rows' Selected cells.
            _isAfterVauleChanged = true;
            // Looks up the tables related to this row's title.
            DataTable relatedTables = _t.GetRelatedTable(Convert.ToInt32(cells[cTitleID.Name].Value));

            //This will change color of affected rows to silver color
            foreach (DataGridViewRow row in grid.Rows)
            {
                if (currentRow == row) continue;

                Console.WriteLine(row.Cells[cTableName.Name].Value);

                // Every other row whose TableName is among the related tables is forced to
                // selected and tinted silver.
                if (relatedTables.Select("TableName='" + row.Cells[cTableName.Name].Value + "'").Length != 0)
                {
                    Console.WriteLine(row.Cells[cTableName.Name].Value);
                    row.Cells[cSelected.Name].Value = 1;
                    row.Cells[cSelected.Name].Style.BackColor = Color.Silver;
                }
            }


            #endregion

            #region ดู cell ที่จะเปลี่ยนปลายทาง และ นับ จำนวน ที่ถูกเลือก//Grid : Selected/TitleID
            
            //ค่าของ selected ปลายทาง จะเป็น 0 หรือ ไม่ -- เพื่อหา.. จำนวน
            if (Convert.ToBoolean(cells[cSelected.Index].Value))
                cells[cAmount.Index].Value = _t.GetRecords(cells[cTableName.Index].Value.ToString());
            else
                cells[cAmount.Index].Value = 0;

            //อ่าน default data view ก่อนส่ง data table เพื่อหา.. จำนวนที่ถูกเลือก
            int iSelectionAmount = sourceData.DefaultView.ToTable().Select("selected=1").Length;
            // Example: two selected rows with amounts 10 and 5 give iSelectionAmount 2 and
            // TotalRows 15. In English the label then reads "Transfer 2 data sum 15 item.".
            // Unselected rows hold 0 and add nothing.
            int TotalRows = grid.Rows.Cast<DataGridViewRow>().Sum(t => Convert.ToInt32(t.Cells[cAmount.Index].Value));

            #endregion

            //แสดงสถานะ ว่าโอนไปแล้ว (จำนวนไหนๆ บ้าง)
            lblSeleted.Text = string.Format(GetString("โอน {0} ข้อมูล รวม {1} รายการ"), iSelectionAmount, TotalRows);
            
            //อนุญาตให้กดปุ่ม ทำงาน เมื่อมีรายการที่ถูกเลือก
            btnSave.Enabled = Convert.ToBoolean(iSelectionAmount);

            //ตั้งสีปุ่ม เมื่อ Enabled=true ทำงาน
            Drarivan.C.Global.UI.SetBackColor(btnSave);



        }

        /// <summary>
        /// Commits a checkbox edit as soon as it is clicked, so CellValueChanged fires at once
        /// instead of when the cell loses focus. A DBNull value cancels the edit instead.
        /// </summary>
        void grid_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            //For DataGridView
            if (grid.IsCurrentCellDirty)
                if (grid.CurrentRow.Cells[cSelected.Name].Value != System.DBNull.Value)
                {
                    grid.CommitEdit(DataGridViewDataErrorContexts.Commit);
                }
                else
                { grid.CancelEdit(); }
        } 
    }
}
