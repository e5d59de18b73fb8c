/*
 * Lists stock-adjustment bills and lets the user search, open, edit and delete them. A search puts
 * the bill-code text into a dictionary, bw_DoWork calls AdjustStock.List off the UI thread, and
 * bw_RunWorkerCompleted binds the result to the grid and resets the buttons from the user's
 * permissions. Add and edit open uAdjustStock in a frmLookup dialog and search again when it
 * returns OK. A delete starts an App.DB transaction, reverses the bill's stock and removes its
 * master row. The transaction is committed only in bw_RunWorkerCompleted, so a search must follow
 * the delete.
 */
using Global = Drarivan.C.Global;
using Drarivan.C;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;

using CarService.C.Biz.Bill;

namespace CarService.C
{
    public partial class uListAdjustStock : Drarivan.C.uList
    {
        public uListAdjustStock()
        {
            InitializeComponent();

            // Add and advanced search are hidden, and the search button moves into the
            // advanced-search button's place.
            btnAdd.Visible = false;
            btnAdvanceSearch.Visible = false;
            btnSearch.Location = btnAdvanceSearch.Location;
        }

        #region " Property "

        public DataRow drSelected
        {
            get
            {
                DataTable dt = (DataTable)grid.DataSource;
                DataRow dr = null;
                // Takes the DataTable row bound to the current grid row, so sorting or filtering
                // the grid does not change which row is returned.
                if (dt != null && grid.CurrentRow != null)
                {
                    DataRowView drv = grid.CurrentRow.DataBoundItem as DataRowView;
                    if (drv != null)
                        dr = drv.Row;
                }
                return dr;
            }
        }

        #endregion

        public void Keydown(KeyEventArgs e)
        {
            this.OnKeyDown(e);

            // On editions other than Single, pressing Enter in the bill-code box starts a search.
            if (Global.Config.Edition != Global.Config.eEdition.Single)
                if (e.KeyData == Keys.Return)
                    if (txtBillCode.Focused) btnSearch.PerformClick();
        }

        private void EnableControl(bool IsEnabled)
        {
            // Convert.ToBoolean on the row count is true for any nonzero count, so 0 rows disables
            // Edit and Delete. With rows, Edit follows the edit permission. Delete is changed only
            // on non-Single editions where the delete permission entry exists; otherwise it stays
            // enabled.
            btnEdit.Enabled = Convert.ToBoolean(grid.Rows.Count);

            btnDelete.Enabled = Convert.ToBoolean(grid.Rows.Count);
            if (grid.Rows.Count > 0)
            {
                Drarivan.C.Biz.Users user = Global.Config.ActiveUser;
                Global.UI.SetEnabled(btnEdit, user.HasPermission((int)Drarivan.C.Biz.Users.ePermission.adjust_stock_edit));
                if (Global.Config.Edition != Global.Config.eEdition.Single)
                    if (user.CheckPermission((int)Drarivan.C.Biz.Users.ePermission.adjust_stock_delete).IsExist)
                        btnDelete.Enabled = user.HasPermission((int)Drarivan.C.Biz.Users.ePermission.adjust_stock_delete);
            }

            base.EnableControl(IsEnabled);
        }

        private void load()
        {
            // With AutoSearch on, the controls are set when the search completes; without it they
            // are set here directly.
            if (App.oSystem.Company.AutoSearch)
                btnSearch_Click(null, null);
            else
                EnableControl(true);

            DisableControl();
        }

        private void DisableControl()
        {
            base.DisableControl();
        }

        private void grid_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // In LookUp mode a double-click confirms the row through OK; otherwise it opens the
            // bill for editing.
            if (FormType == Global.Config.eFormType.LookUp)
                btnOK.PerformClick();
            else
                btnEdit.PerformClick();
        }

