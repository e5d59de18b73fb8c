/*
 * Add and edit control for one fault record. The constructor loads a DataObject.Fault by ID, and
 * Load copies it into the fields when the ID is non-zero. Save checks that code and name are
 * filled in, writes the fields back to the object and saves it within a database transaction,
 * rolling back and showing the error on failure.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Drarivan.C.Global;

namespace CarService.C
{
    /// <summary>
    /// ข้อบกพร่องในการตรวจเช็ค
    /// </summary>
    public partial class uFault : Drarivan.C.uEdit
    {

        #region Variables

        DataObject.Fault _o;

        #endregion Variables

        /// <summary>
        /// FaultID 0 starts a new, empty fault.
        /// </summary>
        public uFault(int FaultID = 0)
        {
            InitializeComponent();

            _o = new DataObject.Fault ();
            _o.Load(FaultID);
            SetCaption(); 

        }

        private void SetCaption()
        {
            if (Config.Language != Drarivan.C.Global.Config.eLanguage.Thai)
                this.Tag = "Fault";

        }

        /// <summary>
        /// Forwards the key to the control's own OnKeyDown handling.
        /// </summary>
        public void Keydown(KeyEventArgs e)
        {
            this.OnKeyDown(e);
        }

        private void DisableControl()
        {
            base.DisableControl();
        }

        private void LoadData()
        {
            txtFaultCode.Tag = _o.FaultID;
            txtFaultCode.Text = _o.FaultCode;
            txtFaultName.Text = _o.FaultName;
            txtRemark.Text = _o.Remark;
            chkIsRoutine.Checked = _o.IsRoutine;
        }

        private void SaveData(IDbTransaction Trans)
        {
            _o.FaultCode = txtFaultCode.Text;
            _o.FaultName = txtFaultName.Text;
            _o.Remark = txtRemark.Text;
            _o.IsRoutine = chkIsRoutine.Checked;
            // A new fault's row is still detached here, so it is added to its table before Save.
            // Without this step, the new record would not be part of the table.
            if (_o.FaultID == 0 && _o.CurrentDataRow.RowState == DataRowState.Detached) _o.CurrentDataTable.Rows.Add(_o.CurrentDataRow);

            _o.Save(Trans);
        }
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Validate
            if (!ValidateData()) return;

            App.DB.BeginTransaction();
            try
            {
                SaveData(App.DB.GetActiveTransaction());
                MessageBox.Show(Message.Save.Complete, Config.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                base.ParentForm.DialogResult = DialogResult.OK;
            }
            catch (Exception exp)
            {
                App.DB.RollbackTransaction();
                MessageBox.Show(exp.Message, Config.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Checks are made in order, so only the first empty required field is reported.
        /// </summary>
        private bool ValidateData()
        {
            try
            {

                if (txtFaultCode.Text == "")
                    throw new Exception(Message.Please.Select(App.Language.DB.GetString("รหัสข้อบกพร่อง")).BeforeSave);

                if (txtFaultName.Text == "")
                    throw new Exception(Message.Please.Select(App.Language.DB.GetString("ชื่อข้อบกพร่อง")).BeforeSave);

            }
            catch (Exception exp)
            {
                Console.Write(exp.Message);
                MessageBox.Show(exp.Message, Config.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
                
            }
            return true;
        }

        private void uFault_Load(object sender, EventArgs e)
        {
            // For a new fault, the fields keep their blank designer values.
            if (_o.FaultID != 0) LoadData();
            txtFaultCode.Focus();

            DisableControl();
        }

    }
}
