namespace CarService.C
{
  partial class uReportProfitAndLost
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
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uReportProfitAndLost));
      this.grid = new System.Windows.Forms.DataGridView();
      this.cBillCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.cBillDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.cCustomerName = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.cSumSalePrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.cSumTotalAsset = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.cSumProfit = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.txtCustomerName = new System.Windows.Forms.TextBox();
      this.label2 = new System.Windows.Forms.Label();
      this.cboIncomeType = new System.Windows.Forms.ComboBox();
      this.label1 = new System.Windows.Forms.Label();
      this.uDate = new Drarivan.C.uDateBetween();
      this.gb.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
      this.SuspendLayout();
      // 
      // gb
      // 
      this.gb.Controls.Add(this.uDate);
      this.gb.Controls.Add(this.label1);
      this.gb.Controls.Add(this.cboIncomeType);
      this.gb.Controls.Add(this.txtCustomerName);
      this.gb.Controls.Add(this.label2);
      resources.ApplyResources(this.gb, "gb");
      this.gb.Controls.SetChildIndex(this.btnSearch, 0);
      this.gb.Controls.SetChildIndex(this.label2, 0);
      this.gb.Controls.SetChildIndex(this.txtCustomerName, 0);
      this.gb.Controls.SetChildIndex(this.cboIncomeType, 0);
      this.gb.Controls.SetChildIndex(this.label1, 0);
      this.gb.Controls.SetChildIndex(this.uDate, 0);
      // 
      // btnSearch
      // 
      this.btnSearch.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Highlight;
      this.btnSearch.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightCyan;
      resources.ApplyResources(this.btnSearch, "btnSearch");
      this.btnSearch.Click += new System.EventHandler(this.BtnSearch_Click);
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
      this.btnPrint.Click += new System.EventHandler(this.BtnPrint_Click);
      // 
      // bw
      // 
      this.bw.DoWork += new System.ComponentModel.DoWorkEventHandler(this.Bw_DoWork);
      this.bw.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.Bw_RunWorkerCompleted);
      // 
      // grid
      // 
      this.grid.AllowUserToAddRows = false;
      this.grid.AllowUserToDeleteRows = false;
      dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
      dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 10F);
      this.grid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
      resources.ApplyResources(this.grid, "grid");
      this.grid.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(255)))), ((int)(((byte)(171)))));
      this.grid.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
      dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
      dataGridViewCellStyle2.BackColor = System.Drawing.Color.Red;
      dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 10F);
      dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
      dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
      dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
      dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
      this.grid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
      this.grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cBillCode,
            this.cBillDate,
            this.cCustomerName,
            this.cSumSalePrice,
            this.cSumTotalAsset,
            this.cSumProfit});
      this.grid.DataMember = "ARReceiptList";
      dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
      dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(255)))), ((int)(((byte)(171)))));
      dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 10F);
      dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
      dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.ControlText;
      dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
      dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
      this.grid.DefaultCellStyle = dataGridViewCellStyle3;
      this.grid.Name = "grid";
      this.grid.ReadOnly = true;
      dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
      dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
      dataGridViewCellStyle4.Font = new System.Drawing.Font("Tahoma", 10F);
      dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
      dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.ControlText;
      dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
      dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
      this.grid.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
      this.grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
      this.grid.TabStop = false;
      // 
      // cBillCode
      // 
      this.cBillCode.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
      this.cBillCode.DataPropertyName = "BillCode";
      dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
      dataGridViewCellStyle5.Format = "D";
      dataGridViewCellStyle5.NullValue = null;
      this.cBillCode.DefaultCellStyle = dataGridViewCellStyle5;
      resources.ApplyResources(this.cBillCode, "cBillCode");
      this.cBillCode.Name = "cBillCode";
      this.cBillCode.ReadOnly = true;
      this.cBillCode.Resizable = System.Windows.Forms.DataGridViewTriState.False;
      // 
      // cBillDate
      // 
      this.cBillDate.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
      this.cBillDate.DataPropertyName = "BillDate";
      dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
      dataGridViewCellStyle6.Format = "D";
      dataGridViewCellStyle6.NullValue = null;
      this.cBillDate.DefaultCellStyle = dataGridViewCellStyle6;
      resources.ApplyResources(this.cBillDate, "cBillDate");
      this.cBillDate.Name = "cBillDate";
      this.cBillDate.ReadOnly = true;
      this.cBillDate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
      // 
      // cCustomerName
      // 
      this.cCustomerName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
      this.cCustomerName.DataPropertyName = "CustomerName";
      resources.ApplyResources(this.cCustomerName, "cCustomerName");
      this.cCustomerName.Name = "cCustomerName";
      this.cCustomerName.ReadOnly = true;
      // 
      // cSumSalePrice
      // 
      this.cSumSalePrice.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
      this.cSumSalePrice.DataPropertyName = "SumSalePrice";
      dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
      dataGridViewCellStyle7.Format = "N2";
      dataGridViewCellStyle7.NullValue = null;
      this.cSumSalePrice.DefaultCellStyle = dataGridViewCellStyle7;
      resources.ApplyResources(this.cSumSalePrice, "cSumSalePrice");
      this.cSumSalePrice.Name = "cSumSalePrice";
      this.cSumSalePrice.ReadOnly = true;
      // 
      // cSumTotalAsset
      // 
      this.cSumTotalAsset.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
      this.cSumTotalAsset.DataPropertyName = "SumTotalAsset";
      dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
      dataGridViewCellStyle8.Format = "N2";
      dataGridViewCellStyle8.NullValue = "0";
      this.cSumTotalAsset.DefaultCellStyle = dataGridViewCellStyle8;
      resources.ApplyResources(this.cSumTotalAsset, "cSumTotalAsset");
      this.cSumTotalAsset.Name = "cSumTotalAsset";
      this.cSumTotalAsset.ReadOnly = true;
      this.cSumTotalAsset.Resizable = System.Windows.Forms.DataGridViewTriState.False;
      // 
      // cSumProfit
      // 
      this.cSumProfit.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
      this.cSumProfit.DataPropertyName = "SumProfit";
      dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
      dataGridViewCellStyle9.Format = "N2";
      dataGridViewCellStyle9.NullValue = null;
      this.cSumProfit.DefaultCellStyle = dataGridViewCellStyle9;
      resources.ApplyResources(this.cSumProfit, "cSumProfit");
      this.cSumProfit.Name = "cSumProfit";
      this.cSumProfit.ReadOnly = true;
      // 
      // txtCustomerName
      // 
      this.txtCustomerName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      resources.ApplyResources(this.txtCustomerName, "txtCustomerName");
      this.txtCustomerName.Name = "txtCustomerName";
      this.txtCustomerName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Txt_KeyDown);
      this.txtCustomerName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Txt_KeyPress);
      // 
      // label2
      // 
      resources.ApplyResources(this.label2, "label2");
      this.label2.Name = "label2";
      // 
      // cboIncomeType
      // 
      this.cboIncomeType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
      this.cboIncomeType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
      this.cboIncomeType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      resources.ApplyResources(this.cboIncomeType, "cboIncomeType");
      this.cboIncomeType.Name = "cboIncomeType";
      // 
      // label1
      // 
      resources.ApplyResources(this.label1, "label1");
      this.label1.Name = "label1";
      // 
      // uDate
      // 
      this.uDate.Checked = false;
      this.uDate.DateEnd = new System.DateTime(2021, 1, 11, 0, 0, 0, 0);
      this.uDate.DateStart = new System.DateTime(2020, 10, 11, 0, 0, 0, 0);
      resources.ApplyResources(this.uDate, "uDate");
      this.uDate.Name = "uDate";
      this.uDate.UsedCheckDate = true;
      // 
      // uReportProfitAndLost
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.grid);
      this.Name = "uReportProfitAndLost";
      this.Tag = "กำไรขาดทุน";
      this.Load += new System.EventHandler(this.UReportProfitAndLost_Load);
      this.Controls.SetChildIndex(this.gb, 0);
      this.Controls.SetChildIndex(this.btnPrint, 0);
      this.Controls.SetChildIndex(this.chkPreview, 0);
      this.Controls.SetChildIndex(this.lblRecords, 0);
      this.Controls.SetChildIndex(this.grid, 0);
      this.gb.ResumeLayout(false);
      this.gb.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    internal System.Windows.Forms.DataGridView grid;
    System.Windows.Forms.TextBox txtCustomerName;
    System.Windows.Forms.Label label2;
    internal System.Windows.Forms.ComboBox cboIncomeType;
    System.Windows.Forms.Label label1;
    private System.Windows.Forms.DataGridViewTextBoxColumn cBillCode;
    private System.Windows.Forms.DataGridViewTextBoxColumn cBillDate;
    private System.Windows.Forms.DataGridViewTextBoxColumn cCustomerName;
    private System.Windows.Forms.DataGridViewTextBoxColumn cSumSalePrice;
    private System.Windows.Forms.DataGridViewTextBoxColumn cSumTotalAsset;
    private System.Windows.Forms.DataGridViewTextBoxColumn cSumProfit;
    private Drarivan.C.uDateBetween uDate;
  }
}