        private void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // With AutoGenerateColumns off, only the designer columns appear, each matched to the
            // data by DataPropertyName. On error the grid keeps its old data, and the count below
            // still reflects it.
            grid.AutoGenerateColumns = false;
            if (e.Error == null)
                grid.DataSource = e.Result;
            else
                MessageBox.Show(e.Error.Message, Global.Config.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            lblRecords.Text = "จำนวน " + grid.Rows.Count.ToString() + " รายการ";
            EnableControl(true);

            // Commits the transaction btnDelete_Click left open, then calls NotifyOut; DeleteBill
            // may set App.network.line.msg before this point.
            if (App.DB.GetActiveTransaction() != null)
            {
                App.DB.CommitTransaction();
                App.network.line.NotifyOut("");
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            btnEdit_Click(sender, null);
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // A click while a search is running is ignored, so only one worker runs at a time.
            if (bw.IsBusy)
                return;

            Dictionary<string, object> param = new Dictionary<string, object>();
            // The text box's Name is the key, and bw_DoWork reads the value back with it, so the
            // worker never touches the TextBox.
            param.Add(txtBillCode.Name, txtBillCode.Text);

            EnableControl(false);
            bw.RunWorkerAsync(param);
        }

        private void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            Dictionary<string, object> param = (Dictionary<string, object>)e.Argument;

            Biz.Bill.AdjustStock oFind = new AdjustStock();
            // An exception here reaches bw_RunWorkerCompleted as e.Error instead of a result.
            e.Result = oFind.List(param[txtBillCode.Name]);
            oFind = null;
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            Form f = null;

            // A null sender casts to null and takes the edit path. The add path runs only when the
            // sender's caption equals btnAdd's caption.
            Button b = (Button)sender;
            if (b != null && b.Text == btnAdd.Text)
            {
                f = new frmLookup(new uAdjustStock());
            }
            else
            {
                if (grid.CurrentRow == null)
                    return;

                DataGridViewRow row = grid.CurrentRow;
                if (row.Index < 0)
                    return;

                f = new frmLookup(new uAdjustStock((int)row.Cells[this.cBillID.Name].Value));
            }

            // The list refreshes only when the dialog returns OK.
            if (f.ShowDialog() == DialogResult.OK)
                btnSearch_Click(null, null);
            f = null;
        }

        private void uListAdjustStock_Load(object sender, EventArgs e)
        {
            load();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (grid.CurrentRow == null)
                return;

            DataGridViewRow row = grid.CurrentRow;
            if (row.Index < 0)
                return;

            // Returns before any transaction opens if the user declines or the program is not
            // registered.
            if (!ValidateData(row))
                return;

            // On an exception the transaction is rolled back here; on success it stays open until
            // the refresh search completes. The search runs in both cases.
            App.DB.BeginTransaction();

            try
            {
                DeleteBill(row, App.DB.GetActiveTransaction());
            }
            catch (Exception ex)
            {
                App.DB.RollbackTransaction();
                MessageBox.Show(ex.Message, Global.Config.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            btnSearch_Click(null, null);
        }

        private bool ValidateData(DataGridViewRow row)
        {
            if (MessageBox.Show(Message.Question.Delete(row.Cells[cBillCode.Index].Value.ToString()), Global.Config.MessageBoxTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return false;

            try
            {
                if (!App.IsRegisted)
                    throw new Exception(Message.Can.Not.Delete("").WithNotRegister);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Global.Config.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }

        private void DeleteBill(DataGridViewRow row, IDbTransaction Trans)
        {
            // The bill is loaded inside the transaction, and its stock is reversed before the
            // master row is deleted. When Save returns false an exception is thrown, so the caller
            // rolls everything back.
            AdjustStock oLoad = new AdjustStock();
            oLoad.Load((int)row.Cells[cBillID.Index].Value, Trans);

            AdjustStock.Master oMaster = oLoad.oMaster;

            #region " Update Stock "

            Biz.StockManager2 oStock = new Biz.StockManager2();
            Drarivan.C.Biz.StockManager.Bill oBill = oStock.bill;
            oBill.BillID = oMaster.BillID;
            oBill.BillDate = oMaster.BillDate;
            oBill.Type = (int)Drarivan.C.Biz.StockManager.enumBillType.AdjustStock;
            oBill.Status = (int)Drarivan.C.Biz.StockManager.enumStatus.Deleted;
            // A copy is passed so the stock manager never works on oLoad's own detail table.
            oBill.dtDetail = oLoad.dtDetail.Copy();
            oStock.UpdateStock(oBill, Trans);
            oBill = null;
            oStock = null;

            #endregion

            #region " Update LINE "

            // Runs only when adjust-stock notification is enabled; the message carries the bill
            // code.
            if (App.oSystem.IsUse((int)App.Setting.eNotify.AdjustStock))
            {
                string msg = App.Language.GetString("เลขที่") + " " + oMaster.BillCode;
                App.network.line.msg = " " + App.Language.GetString("มีการลบใบปรับปรุงสต๊อก") + " " + msg;
            }
            #endregion

            // Delete only marks the row, and Save(Trans) writes the removal.
            oMaster.CurrentDataRow.Delete();

            if (!oMaster.Save(Trans))
                throw new Exception(Message.Can.Not.Delete(oMaster.BillCode).ToString());

            oLoad = null;
        }
    }
}
