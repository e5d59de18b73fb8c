/*
 * Hosts one tab per document type, each showing a uDocument settings control, and lets the user
 * save or revert the settings of the selected tab. On load it builds one uDocument per row of the
 * document table, tags each tab with its designer index, removes tabs the current edition does not
 * offer, and then runs the tab-change handler to show the first document. Because tabs can be
 * removed, SelectedID reads a tab's Tag rather than its position, and that ID picks both the
 * uDocument in _u and the document type used for bill options. Saving writes the document settings
 * first and then, for the AccCar edition only, the bill options.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Drarivan.C;
using Drarivan.C.Global;
using Drarivan.C.Common;
using CarService.C.DataObject;
using Global = Drarivan.C.Global;

namespace CarService.C
{
    public partial class uSystem_Document : UserControl
    {

        #region Variable

        /// <summary>
        /// Static, so it is shared by every instance; SelectedID indexes into it, so its count must
        /// exceed the highest tab Tag that can be selected.
        /// </summary>
        internal static List<uDocument> _u;

        KeyEventArgs _e;

        #endregion

        #region Constructor

        public uSystem_Document()
        {
            InitializeComponent();
        }

        #endregion

        #region Event

        private void USystem_Document_Load(object sender, EventArgs e)
        {
            _u = new List<uDocument>();

            Load_uDocument();

            DisableControl();

            // The handler is called directly so that the initially selected tab has its document
            // shown and trimmed without waiting for the user to change tabs.
            this.TcDocument_SelectedIndexChanged(this.tcDocument, null);
        }

        #endregion

        #region Function

        /// <summary>
        /// TabID is a tab's original designer index taken from its Tag, not its visible position;
        /// an ID at or above _u.Count throws.
        /// </summary>
        internal uDocument SelectedDocument(int TabID)
        {
            return _u[TabID];
        }

        void Load_uDocument()
        {
            _u.Clear();
            // One new uDocument is added for each row of the table returned for eDocument.Unknow,
            // and _u is cleared first so repeated loads do not grow the list.
            for (int i = 0; i < App.oSystem.Document(App.Setting.eDocument.Unknow).CurrentDataTable.Rows.Count; i++)
            {
                _u.Add(new uDocument());
            }
        }

        void DisableControl()
        {
            #region TabPage Document

            TabControl.TabPageCollection _tbPages = this.tcDocument.TabPages;
            // Tags are set before any tab is removed, so each tab keeps its designer index; for
            // example, in an edition that drops the quotation tab, the service tab moves to
            // position 4 but keeps Tag 5, and SelectedID still returns 5.
            for (short idx = 0; !(idx == _tbPages.Count); idx++) _tbPages[idx].Tag = idx;

            // Editions other than DrarivanEnterprise lose the adjust-stock, requisition and
            // car-receipt tabs, and those that are also not DrarivanMedium lose the quotation tab
            // as well.
            if ((Global.Config.Edition != Global.Config.eEdition.DrarivanEnterprise))
            {
                _tbPages.Remove(tbAdjustStock);
                _tbPages.Remove(tpRequisition);
                _tbPages.Remove(tpReceiptCar);

                if ((Global.Config.Edition != Global.Config.eEdition.DrarivanMedium))
                {
                    _tbPages.Remove(tpQuatation);
                    _tbPages.Remove(tpRequisition);
                }
            }
            #endregion

            #region Button
            // The F10 and Escape hot keys shown on the buttons here are the same keys that Keydown
            // handles.
            if ((Global.Config.Edition == Global.Config.eEdition.AccCar))
            {
                Global.UI.SetKeyText(this.btnSave, Drarivan.C.Utility.UI.eHotKey.F10);
                Global.UI.SetKeyText(this.btnCancel, Drarivan.C.Utility.UI.eHotKey.Escape);
            }
            #endregion
        }

        void Txt_KeyDown(object sender, KeyEventArgs e)
        {
            this._e = e;
        }

        /// <summary>
        /// Acts on a key event passed in by the caller, and only in the AccCar edition: F10 saves
        /// when btnSave is enabled, and Escape asks for confirmation before reverting the current
        /// tab through BtnCancel_Click.
        /// </summary>
        public new void Keydown(KeyEventArgs e)
        {
            if ((Global.Config.Edition == Global.Config.eEdition.AccCar))
            {
                if (e.KeyData == (Keys.F10) && btnSave.Enabled)
                {
                    BtnSave_Click(this.btnSave, null);
                }
                else if ((e.KeyData == (Keys.Escape)))
                {
                    if (MessageBox.Show("ต้องการยกเลิกการตั้งค่า ?", Global.Config.MessageBoxTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)

                        BtnCancel_Click(null, null);
                }
            }
        }

        /// <summary>
        /// Rows are deleted from the combo's bound DataTable: any tab whose ID is not 2 loses A4
        /// and A5L, tabs 7 and 8 also lose Slip and A5R, and editions other than AccCar and
        /// DrarivanMedium lose Slip, A5R and Cash. For example, on tab 8 in AccCar the removals are
        /// A4, A5L, Slip and A5R.
        /// </summary>
        void CustomizePaperSize(ComboBox cbo)
        {
            DataTable _dt = (DataTable)cbo.DataSource;
            if (!(this.SelectedID == 2))
            {
                RemovePaperSize(AppSetting.ePaperSize.A4, _dt);
                RemovePaperSize(AppSetting.ePaperSize.A5L, _dt);
                if (this.SelectedID == 7 || this.SelectedID == 8)
                {
                    RemovePaperSize(AppSetting.ePaperSize.Slip, _dt);
                    RemovePaperSize(AppSetting.ePaperSize.A5R, _dt);
                }
            }
            if ((Global.Config.Edition != Global.Config.eEdition.AccCar))
            {
                if ((Global.Config.Edition != Global.Config.eEdition.DrarivanMedium))
                {
                    RemovePaperSize(AppSetting.ePaperSize.Slip, _dt);
                    RemovePaperSize(AppSetting.ePaperSize.A5R, _dt);
                    RemovePaperSize(AppSetting.ePaperSize.Cash, _dt);
                }
            }

            cbo.DataSource = _dt;
        }

        void RemovePaperSize(AppSetting.ePaperSize paperSize, DataTable dt)
        {
            global::CarService.C.PrintObject.Bill _o = new global::CarService.C.PrintObject.Bill("");
            // The paper-size name is passed through Bill.SetString before going into the Select
            // filter; only the first matching row is removed, and a name with no match changes
            // nothing.
            DataRow[] r = dt.Select("Name=" + _o.SetString(AppSetting.GetPaperSizeName(paperSize)));
            if (r.Length > 0) dt.Rows.Remove(r[0]);
        }

        void BtnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Document settings are saved before bill options; a false result from either
                // becomes an exception whose message the catch shows, so a failure in the first
                // step means the second never runs.
                if (!this.SaveDocument()) throw new Exception(Drarivan.C.Resources.Common.SaveError);
                if (!this.Save_SystemBill()) throw new Exception(Drarivan.C.Resources.Common.SaveError);

                MessageBox.Show(Message.Save.Complete, Global.Config.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Global.Config.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        bool SaveDocument()
        {
            return App.oSystem.SaveDocument(this.tcDocument);
        }

        bool Save_SystemBill()
        {
            // Outside the AccCar edition there are no bill options to store, so this step reports
            // success at once.
            if ((Global.Config.Edition != Global.Config.eEdition.AccCar)) return true;

            App.Setting.eDocument eTransaction = App.Setting.eDocument.AP_Invoice;

            // SelectedID is the designer tab index, so cases 0 to 8 follow the tab order in the
            // designer; any other ID keeps AP_Invoice.
            switch (this.SelectedID)
            {
                case 0:
                    eTransaction = App.Setting.eDocument.AP_Invoice;
                    break;
                case 1:
                    eTransaction = App.Setting.eDocument.AR_Invoice;
                    break;
                case 2:
                    eTransaction = App.Setting.eDocument.AR_Receipt;
                    break;
                case 3:
                    eTransaction = App.Setting.eDocument.AR_Tax;
                    break;
                case 4:
                    eTransaction = App.Setting.eDocument.Quotation;
                    break;
                case 5:
                    eTransaction = App.Setting.eDocument.AR_Service;
                    break;
                case 6:
                    eTransaction = App.Setting.eDocument.AdjustStock;
                    break;
                case 7:
                    eTransaction = App.Setting.eDocument.Requisition;
                    break;
                case 8:
                    eTransaction = App.Setting.eDocument.ReceiptCar;
                    break;
            }

            // Copies the three option controls into the bill object of the chosen document type,
            // then saves that object.
            System_Bill o = App.oSystem.Document(eTransaction).Bill;
            o.IsShowProductCode = this.chkShowProductCode.Checked;
            o.OrderByProduct = this.optByProduct.Checked;
            o.IsEnglishPrint = this.chkIsEnglishPrint.Checked;
            o.Save(null, null);

            return true;
        }

        void BtnCancel_Click(object sender, EventArgs e)
        {
            // Reverts the selected tab by reloading its first control as a uDocument when the tab
            // has any controls, then reruns the tab handler to reapply paper-size trimming and
            // visibility.
            TabPage _tp = this.tcDocument.TabPages[this.tcDocument.SelectedIndex];
            Control.ControlCollection cs = _tp.Controls;

            if (cs.Count>0) ((uDocument)this.tcDocument.TabPages[this.tcDocument.SelectedIndex].Controls[0]).LoadData();

            this.TcDocument_SelectedIndexChanged(this.tcDocument, null);
        }

        internal void ShowDocument()
        {
            // The document is chosen by the tab's Tag-based ID, then handed with the tab control
            // to App.oSystem.ShowDocument.
            uDocument _ud = SelectedDocument(this.SelectedID);
            App.oSystem.ShowDocument(this.tcDocument, _ud);
        }

        internal int SelectedID
        {
            get
            {
                // Tag holds the designer index set in DisableControl; a tab without a Tag falls
                // back to its current position.
                object o = this.tcDocument.TabPages[this.tcDocument.SelectedIndex].Tag;
                if (o == null) o = this.tcDocument.SelectedIndex;
                return Convert.ToInt32(o);
            }
        }

        void TcDocument_SelectedIndexChanged(object sender, EventArgs e)
        {
            TabPage _tp = this.tcDocument.TabPages[this.tcDocument.SelectedIndex];
            Control.ControlCollection _cs = _tp.Controls;

            // ShowDocument runs before the tab's first control is read, and that first control is
            // then treated as the document editor.
            this.ShowDocument();
            Control _c = _cs[0];

            // Child controls are found by their designer names, so renaming cboPaperSize,
            // lblPrinter, cboPrinter, pnlMagin, pnlCopy, nudCopyNumber or chkPrintLogo in
            // uDocument would make these lookups return null.
            if (_c.Name == "uDocument")
            {
                Control _printer = _c.Controls["cboPaperSize"];
                this.CustomizePaperSize((ComboBox)_printer);

                // Printer selection stays visible only in the AccCar edition.
                if ((Global.Config.Edition != Global.Config.eEdition.AccCar))
                {
                    Label lbl = (Label)_c.Controls["lblPrinter"];
                    lbl.Visible = false;
                    _printer = _c.Controls["cboPrinter"];
                    _printer.Visible = false;
                }

                // When the control has no parent form, the margin panel, the copy count and the
                // logo checkbox are hidden.
                if (this.ParentForm == null)
                {
                    Panel pnlMagin = (Panel)_c.Controls["pnlMagin"];
                    pnlMagin.Visible = false;

                    Panel pnlCopy = (Panel)_c.Controls["pnlCopy"];
                    NumericUpDown nudCopy = (NumericUpDown)pnlCopy.Controls["nudCopyNumber"];
                    nudCopy.Visible = false;

                    CheckBox chkLogo = (CheckBox)pnlCopy.Controls["chkPrintLogo"];
                    chkLogo.Visible = false;
                }
            }

            // Bill options are set up only when the control sits on a form.
            if (this.ParentForm != null) UI_System_Bill(_tp);
        }

        void UI_System_Bill(TabPage tp)
        {
            // The bill option group is hidden unless the edition is AccCar and a parent form
            // exists; nothing in this method makes it visible again.
            if ((Global.Config.Edition != Global.Config.eEdition.AccCar || this.ParentForm == null))
            {
                gb.Visible = false;
                return;
            }

            App.Setting.eDocument eTransaction = App.Setting.eDocument.AR_Service;
            // The tab's Tag picks the document type and whether the product-code and ordering
            // options apply: tags 0, 6 and 8 hide them, while 1 to 5 and 7 show them. Any other
            // Tag keeps AR_Service and leaves visibility unchanged.
            switch (Convert.ToInt32(tp.Tag))
            {
                case 0:
                    eTransaction = App.Setting.eDocument.AP_Invoice;
                    this.chkShowProductCode.Visible = false;
                    this.pnlOrderItem.Visible = false;
                    break;
                case 1:
                    eTransaction = App.Setting.eDocument.AR_Invoice;
                    this.chkShowProductCode.Visible = true;
                    this.pnlOrderItem.Visible = true;
                    break;
                case 2:
                    eTransaction = App.Setting.eDocument.AR_Receipt;
                    this.chkShowProductCode.Visible = true;
                    this.pnlOrderItem.Visible = true;
                    break;
                case 3:
                    eTransaction = App.Setting.eDocument.AR_Tax;
                    this.chkShowProductCode.Visible = true;
                    this.pnlOrderItem.Visible = true;
                    break;
                case 4:
                    eTransaction = App.Setting.eDocument.Quotation;
                    this.chkShowProductCode.Visible = true;
                    this.pnlOrderItem.Visible = true;
                    break;
                case 5:
                    eTransaction = App.Setting.eDocument.AR_Service;
                    this.chkShowProductCode.Visible = true;
                    this.pnlOrderItem.Visible = true;
                    break;
                case 6:
                    eTransaction = App.Setting.eDocument.AdjustStock;
                    this.chkShowProductCode.Visible = false;
                    this.pnlOrderItem.Visible = false;
                    break;
                case 7:
                    eTransaction = App.Setting.eDocument.Requisition;
                    this.chkShowProductCode.Visible = true;
                    this.pnlOrderItem.Visible = true;
                    break;
                case 8:
                    eTransaction = App.Setting.eDocument.ReceiptCar;
                    this.chkShowProductCode.Visible = false;
                    this.pnlOrderItem.Visible = false;
                    break;
            }

            // Loads the stored options into the controls; both radio buttons are set explicitly so
            // the ordering choice always matches OrderByProduct.
            System_Bill o = App.oSystem.Document(eTransaction).Bill;
            this.chkShowProductCode.Checked = o.IsShowProductCode;
            this.optByProduct.Checked = o.OrderByProduct;
            this.optByService.Checked = !o.OrderByProduct;
            this.chkIsEnglishPrint.Checked = o.IsEnglishPrint;
        }

        #endregion
    }
}
