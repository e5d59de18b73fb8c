namespace CarService.C
{
    partial class uReportTaxBase
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CarService.C.uReportTaxBase));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            this.grid = new System.Windows.Forms.DataGridView();
            this.cBillDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cTaxDocNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cContactName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cTaxID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cNetPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cVatPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cTotal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblCompany = new System.Windows.Forms.Label();
            this.cboCompany = new System.Windows.Forms.ComboBox();
            this.gb.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.SuspendLayout();
            // 
            // cboMonth
            // 
            this.cboMonth.DisplayMember = "Name";
            resources.ApplyResources(this.cboMonth, "cboMonth");
            this.cboMonth.ValueMember = "ID";
            // 
            // cboYear
            // 
            resources.ApplyResources(this.cboYear, "cboYear");
            // 
            // lblYear
            // 
            resources.ApplyResources(this.lblYear, "lblYear");
            // 
            // gb
            // 
            this.gb.Controls.Add(this.lblCompany);
            this.gb.Controls.Add(this.cboCompany);
            this.gb.Controls.SetChildIndex(this.btnSearch, 0);
            this.gb.Controls.SetChildIndex(this.cboYear, 0);
            this.gb.Controls.SetChildIndex(this.cboMonth, 0);
            this.gb.Controls.SetChildIndex(this.Label2, 0);
            this.gb.Controls.SetChildIndex(this.lblYear, 0);
            this.gb.Controls.SetChildIndex(this.cboCompany, 0);
            this.gb.Controls.SetChildIndex(this.lblCompany, 0);
            // 
            // btnSearch
            // 
            this.btnSearch.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Highlight;
            this.btnSearch.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightCyan;
            // 
            // lblRecords
            // 
            resources.ApplyResources(this.lblRecords, "lblRecords");
            // 
            // chkPreview
            // 
            resources.ApplyResources(this.chkPreview, "chkPreview");
            // 
            // btnPrint
            // 
            this.btnPrint.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Highlight;
            this.btnPrint.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightCyan;
            resources.ApplyResources(this.btnPrint, "btnPrint");
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // bw
            // 
            this.bw.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bw_RunWorkerCompleted);
            // 
            // grid
            // 
            this.grid.AllowUserToAddRows = false;
            this.grid.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 10F);
            this.grid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            resources.ApplyResources(this.grid, "grid");
            this.grid.BackgroundColor = System.Drawing.Color.LemonChiffon;
            this.grid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.Red;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 10F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cBillDate,
            this.cTaxDocNo,
            this.cContactName,
            this.cTaxID,
            this.cNetPrice,
            this.cVatPrice,
            this.cTotal});
            this.grid.Name = "grid";
            this.grid.ReadOnly = true;
            this.grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grid.Tag = "ภาษีขาย";
            // 
            // cBillDate
            // 
            this.cBillDate.DataPropertyName = "BillDate";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.Format = "D";
            dataGridViewCellStyle3.NullValue = null;
            this.cBillDate.DefaultCellStyle = dataGridViewCellStyle3;
            resources.ApplyResources(this.cBillDate, "cBillDate");
            this.cBillDate.Name = "cBillDate";
            this.cBillDate.ReadOnly = true;
            // 
            // cTaxDocNo
            // 
            this.cTaxDocNo.DataPropertyName = "TaxDocNo";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.cTaxDocNo.DefaultCellStyle = dataGridViewCellStyle4;
            resources.ApplyResources(this.cTaxDocNo, "cTaxDocNo");
            this.cTaxDocNo.Name = "cTaxDocNo";
            this.cTaxDocNo.ReadOnly = true;
            // 
            // cContactName
            // 
            this.cContactName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.cContactName.DataPropertyName = "ContactName";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.cContactName.DefaultCellStyle = dataGridViewCellStyle5;
            resources.ApplyResources(this.cContactName, "cContactName");
            this.cContactName.Name = "cContactName";
            this.cContactName.ReadOnly = true;
            // 
            // cTaxID
            // 
            this.cTaxID.DataPropertyName = "TaxID";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.cTaxID.DefaultCellStyle = dataGridViewCellStyle6;
            resources.ApplyResources(this.cTaxID, "cTaxID");
            this.cTaxID.Name = "cTaxID";
            this.cTaxID.ReadOnly = true;
            // 
            // cNetPrice
            // 
            this.cNetPrice.DataPropertyName = "NetPrice";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.Format = "N2";
            dataGridViewCellStyle7.NullValue = "0";
            this.cNetPrice.DefaultCellStyle = dataGridViewCellStyle7;
            resources.ApplyResources(this.cNetPrice, "cNetPrice");
            this.cNetPrice.Name = "cNetPrice";
            this.cNetPrice.ReadOnly = true;
            // 
            // cVatPrice
            // 
            this.cVatPrice.DataPropertyName = "VatPrice";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle8.Format = "N2";
            dataGridViewCellStyle8.NullValue = "0";
            this.cVatPrice.DefaultCellStyle = dataGridViewCellStyle8;
            resources.ApplyResources(this.cVatPrice, "cVatPrice");
            this.cVatPrice.Name = "cVatPrice";
            this.cVatPrice.ReadOnly = true;
            // 
            // cTotal
            // 
            this.cTotal.DataPropertyName = "Total";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle9.Format = "N2";
            dataGridViewCellStyle9.NullValue = "0";
            this.cTotal.DefaultCellStyle = dataGridViewCellStyle9;
            resources.ApplyResources(this.cTotal, "cTotal");
            this.cTotal.Name = "cTotal";
            this.cTotal.ReadOnly = true;
            // 
            // lblCompany
            // 
            resources.ApplyResources(this.lblCompany, "lblCompany");
            this.lblCompany.Name = "lblCompany";
            // 
            // cboCompany
            // 
            this.cboCompany.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboCompany, "cboCompany");
            this.cboCompany.FormattingEnabled = true;
            this.cboCompany.Name = "cboCompany";
            // 
            // uReportTaxBase
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grid);
            this.Name = "uReportTaxBase";
            this.Load += new System.EventHandler(this.uReportTaxBase_Load);
            this.Controls.SetChildIndex(this.btnPrint, 0);
            this.Controls.SetChildIndex(this.chkPreview, 0);
            this.Controls.SetChildIndex(this.lblRecords, 0);
            this.Controls.SetChildIndex(this.gb, 0);
            this.Controls.SetChildIndex(this.grid, 0);
            this.gb.ResumeLayout(false);
            this.gb.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
