/*
 * A WinForms header shows the car and customer on a quotation or service receipt and lets the user
 * pick another car. SetData copies IDs, registration, brand, model, colour and customer name from
 * one of three master types into the text boxes, and keeps the master's row in _dr. Browsing,
 * typing a registration or adding a car each replace _dr with a car-list row. SyncMaster then
 * reshapes that row into an AR_Service master and feeds it back through SetData. GetData hands the
 * master's row to SyncCustomerData.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Drarivan.C;
using Drarivan.C.Global;
using Drarivan.C.Utility;
using CarService.C.Biz;
using CarService.C.DataObject;
using CarService.C;
using CarService.C.Biz.Bill;

namespace CarService.C
{
	public class uHeaderCustomer : UserControl
	{
		/// <summary>
		/// The row currently shown. It is either the master's CurrentDataRow or a row from a car
		/// lookup, and the tooltips and SyncCustomerData read it.
		/// </summary>
		private System.Data.DataRow _dr;
		internal System.Windows.Forms.GroupBox GroupBox2;
		internal System.Windows.Forms.TextBox txtColor;
		internal System.Windows.Forms.Label label14;
		internal System.Windows.Forms.TextBox txtModel;
		internal System.Windows.Forms.Label label13;
		internal System.Windows.Forms.TextBox txtBrand;
		internal System.Windows.Forms.Label label10;
		internal System.Windows.Forms.Button btnAddCar;
		internal System.Windows.Forms.TextBox txtCarRegistration;
		internal System.Windows.Forms.TextBox txtCustomerName;
		internal Drarivan.C.uBrowse BrowseCar;
		internal System.Windows.Forms.Label Label93;
		internal System.Windows.Forms.Label Label94;
		private System.ComponentModel.IContainer components = null;

		public delegate void ChangeCar(int CustomerID);

		public uHeaderCustomer()
		{
			InitializeComponent();
			DisasbleControl();
		}

		private void DisasbleControl()
		{
			// The add-car button stays visible only in the FClient and PClient editions and is
			// hidden in every other edition.
			if (!(Config.Edition == Config.eEdition.FClient || Config.Edition == Config.eEdition.PClient)) {
				btnAddCar.Visible = false;
			}
		}

		#region "Public Interface"

		/// <summary>
		/// Unboxes the Tag that SetData stores, so it is valid only after SetData has run with one
		/// of the three master types.
		/// </summary>
		internal int CarID {
			get { return (int)txtCarRegistration.Tag; }
		}

		internal int CustomerTypeID {
			get {
				// A DBNull type is written back into the shared row as 0, so reading this property
				// changes _dr.
				if ((_dr["CustomerTypeID"] == System.DBNull.Value)) {
					_dr["CustomerTypeID"] = 0;
				}
				return (int)_dr["CustomerTypeID"];
			}
		}

		internal void SetData(object Master)
		{
			Type m = Master.GetType();
			// Types are compared exactly, so subclasses and any other type fall through and leave
			// the control unchanged. The text box Tags carry the car and customer IDs alongside
			// the shown text.
			if (m == typeof(Quotaion.Master)) {
				Quotaion.Master Quotation = (Quotaion.Master)Master;
				txtCarRegistration.Tag = Quotation.CarID;
				txtCarRegistration.Text = Quotation.CarRegistration;
				txtBrand.Text = Quotation.Brand;
				txtModel.Text = Quotation.Model;
				txtColor.Text = Quotation.Color;
				txtCustomerName.Tag = Quotation.CustomerID;
				txtCustomerName.Text = Quotation.CustomerName;
				_dr = Quotation.CurrentDataRow;
			} else if (m == typeof(AR_Service.Master)) {
				AR_Service.Master ServiceReceipt = (AR_Service.Master)Master;
				txtCarRegistration.Tag = ServiceReceipt.CarID;
				txtCarRegistration.Text = ServiceReceipt.CarRegistration;
				txtBrand.Text = ServiceReceipt.Brand;
				txtModel.Text = ServiceReceipt.Model;
				txtColor.Text = ServiceReceipt.Color;
				txtCustomerName.Tag = ServiceReceipt.CustomerID;
				txtCustomerName.Text = ServiceReceipt.CustomerName;
				_dr = ServiceReceipt.CurrentDataRow;
			} else if (m == typeof(Biz.Bill.ReceiptCar.Master)) {
				Biz.Bill.ReceiptCar.Master ReceiptCar = (Biz.Bill.ReceiptCar.Master)Master;
				txtCarRegistration.Tag = ReceiptCar.CarID;
				txtCarRegistration.Text = ReceiptCar.CarRegistration;
				txtBrand.Text = ReceiptCar.Brand;
				txtModel.Text = ReceiptCar.Model;
				txtColor.Text = ReceiptCar.Color;
				txtCustomerName.Tag = ReceiptCar.CustomerID;
				txtCustomerName.Text = ReceiptCar.CustomerName;
				_dr = ReceiptCar.CurrentDataRow;
			}
		}

		internal void GetData(object Master)
		{
			Type m = Master.GetType();
			if (m == typeof(Quotaion.Master)) {
				Quotaion.Master Quotation = (Quotaion.Master)Master;
				this.SyncCustomerData(Quotation.CurrentDataRow);
			} else if (m == typeof(AR_Service.Master)) {
				AR_Service.Master ServiceReceipt = (AR_Service.Master)Master;
				this.SyncCustomerData(ServiceReceipt.CurrentDataRow);
			} else if (m == typeof(Biz.Bill.ReceiptCar.Master)) {
				Biz.Bill.ReceiptCar.Master ReceiptCar = (Biz.Bill.ReceiptCar.Master)Master;
				this.SyncCustomerData(ReceiptCar.CurrentDataRow);
			}
		}

		/// <summary>
		/// Sets CurrentDataRow to the master's row, then fills the Customers and Cars properties
		/// from _dr. PostCode, CardID and BranchNo are skipped when null; every other field is cast
		/// directly.
		/// </summary>
		private void SyncCustomerData(DataRow dr)
		{
			CarService.C.DataObject.Customers CustomerO = new Customers();
			CustomerO.CurrentDataRow = dr;
			CustomerO.CustomerID = (int)_dr["CustomerID"];
			CustomerO.CustomerName = (string)_dr["CustomerName"];
			CustomerO.Address = (string)_dr["Address"];
			CustomerO.District = (string)_dr["District"];
			CustomerO.Province = (string)_dr["Province"];
			CustomerO.PhoneNo = (string)_dr["PhoneNo"];
			if (!(_dr["PostCode"] == System.DBNull.Value))
				CustomerO.PostCode = (string)_dr["PostCode"];
			if (!(_dr["CardID"] == System.DBNull.Value))
				CustomerO.CardID = (string)_dr["CardID"];
			if (!(_dr["BranchNo"] == System.DBNull.Value))
				CustomerO.BranchNo = (string)_dr["BranchNo"];
			CustomerO.CustomerTypeID = (int)_dr["CustomerTypeID"];

			CustomerO = null;

			CarService.C.DataObject.Cars CarO = new Cars();
			CarO.CurrentDataRow = dr;
			CarO.CarID = (int)_dr["CarID"];
			CarO.CarRegistration = (string)_dr["CarRegistration"];
			CarO.Brand = (string)_dr["Brand"];
			CarO.Model = (string)_dr["Model"];
			CarO.Color = (string)_dr["Color"];
			CarO.EngineNo = (string)_dr["EngineNo"];
			CarO.ChassisNo = (string)_dr["ChassisNo"];
			CarO = null;
		}
		#endregion

		#region "Event Handler"

		private void BrowseCar_ButtonClick(System.Object sender, System.EventArgs e)
		{
			// EventArgs.Empty skips the lookup and resyncs from the current _dr. A cancelled
			// dialog or an empty selection returns with nothing changed.
			if (e != EventArgs.Empty) {
				frmLookup frmLK = new frmLookup(new uListCar(Config.eFormType.frmLookup));
				if (frmLK.ShowDialog() != System.Windows.Forms.DialogResult.OK)
					return;
				if ((frmLK.drSelected == null))
					return;
				_dr = frmLK.drSelected;
				frmLK = null;
			}
			this.SyncMaster();
		}

		private void txtCustomerName_MouseEnter(System.Object sender, System.EventArgs e)
		{
			Drarivan.C.Global.UI.SetToolTip(sender, App.GetCustomerDescription(_dr));
		}

		private void txtCarRegistration_MouseEnter(System.Object sender, System.EventArgs e)
		{
			Drarivan.C.Global.UI.SetToolTip(sender, App.GetCarDescription(_dr));
		}

		private void txtCarRegistration_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Enter (char 13) on a non-empty registration searches cars by that text and takes the
			// first row. No match shows a localized not-found message.
			if (e.KeyChar == (char)13) {
				if (txtCarRegistration.Text == "") {
					return;
				}
				Biz.Customer oCustomer = new Customer();
				DataTable dt = oCustomer.ListCar(txtCarRegistration.Text, null, null, null, null, null, null, null, null, true);

				oCustomer = null;
				if (dt != null && dt.Rows.Count > 0) {
					_dr = dt.Rows[0];
					this.SyncMaster();
				} else {
					MessageBox.Show(Message_Notfound, Drarivan.C.Global.Config.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
			}
			// Runs for every key, including the Enter handled above.
			Drarivan.C.Global.utFormat.ValidateValue(Format.eValidate.Numeric, sender, ref e, 0);
		}

		/// <summary>
		/// Returns Thai text when the language is Thai and English for any other language.
		/// </summary>
		private string Message_Notfound {
			get {
				string message = "ไม่มีข้อมูลรถยนต์";
				if (Config.Language != Config.eLanguage.Thai)
					message = "Not found car information.";
				return message;
			}
		}
		#endregion

		private void btnAddCar_Click(System.Object sender, System.EventArgs e)
		{
			// uCar(0) opens a blank car editor. If the dialog is not confirmed, nothing else
			// happens.
			frmLookup fm = new frmLookup(new uCar(0));
			if (fm.ShowDialog() != DialogResult.OK)
				return;
			fm = null;

			// Commits any open AutoCar transaction before the query below reads the newest car.
			if ((App.DB.GetActiveTransaction(Config.eDBType.AutoCar) != null))
				App.DB.CommitTransaction(Config.eDBType.AutoCar);

			Cars p = new Cars();
			Biz.Customer oCustomer = new Customer();
			// Looks the car up by Cars.GetLastID and takes row 0, so the new car is assumed to be
			// the highest ID.
			_dr = oCustomer.ListCar(null, null, null, null, null, null, null, null, p.GetLastID(null), false).Rows[0];
			p = null;
			oCustomer = null;
			this.SyncMaster();
		}

		/// <summary>
		/// Loads an empty AR_Service master (ID 0) only to get a Master object that can carry _dr
		/// into SetData.
		/// </summary>
		private void SyncMaster()
		{
			DataColumnCollection cols = _dr.Table.Columns;
			AR_Service po = new AR_Service(Config.eDBType.AutoReceipt);
			po.Load(0, null);
			AR_Service.Master Master = po.oMaster;

			// The column takes its type from Master.CarProvince. The row's table must not already
			// hold a CarProvince column, because DataColumnCollection.Add rejects a duplicate
			// name.
			cols.Add(new DataColumn("CarProvince", Master.CarProvince.GetType()));
			// The order matters: the lookup's Province is saved as CarProvince before
			// CustomerProvince overwrites Province.
			_dr["CarProvince"] = _dr["Province"];
			_dr["Province"] = _dr["CustomerProvince"];
			Master.CurrentDataRow = _dr;
			Master.CarID = (int)_dr["CarID"];

			this.SetData(Master);
			po = null;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Layout and text come from the control's resources. The KeyPress, MouseEnter, Click and
		/// ButtonClick handlers above are wired here.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uHeaderCustomer));
			this.GroupBox2 = new System.Windows.Forms.GroupBox();
			this.txtColor = new System.Windows.Forms.TextBox();
			this.txtModel = new System.Windows.Forms.TextBox();
			this.txtBrand = new System.Windows.Forms.TextBox();
			this.label10 = new System.Windows.Forms.Label();
			this.btnAddCar = new System.Windows.Forms.Button();
			this.txtCarRegistration = new System.Windows.Forms.TextBox();
			this.txtCustomerName = new System.Windows.Forms.TextBox();
			this.BrowseCar = new Drarivan.C.uBrowse();
			this.Label93 = new System.Windows.Forms.Label();
			this.Label94 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.GroupBox2.SuspendLayout();
			this.SuspendLayout();
			resources.ApplyResources(this.GroupBox2, "GroupBox2");
			this.GroupBox2.Controls.Add(this.txtColor);
			this.GroupBox2.Controls.Add(this.txtModel);
			this.GroupBox2.Controls.Add(this.txtBrand);
			this.GroupBox2.Controls.Add(this.label10);
			this.GroupBox2.Controls.Add(this.btnAddCar);
			this.GroupBox2.Controls.Add(this.txtCarRegistration);
			this.GroupBox2.Controls.Add(this.txtCustomerName);
			this.GroupBox2.Controls.Add(this.BrowseCar);
			this.GroupBox2.Controls.Add(this.Label93);
			this.GroupBox2.Controls.Add(this.Label94);
			this.GroupBox2.Controls.Add(this.label13);
			this.GroupBox2.Controls.Add(this.label14);
			this.GroupBox2.Name = "GroupBox2";
			this.GroupBox2.TabStop = false;
			resources.ApplyResources(this.txtColor, "txtColor");
			this.txtColor.BackColor = System.Drawing.Color.LightCoral;
			this.txtColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtColor.ForeColor = System.Drawing.Color.Blue;
			this.txtColor.Name = "txtColor";
			this.txtColor.ReadOnly = true;
			resources.ApplyResources(this.txtModel, "txtModel");
			this.txtModel.BackColor = System.Drawing.Color.LightCoral;
			this.txtModel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtModel.ForeColor = System.Drawing.Color.Blue;
			this.txtModel.Name = "txtModel";
			this.txtModel.ReadOnly = true;
			this.txtBrand.BackColor = System.Drawing.Color.LightCoral;
			this.txtBrand.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtBrand.ForeColor = System.Drawing.Color.Blue;
			resources.ApplyResources(this.txtBrand, "txtBrand");
			this.txtBrand.Name = "txtBrand";
			this.txtBrand.ReadOnly = true;
			resources.ApplyResources(this.label10, "label10");
			this.label10.Name = "label10";
			this.btnAddCar.Cursor = System.Windows.Forms.Cursors.Hand;
			resources.ApplyResources(this.btnAddCar, "btnAddCar");
			this.btnAddCar.Name = "btnAddCar";
			this.btnAddCar.Click += new System.EventHandler(this.btnAddCar_Click);
			this.txtCarRegistration.BackColor = System.Drawing.SystemColors.Window;
			this.txtCarRegistration.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCarRegistration.ForeColor = System.Drawing.SystemColors.WindowText;
			resources.ApplyResources(this.txtCarRegistration, "txtCarRegistration");
			this.txtCarRegistration.Name = "txtCarRegistration";
			this.txtCarRegistration.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCarRegistration_KeyPress);
			this.txtCarRegistration.MouseEnter += new System.EventHandler(this.txtCarRegistration_MouseEnter);
			resources.ApplyResources(this.txtCustomerName, "txtCustomerName");
			this.txtCustomerName.BackColor = System.Drawing.Color.LightCoral;
			this.txtCustomerName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtCustomerName.ForeColor = System.Drawing.Color.Blue;
			this.txtCustomerName.Name = "txtCustomerName";
			this.txtCustomerName.ReadOnly = true;
			this.txtCustomerName.MouseEnter += new System.EventHandler(this.txtCustomerName_MouseEnter);
			resources.ApplyResources(this.BrowseCar, "BrowseCar");
			this.BrowseCar.Name = "BrowseCar";
			this.BrowseCar.ButtonClick += new Drarivan.C.uBrowse.buttonClick(this.BrowseCar_ButtonClick);
			resources.ApplyResources(this.Label93, "Label93");
			this.Label93.Name = "Label93";
			resources.ApplyResources(this.Label94, "Label94");
			this.Label94.Name = "Label94";
			resources.ApplyResources(this.label13, "label13");
			this.label13.Name = "label13";
			resources.ApplyResources(this.label14, "label14");
			this.label14.Name = "label14";
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.GroupBox2);
			this.Name = "uHeaderCustomer";
			this.GroupBox2.ResumeLayout(false);
			this.GroupBox2.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
