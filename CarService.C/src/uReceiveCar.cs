/*
 * Shows and edits the intake details of a quotation or service receipt: who brought the car, the
 * mileage, assessor, auditor, receiver and, for receipts only, the mechanic. SetData copies a
 * master's fields into the text boxes and keeps its data row in _dr, and GetData writes the box
 * contents back into a master. The chosen mechanic's id lives boxed in txtMechanicName.Tag, set by
 * SetData or by the mechanic lookup. GetData on a service receipt unboxes that Tag, so one of
 * those must run first.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Drarivan.C;
using Drarivan.C.Global;
using Drarivan.C.Utility;
using CarService.C.Biz;
using CarService.C.Biz.Bill;
using CarService.C.DataObject;

namespace CarService.C
{
	/// <summary>
	/// Intake panel for the person bringing the car, mileage, assessor, auditor, receiver and
	/// mechanic.
	/// </summary>
	public class uReceiveCar : UserControl
	{
		/// <summary>
		/// Row of the last master passed to SetData; SyncMaster and SyncMechnicData read MechanicID
		/// and MechanicName from it.
		/// </summary>
		private System.Data.DataRow _dr;
		internal System.Windows.Forms.TextBox txtBringer;
		internal System.Windows.Forms.Label Label94;
		internal System.Windows.Forms.TextBox txtKiloMeter;
		internal System.Windows.Forms.Label label1;
		internal System.Windows.Forms.TextBox txtAssessor;
		internal System.Windows.Forms.Label label2;
		internal System.Windows.Forms.TextBox txtAuditor;
		internal System.Windows.Forms.Label label3;
		internal System.Windows.Forms.TextBox txtRecipient;
		internal System.Windows.Forms.Label label4;
		internal System.Windows.Forms.Label label6;
		internal System.Windows.Forms.TextBox txtMechanicName;
		internal Drarivan.C.uBrowse BrowseMechanic;
		internal System.Windows.Forms.Panel pnlMechanic;
		private System.ComponentModel.IContainer components = null;

		public uReceiveCar()
		{
			// Logs the UI culture, which ComponentResourceManager uses when InitializeComponent
			// applies the localized resources.
			System.Console.WriteLine(System.Threading.Thread.CurrentThread.CurrentUICulture.Name);
			InitializeComponent();
		}

		#region "Public Interface"

		internal void SetData(object Master)
		{
			// Any type other than Quotaion.Master is cast to AR_Service.Master and throws if it is
			// neither.
			if (Master.GetType() == typeof(Quotaion.Master)) {
				Quotaion.Master Quotation = (Quotaion.Master)Master;
				txtBringer.Text = Quotation.Bringer;
				txtKiloMeter.Text = Quotation.KiloMeter;
				txtAssessor.Text = Quotation.Assessor;
				txtAuditor.Text = Quotation.Auditor;
				txtRecipient.Text = Quotation.Recipient;

				// Quotations carry no mechanic, so the mechanic is reset to id 0 with an empty
				// name.
				txtMechanicName.Tag = 0;
				txtMechanicName.Text = "";
				_dr = Quotation.CurrentDataRow;
			} else {
				AR_Service.Master ServiceReceipt = (AR_Service.Master)Master;
				txtBringer.Text = ServiceReceipt.Bringer;
				txtKiloMeter.Text = ServiceReceipt.Kilometers;
				txtAssessor.Text = ServiceReceipt.Assessor;
				txtAuditor.Text = ServiceReceipt.Auditor;
				txtRecipient.Text = ServiceReceipt.Recipient;

				// The MechanicID property and GetData read this Tag back by unboxing it to int.
				txtMechanicName.Tag = ServiceReceipt.MechanicID;
				txtMechanicName.Text = ServiceReceipt.MechanicName;
				_dr = ServiceReceipt.CurrentDataRow;
			}
		}

		/// <summary>
		/// Unboxes the Tag, which is null until SetData or a mechanic lookup has set it.
		/// </summary>
		internal int MechanicID {
			get { return (int)txtMechanicName.Tag; }
		}

		/// <summary>
		/// Reverse of SetData: box contents are written into the master, and any type other than
		/// Quotaion.Master is cast to AR_Service.Master, throwing if it is neither.
		/// </summary>
		internal void GetData(object Master)
		{
			// Quotations take no mechanic fields; only a service receipt stores MechanicID and
			// MechanicName.
			if (Master.GetType() == typeof(Quotaion.Master)) {
				Quotaion.Master Quotation = (Quotaion.Master)Master;
				Quotation.Bringer = txtBringer.Text;
				Quotation.KiloMeter = txtKiloMeter.Text;
				Quotation.Assessor = txtAssessor.Text;
				Quotation.Auditor = txtAuditor.Text;
				Quotation.Recipient = txtRecipient.Text;
			} else {
				AR_Service.Master ServiceReceipt = (AR_Service.Master)Master;
				ServiceReceipt.Bringer = txtBringer.Text;
				ServiceReceipt.Kilometers = txtKiloMeter.Text;
				ServiceReceipt.Assessor = txtAssessor.Text;
				ServiceReceipt.Auditor = txtAuditor.Text;
				ServiceReceipt.Recipient = txtRecipient.Text;
				// Unboxes the Tag, so a receipt whose mechanic was never set by SetData or a
				// lookup throws here.
				ServiceReceipt.MechanicID = (int)txtMechanicName.Tag;
				ServiceReceipt.MechanicName = txtMechanicName.Text;
			}
		}

		/// <summary>
		/// Fields come from _dr while the object is bound to dr; both rows need a MechanicID and
		/// MechanicName.
		/// </summary>
		private void SyncMechnicData(DataRow dr)
		{
			CarService.C.DataObject.Mechanics oMechanic = new Mechanics();

			oMechanic.CurrentDataRow = dr;
			oMechanic.MechanicID = (int)_dr["MechanicID"];
			oMechanic.MechanicName = (string)_dr["MechanicName"];

			oMechanic = null;
		}
		#endregion

		#region "Event Handler"

		private void BrowseMechanic_ButtonClick(System.Object sender, System.EventArgs e)
		{
			// Cancelling the dialog or closing it with no selected row leaves the current mechanic
			// unchanged.
			frmLookup frm = new frmLookup(new uListMechanic(Config.eFormType.frmLookup));

			if (frm.ShowDialog() != DialogResult.OK)
				return;
			if ((frm.drSelected == null))
				return;

			// Only the text box and its Tag change here; the master's row gets the new mechanic
			// when GetData copies it back.
			this.RefreshMechanic(frm.drSelected);
			frm = null;
		}
		#endregion
		/// <summary>
		/// Uses an empty receipt (id 0) as a carrier so SetData can redisplay _dr; _dr must already
		/// be set and hold MechanicID.
		/// </summary>
		private void SyncMaster()
		{
			DataColumnCollection cols = _dr.Table.Columns;
			AR_Service po = new AR_Service(Config.eDBType.AutoReceipt);
			po.Load(0, null);
			AR_Service.Master Master = po.oMaster;

			Master.CurrentDataRow = _dr;
			// The Master is not a Quotaion.Master, so SetData takes the receipt branch and
			// redisplays every field from this row.
			Master.MechanicID = (int)_dr["MechanicID"];

			this.SetData(Master);
			po = null;
		}

		#region " Function "

		/// <summary>
		/// Reads id and name through the Mechanics object bound to the chosen row rather than by
		/// column name.
		/// </summary>
		private void RefreshMechanic(DataRow dr)
		{
			CarService.C.DataObject.Mechanics oMechanic = new Mechanics();

			oMechanic.CurrentDataRow = dr;
			// The Tag receives whatever id the Mechanics object reads from the selected row, and
			// MechanicID later unboxes it as int.
			txtMechanicName.Tag = oMechanic.MechanicID;
			txtMechanicName.Text = oMechanic.MechanicName;
		}

		#endregion
		private void txtKiloMeter_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Mileage accepts only what the shared Long validator allows; paste is already blocked
			// via ShortcutsEnabled.
			Drarivan.C.Global.utFormat.ValidateValue(Format.eValidate.Long, txtKiloMeter, ref e, 0);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uReceiveCar));
			this.txtBringer = new System.Windows.Forms.TextBox();
			this.Label94 = new System.Windows.Forms.Label();
			this.txtKiloMeter = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.txtAssessor = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.txtAuditor = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.txtRecipient = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.pnlMechanic = new System.Windows.Forms.Panel();
			this.txtMechanicName = new System.Windows.Forms.TextBox();
			this.BrowseMechanic = new Drarivan.C.uBrowse();
			this.pnlMechanic.SuspendLayout();
			this.SuspendLayout();
			resources.ApplyResources(this.txtBringer, "txtBringer");
			this.txtBringer.BackColor = System.Drawing.SystemColors.Window;
			this.txtBringer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtBringer.Name = "txtBringer";
			resources.ApplyResources(this.Label94, "Label94");
			this.Label94.Name = "Label94";
			resources.ApplyResources(this.txtKiloMeter, "txtKiloMeter");
			this.txtKiloMeter.BackColor = System.Drawing.SystemColors.Window;
			this.txtKiloMeter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtKiloMeter.Name = "txtKiloMeter";
			this.txtKiloMeter.ShortcutsEnabled = false;
			this.txtKiloMeter.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtKiloMeter_KeyPress);
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			resources.ApplyResources(this.txtAssessor, "txtAssessor");
			this.txtAssessor.BackColor = System.Drawing.SystemColors.Window;
			this.txtAssessor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtAssessor.Name = "txtAssessor";
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			resources.ApplyResources(this.txtAuditor, "txtAuditor");
			this.txtAuditor.BackColor = System.Drawing.SystemColors.Window;
			this.txtAuditor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtAuditor.Name = "txtAuditor";
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			resources.ApplyResources(this.txtRecipient, "txtRecipient");
			this.txtRecipient.BackColor = System.Drawing.SystemColors.Window;
			this.txtRecipient.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtRecipient.Name = "txtRecipient";
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			resources.ApplyResources(this.label6, "label6");
			this.label6.Name = "label6";
			this.pnlMechanic.Controls.Add(this.txtMechanicName);
			this.pnlMechanic.Controls.Add(this.BrowseMechanic);
			this.pnlMechanic.Controls.Add(this.label6);
			resources.ApplyResources(this.pnlMechanic, "pnlMechanic");
			this.pnlMechanic.Name = "pnlMechanic";
			resources.ApplyResources(this.txtMechanicName, "txtMechanicName");
			this.txtMechanicName.BackColor = System.Drawing.Color.LightCoral;
			this.txtMechanicName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtMechanicName.ForeColor = System.Drawing.Color.Blue;
			this.txtMechanicName.Name = "txtMechanicName";
			this.txtMechanicName.ReadOnly = true;
			resources.ApplyResources(this.BrowseMechanic, "BrowseMechanic");
			this.BrowseMechanic.Name = "BrowseMechanic";
			this.BrowseMechanic.ButtonClick += new Drarivan.C.uBrowse.buttonClick(this.BrowseMechanic_ButtonClick);
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.pnlMechanic);
			this.Controls.Add(this.txtRecipient);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.txtAuditor);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.txtAssessor);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.txtKiloMeter);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.txtBringer);
			this.Controls.Add(this.Label94);
			this.Name = "uReceiveCar";
			this.pnlMechanic.ResumeLayout(false);
			this.pnlMechanic.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
