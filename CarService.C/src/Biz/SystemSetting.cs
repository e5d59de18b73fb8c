/*
 * Extends the base system settings with the company record, document-numbering settings, Line
 * notify permissions and device settings, and builds document codes from them. Load fills the base
 * data, picks the company row marked IsSelected and shares the base document table with _doc;
 * Document relies on that shared table. Document(id) moves both _doc and the base document to the
 * row for that id. System_Document then turns that row's prefix, format and SettingID into the
 * next code via the base Document.GetMaxNo. SetCompany fills a combo box with the company rows.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;

namespace CarService.C.Biz
{
    public class SystemSetting : Drarivan.C.Biz.SystemSetting
    {
        #region base
        private DataObject.System_Setting _Company;
        private System_Document _doc;
        private DataObject.System_Bill _bill;
        private Drarivan.C.FileSetting.DeviceSetting _Device;
        private DataObject.LineNotify _lineNotify;
        public SystemSetting()
        {
            _Company = new DataObject.System_Setting();
            this._doc = new System_Document();
            this._bill = new DataObject.System_Bill();
            _lineNotify = new DataObject.LineNotify();
        }

        /// <summary>
        /// DeviceSetting and Device share the same _Device field, and whichever is read first
        /// creates it.
        /// </summary>
        public Drarivan.C.FileSetting.DeviceSetting DeviceSetting
        {
            get
            {
                if (_Device == null) _Device = new Drarivan.C.FileSetting.DeviceSetting();
                return _Device;
            }
            set { _Device = value; }
        }

        public DataObject.System_Setting Company
        {
            get { return _Company; }
            set { _Company = value; }
        }

        internal DataObject.LineNotify LineNotify { get => _lineNotify; set => _lineNotify = value; }

        /// <summary>
        /// With Unknow, _doc is returned at whatever row it already holds. Any other id filters the
        /// table, copies the matches and takes the first row. CopyToDataTable throws if no row has
        /// that SettingID. The base document is moved to the same row so both stay in step.
        /// </summary>
        public System_Document Document(App.Setting.eDocument SettingID = App.Setting.eDocument.Unknow)
        {
            if(SettingID != App.Setting.eDocument.Unknow)
            {
                var dt = _doc.CurrentDataTable.Select("SettingID = "+ ((int)SettingID).ToString()).CopyToDataTable();
                dt.TableName = "System_Document";
                _doc.CurrentDataRow = dt.Rows[0];
                this.document.CurrentDataRow = _doc.CurrentDataRow;
            }
            return _doc;
        }

        #region class document

        /// <summary>
        /// Adds document-code generation to the data object for a single document setting row.
        /// </summary>
        public class System_Document : DataObject.System_Document
        {
            #region base
            /// <summary>
            /// Bill ของข้อมูล System  
            /// </summary>
            internal DataObject.System_Bill Bill
            {
                // Each read creates and loads a new System_Bill. It loads by the SettingID of
                // App.oSystem's document at its current row, which need not be this instance's
                // row.
                get
                {
                    bill = new DataObject.System_Bill();
                    bill.Load(App.oSystem.Document(App.Setting.eDocument.Unknow).SettingID);
                    return bill;
                }
            }
            internal DataObject.System_Bill bill = null;
            #endregion
            /// <summary>
            /// สำหรับดุงค่าเลขเอกสาร
            /// </summary>
            /// <param name="Trans"></param>
            /// <returns></returns>
            public string GetAutoCode(System.Data.IDbTransaction Trans = null)
            {
                string _Code = "";
                if (this.AutoCode) _Code = DocumentAutoCode(Trans);
                return _Code;
            }
            /// <summary>
            /// สำหรับดึงค่าเลขเอกสารในแต่ละ Table
            /// </summary>
            /// <param name="Trans"></param>
            /// <returns></returns>
            public string DocumentAutoCode(System.Data.IDbTransaction Trans = null)
            {
                string _Code = "";
                // A non-empty device POS name is added to the prefix with a dash, e.g. "POS1-".
                Drarivan.C.FileSetting.DeviceSetting.tbDevice dev = App.oSystem.Device.device;
                if (dev.PosName != "") _Code = dev.PosName + "-";
                // The Trial edition forces format 1 on this instance, and the change remains for
                // later calls on the same object.
                if (Drarivan.C.Global.Config.Edition == Drarivan.C.Global.Config.eEdition.Trial) this.AutoFormat = 1;
                string _Prefix = GetPrefix(_Code);
                string _fieldname = "";
                string _tablename = "";
                // Maps the document type to the column and table that hold its codes. Unlisted
                // types leave both names empty when they reach GetMaxNo. AR_Invoice and AR_Service
                // share one column and table.
                switch (this.SettingID)
                {
                    case (int)App.Setting.eDocument.AP_Invoice: // ซื้อ
                        _fieldname = "BillCode";
                        _tablename = "SupplierInvoiceMasters";
                        break;
                    case (int)App.Setting.eDocument.Quotation: // ใบเสนอราคา
                        _fieldname = "QuotationCode";
                        _tablename = "Quotations";
                        break;
                    case (int)App.Setting.eDocument.AR_Invoice: //  ขาย
                    case (int)App.Setting.eDocument.AR_Service: //  ขาย
                        _fieldname = "BillCode";
                        _tablename = "CustomerInvoiceMasters";
                        break;
                    case (int)App.Setting.eDocument.AR_Receipt: //  รับเงิน
                        _fieldname = "BillCodeReceipt";
                        _tablename = "CustomerInvoiceMasters";
                        break;
                    case (int)App.Setting.eDocument.AR_Tax: // ชำระเงิน
                        _fieldname = "ReceiptCode";
                        _tablename = "Receipts";
                        break;
                    case (int)App.Setting.eDocument.AdjustStock: // ปรับสต๊อก 
                        _fieldname = "BillCode";
                        _tablename = "Adjust_Stocks";
                        break;
                    case (int)App.Setting.eDocument.ReceiptCar: // รับรถ
                        _fieldname = "BillCode";
                        _tablename = "ReceiptCar";
                        break;
                }
                Drarivan.C.Biz.SystemSetting.Document doc = new Drarivan.C.Biz.SystemSetting.Document();
                string _Code2;
                try
                {
                    // When a transaction is given, the lookup runs inside it, so the new code
                    // reflects uncommitted rows in that transaction. Otherwise it uses App.DB's
                    // connection.
                    if (Trans != null)
                        _Code2 = doc.GetMaxNo(_fieldname, _tablename, _Prefix, this.AutoFormat, trans: Trans);
                    else
                        _Code2 = doc.GetMaxNo(_fieldname, _tablename, _Prefix, this.AutoFormat, conn: App.DB.GetConnection());
                    return _Code2;
                }
                catch (Exception ex)
                {
                    // The message is logged to the console, then the bare throw rethrows with the
                    // original stack trace.
                    System.Console.WriteLine(ex.Message);
                    // Any failure is passed on to the caller.
                    throw;

                }
                finally
                {
                    doc = null;
                }
            }

            /// <summary>
            /// สำหรับดึงเลขเอกสาร
            /// </summary>
            /// <param name="PosName"></param>
            /// <returns></returns>
            private string GetPrefix(string PosName = "")
            {
                // For example, Prefix "INV" and PosName "P1-" give "INVP1-". Format 1 then appends
                // yy and "-", format 4 appends yy and MM, and format 6 appends yy, MM, dd and "-".
                string _tmp = this.Prefix + PosName;
                // Year digits follow the current culture's calendar, so a non-Gregorian culture
                // gives a different yy than the Gregorian year.
                string y = DateTime.Now.ToString("yy", System.Globalization.CultureInfo.CurrentCulture);
                string m = DateTime.Now.ToString("MM");
                string d = DateTime.Now.ToString("dd");
                // Any format not listed, such as 0 or 5, adds no date part and returns just Prefix
                // plus PosName.
                switch (this.AutoFormat)
                {
                    case 2:
                        _tmp += y;
                        break;
                    case 1:
                        _tmp = _tmp + y + "-";
                        break;
                    case 4:
                        _tmp = _tmp + y + m;
                        break;
                    case 3:
                        _tmp = _tmp + y + m + '-';
                        break;
                    case 6:
                        _tmp = _tmp + y + m + d + '-';
                        break;
                }
                return _tmp;
            }
        }
        /// <summary>
        /// Moves this object to the row whose SettingID matches and returns itself. It throws when
        /// no row matches.
        /// </summary>
        public class System_Docment : DataObject.System_Document
        {
            public DataObject.System_Document SetDocument(App.Setting.eDocument SettingID)
            {
                var dt = CurrentDataTable.Select("SettingID = " + ((int)SettingID).ToString()).CopyToDataTable();
                CurrentDataRow = dt.Rows[0];
                this.CurrentDataRow = CurrentDataRow;
                return this;
            }
        }
        #endregion

        #endregion
        /// <summary>
        /// สำหรับ Device 
        /// </summary>
        public Drarivan.C.FileSetting.DeviceSetting Device
        {
            get
            {
                if (_Device == null) _Device = new Drarivan.C.FileSetting.DeviceSetting();
                return _Device;
            }
            set { _Device = value; }
        }
        /// <summary>
        /// load ข้อมูลเพิ่ม
        /// </summary>
        public new void Load()
        {
            // The base settings load first, then the company data, document table and Line notify
            // data.
            base.Load();
            //Company
            this._Company.Load();
            // Stops on the first IsSelected company. If none is selected, the current row ends up
            // on the last row.
            foreach (System.Data.DataRow dr in this._Company.CurrentDataTable.Rows)
            {
                this._Company.CurrentDataRow = dr;
                if (this._Company.IsSelected) break;
            }
            // Company auto-search is turned off in every edition except Professional and Standard.
            if (Drarivan.C.Global.Config.Edition != Drarivan.C.Global.Config.eEdition.Professional
                && Drarivan.C.Global.Config.Edition != Drarivan.C.Global.Config.eEdition.Standard)
            {
                this._Company.AutoSearch = false;
            }

            //doc
            _doc.CurrentDataTable = document.CurrentDataTable;

            //Line Notify
            _lineNotify.Load();
        }
        /// <summary>
        /// IsUse
        /// </summary>
        /// <param name="PermissionID"></param>
        /// <returns></returns>
        public bool IsUse(object PermissionID)
        {
            // Convert.ToInt32 turns null into 0 and throws on values it cannot convert.
            return IsUse(Convert.ToInt32(PermissionID));
        }
        /// <summary>
        /// IsUse
        /// </summary>
        /// <param name="PermissionID"></param>
        /// <returns></returns>
        public bool IsUse(int PermissionID)
        {
            try
            {
                // Returns true when any Line notify row has this NotifyID and IsUse true. Any
                // error, such as an unloaded table, is logged and treated as false.
                var dr = _lineNotify.CurrentDataTable.Select(string.Format("NotifyID={0} AND IsUse = True", PermissionID));
                if (dr.Length > 0) return true;

                return false;
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
                return false;
            }
        }
        #region SetCompany
        internal void SetCompany(System.Windows.Forms.ComboBox cbo, bool IsCompanyName_Bill = false)
        {
            System.Data.DataTable dt = Drarivan.C.Global.UI.NewListDataTable;
            DataObject.System_Setting dataObj = App.oSystem.Company;
            System.Data.DataTable dtCompany = dataObj.CurrentDataTable;
            // Defaults to company ID 1 when no row is selected. If several rows are selected, the
            // last one wins.
            int select = 1;
            System.Data.DataRow currentRow = dataObj.CurrentDataRow;
            // Walks the rows by moving the shared Company object's current row, which is why the
            // original row is put back after the loop.
            foreach (System.Data.DataRow dr in dataObj.CurrentDataTable.Rows)
            {
                dataObj.CurrentDataRow = dr;
                System.Data.DataRow row = dt.NewRow();
                row["ID"] = dataObj.ID;
                if (IsCompanyName_Bill == true) row["Name"] = dataObj.CompanyName;
                else row["Name"] = string.Format("{0} {1}", App.Language.Common.GetString("บริษัท"), dataObj.ID);
                dt.Rows.Add(row);
                if (dataObj.IsSelected) select = dataObj.ID;
            }
            dataObj.CurrentDataRow = currentRow;
            cbo.DataSource = dt;
            cbo.DisplayMember = "Name";
            cbo.ValueMember = "ID";
            cbo.SelectedValue = select;
            // The combo box is filled in every edition but is visible only in Professional.
            if (Drarivan.C.Global.Config.Edition != Drarivan.C.Global.Config.eEdition.Professional)
            {
                cbo.Visible = false;
            }
        }
        #endregion
    }
}
