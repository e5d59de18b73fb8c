/*
 * Hosts the report screen. Inside pnl are four tool strips, one per report group, and only one is
 * shown at a time; a group combo box is moved onto whichever strip is visible. The constructor
 * hides buttons according to the product edition. On Load, the combo is filled with the groups
 * whose matching menu on the MDI parent frmMain is enabled. Choosing a group focuses its strip and
 * clicks its checked button, or else its first item, and each button's Click handler passes one
 * report control type and pnl to C.App.UI.ShowControl.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CarService.C;
using C = CarService.C;
using Global = Drarivan.C.Global;

namespace CarService40
{
    /// <summary>
    /// The form keeps no state beyond its designer controls; ActiveControl and the combo's Text are
    /// what tell which group is current.
    /// </summary>
    public class frmReport : Form
    {
        #region " Schemas "
        /// <summary>
        /// The values must stay 0 to 3 with no gaps, because SetReportGroup loops over the count of
        /// values and casts each index back to this enum. The same numbers are stored as combo IDs
        /// and used in its row filters.
        /// </summary>
        private enum eReportGroup : int
        {
            Basic = 0,
            Summary = 1,
            History = 2,
            Analyse = 3,
        }

        /// <summary>
        /// Looks up a fixed key through C.App.Language for each group. The result is the combo's
        /// display text, and it is also what cboReportGroup_SelectedIndexChanged compares and
        /// RefreshReportGroup assigns, so all three rely on this one mapping. A value outside the
        /// enum gives an empty string.
        /// </summary>
        private string ReportGroupName(eReportGroup id)
        {
            switch (id)
            {
                case eReportGroup.Basic:
                    return C.App.Language.GetString("พื้นฐาน");
                case eReportGroup.Summary:
                    return C.App.Language.GetString("สรุป");
                case eReportGroup.History:
                    return C.App.Language.GetString("ประวัติ");
                case eReportGroup.Analyse:
                    return C.App.Language.GetString("วิเคราะห์");
                default:
                    return "";
            }
        }
        #endregion

        #region " Designer "
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Holds the four group strips and is the container passed to ShowControl for every report;
        /// VisibleStrip toggles only its ToolStrip children.
        /// </summary>
        internal Panel pnl;
        internal ToolStrip tsAnalyse;
        internal ToolStripButton tbStockMovement;
        internal ToolStripSeparator SepGoodSale;
        internal ToolStrip tsSummary;
        internal ToolStripButton tbIncome;
        internal ToolStripSeparator toolStripSeparator1;
        internal ToolStripButton tbOutcome;
        internal ToolStripSeparator toolStripSeparator4;
        internal ToolStripButton tbService;
        internal ToolStripSeparator SepService;
        internal ToolStripButton tbProfitAndLost;
        internal ToolStripSeparator SepProfitAndLost;
        internal ToolStripButton tbProfitAndLostPerCar;
        internal ToolStrip tsBasic;
        internal ToolStripButton tbStock;
        internal ToolStripSeparator ToolStripSeparator13;
        /// <summary>
        /// The group selector is created on tsBasic, but RefreshReportGroup adds it to whichever
        /// strip becomes visible, so its owner changes at run time.
        /// </summary>
        internal ToolStripComboBox cboReportGroup;
        internal ToolStrip tsHistory;
        internal ToolStripButton tbBuy;
        internal ToolStripSeparator toolStripSeparator3;
        internal ToolStripButton tbSale;
        internal ToolStripSeparator toolStripSeparator7;
        internal ToolStripButton tbCashDrawer;
        internal ToolStripButton tbCustomer;
        internal ToolStripSeparator toolStripSeparator8;
        internal ToolStripButton tbSupplier;
        internal ToolStripSeparator toolStripSeparator10;
        internal ToolStripButton tbMailingList;
        internal ToolStripSeparator sepListTax;
        internal ToolStripButton tbTaxBuy;
        internal ToolStripSeparator toolStripSeparator12;
        internal ToolStripButton tbTaxSale;
        internal ToolStripButton tbGoodSale;
        internal ToolStripSeparator SepAnalyze;
        internal ToolStripButton tbAnalyze;
        internal ToolStripButton tbListTax;
        internal ToolStripSeparator sepTaxBuy;
        internal ToolStripSeparator toolStripSeparator5;
        internal ToolStripButton tbPerformance;
        internal ToolStripSeparator toolStripSeparator2;
        internal ToolStripButton tbReportOverdue;
        internal ToolStripSeparator toolStripSeparator6;
        internal ToolStripButton tbStockNotMovement;
        internal ToolStripSeparator SepBelowBuy;
        internal ToolStripButton tbBelowBuy;

        /// <summary>
        /// The designer container is disposed only on an explicit dispose and only when it was
        /// created; the base Form then disposes the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each strip gets its buttons and separators in display order, with text and images taken
        /// from the form's resources. Every strip's ItemClicked goes to ItemClicked, each button's
        /// Click goes to its own report handler, and the form wires Load and KeyDown.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmReport));
            this.pnl = new Panel();
            this.tsHistory = new ToolStrip();
            this.tbBuy = new ToolStripButton();
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.tbSale = new ToolStripButton();
            this.toolStripSeparator7 = new ToolStripSeparator();
            this.tbCashDrawer = new ToolStripButton();
            this.tsAnalyse = new ToolStrip();
            this.tbGoodSale = new ToolStripButton();
            this.SepGoodSale = new ToolStripSeparator();
            this.tbAnalyze = new ToolStripButton();
            this.SepAnalyze = new ToolStripSeparator();
            this.tbStockMovement = new ToolStripButton();
            this.toolStripSeparator6 = new ToolStripSeparator();
            this.tbStockNotMovement = new ToolStripButton();
            this.SepBelowBuy = new ToolStripSeparator();
            this.tbBelowBuy = new ToolStripButton();
            this.tsSummary = new ToolStrip();
            this.tbIncome = new ToolStripButton();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.tbOutcome = new ToolStripButton();
            this.toolStripSeparator4 = new ToolStripSeparator();
            this.tbService = new ToolStripButton();
            this.SepService = new ToolStripSeparator();
            this.tbProfitAndLost = new ToolStripButton();
            this.SepProfitAndLost = new ToolStripSeparator();
            this.tbProfitAndLostPerCar = new ToolStripButton();
            this.toolStripSeparator5 = new ToolStripSeparator();
            this.tbPerformance = new ToolStripButton();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.tbReportOverdue = new ToolStripButton();
            this.tsBasic = new ToolStrip();
            this.tbStock = new ToolStripButton();
            this.ToolStripSeparator13 = new ToolStripSeparator();
            this.cboReportGroup = new ToolStripComboBox();
            this.tbCustomer = new ToolStripButton();
            this.toolStripSeparator8 = new ToolStripSeparator();
            this.tbSupplier = new ToolStripButton();
            this.toolStripSeparator10 = new ToolStripSeparator();
            this.tbMailingList = new ToolStripButton();
            this.toolStripSeparator12 = new ToolStripSeparator();
            this.tbListTax = new ToolStripButton();
            this.sepListTax = new ToolStripSeparator();
            this.tbTaxBuy = new ToolStripButton();
            this.sepTaxBuy = new ToolStripSeparator();
            this.tbTaxSale = new ToolStripButton();
            this.pnl.SuspendLayout();
            this.tsHistory.SuspendLayout();
            this.tsAnalyse.SuspendLayout();
            this.tsSummary.SuspendLayout();
            this.tsBasic.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnl
            // 
            this.pnl.Controls.Add(this.tsHistory);
            this.pnl.Controls.Add(this.tsAnalyse);
            this.pnl.Controls.Add(this.tsSummary);
            this.pnl.Controls.Add(this.tsBasic);
            resources.ApplyResources(this.pnl, "pnl");
            this.pnl.Name = "pnl";
            // 
            // tsHistory
            // 
            resources.ApplyResources(this.tsHistory, "tsHistory");
            this.tsHistory.BackColor = System.Drawing.Color.Red;
            this.tsHistory.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.tsHistory.Items.AddRange(new ToolStripItem[] { this.tbBuy, this.toolStripSeparator3, this.tbSale, this.toolStripSeparator7, this.tbCashDrawer });
            this.tsHistory.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.tsHistory.Name = "tsHistory";
            this.tsHistory.ItemClicked += new ToolStripItemClickedEventHandler(this.ItemClicked);
            // 
            // tbBuy
            // 
            resources.ApplyResources(this.tbBuy, "tbBuy");
            this.tbBuy.Name = "tbBuy";
            this.tbBuy.Click += new EventHandler(this.tbBuy_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // tbSale
            // 
            resources.ApplyResources(this.tbSale, "tbSale");
            this.tbSale.Name = "tbSale";
            this.tbSale.Click += new EventHandler(this.tbSale_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            resources.ApplyResources(this.toolStripSeparator7, "toolStripSeparator7");
            // 
            // tbCashDrawer
            // 
            resources.ApplyResources(this.tbCashDrawer, "tbCashDrawer");
            this.tbCashDrawer.Name = "tbCashDrawer";
            this.tbCashDrawer.Click += new EventHandler(this.tbCashDrawer_Click);
            // 
            // tsAnalyse
            // 
            resources.ApplyResources(this.tsAnalyse, "tsAnalyse");
            this.tsAnalyse.BackColor = System.Drawing.Color.Red;
            this.tsAnalyse.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.tsAnalyse.Items.AddRange(new ToolStripItem[] { this.tbGoodSale, this.SepGoodSale, this.tbAnalyze, this.SepAnalyze, this.tbStockMovement, this.toolStripSeparator6, this.tbStockNotMovement, this.SepBelowBuy, this.tbBelowBuy });
            this.tsAnalyse.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.tsAnalyse.Name = "tsAnalyse";
            this.tsAnalyse.ItemClicked += new ToolStripItemClickedEventHandler(this.ItemClicked);
            // 
            // tbGoodSale
            // 
            resources.ApplyResources(this.tbGoodSale, "tbGoodSale");
            this.tbGoodSale.Name = "tbGoodSale";
            this.tbGoodSale.Click += new EventHandler(this.tbGoodSale_Click);
            // 
            // SepGoodSale
            // 
            this.SepGoodSale.Name = "SepGoodSale";
            resources.ApplyResources(this.SepGoodSale, "SepGoodSale");
            // 
            // tbAnalyze
            // 
            resources.ApplyResources(this.tbAnalyze, "tbAnalyze");
            this.tbAnalyze.Name = "tbAnalyze";
            this.tbAnalyze.Click += new EventHandler(this.tbAnalyze_Click);
            // 
            // SepAnalyze
            // 
            this.SepAnalyze.Name = "SepAnalyze";
            resources.ApplyResources(this.SepAnalyze, "SepAnalyze");
            // 
            // tbStockMovement
            // 
            resources.ApplyResources(this.tbStockMovement, "tbStockMovement");
            this.tbStockMovement.Name = "tbStockMovement";
            this.tbStockMovement.Click += new EventHandler(this.tbStockMovement_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
            // 
            // tbStockNotMovement
            // 
            resources.ApplyResources(this.tbStockNotMovement, "tbStockNotMovement");
            this.tbStockNotMovement.Name = "tbStockNotMovement";
            this.tbStockNotMovement.Click += new EventHandler(this.tbStockNotMovement_Click);
            // 
            // SepBelowBuy
            // 
            this.SepBelowBuy.Name = "SepBelowBuy";
            resources.ApplyResources(this.SepBelowBuy, "SepBelowBuy");
            // 
            // tbBelowBuy
            // 
            resources.ApplyResources(this.tbBelowBuy, "tbBelowBuy");
            this.tbBelowBuy.Name = "tbBelowBuy";
            this.tbBelowBuy.Click += new EventHandler(this.tbBelowBuy_Click);
            // 
            // tsSummary
            // 
            resources.ApplyResources(this.tsSummary, "tsSummary");
            this.tsSummary.BackColor = System.Drawing.Color.Red;
            this.tsSummary.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.tsSummary.Items.AddRange(new ToolStripItem[] { this.tbIncome, this.toolStripSeparator1, this.tbOutcome, this.toolStripSeparator4, this.tbService, this.SepService, this.tbProfitAndLost, this.SepProfitAndLost, this.tbProfitAndLostPerCar, this.toolStripSeparator5, this.tbPerformance, this.toolStripSeparator2, this.tbReportOverdue });
            this.tsSummary.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.tsSummary.Name = "tsSummary";
            this.tsSummary.ItemClicked += new ToolStripItemClickedEventHandler(this.ItemClicked);
            // 
            // tbIncome
            // 
            resources.ApplyResources(this.tbIncome, "tbIncome");
            this.tbIncome.Name = "tbIncome";
            this.tbIncome.Click += new EventHandler(this.tbIncome_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // tbOutcome
            // 
            resources.ApplyResources(this.tbOutcome, "tbOutcome");
            this.tbOutcome.Name = "tbOutcome";
            this.tbOutcome.Click += new EventHandler(this.tbOutcome_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // tbService
            // 
            resources.ApplyResources(this.tbService, "tbService");
            this.tbService.Name = "tbService";
            this.tbService.Click += new EventHandler(this.TbService_Click);
            // 
            // SepService
            // 
            this.SepService.Name = "SepService";
            resources.ApplyResources(this.SepService, "SepService");
            // 
            // tbProfitAndLost
            // 
            resources.ApplyResources(this.tbProfitAndLost, "tbProfitAndLost");
            this.tbProfitAndLost.Name = "tbProfitAndLost";
            this.tbProfitAndLost.Click += new EventHandler(this.TbProfitAndLost_Click);
            // 
            // SepProfitAndLost
            // 
            this.SepProfitAndLost.Name = "SepProfitAndLost";
            resources.ApplyResources(this.SepProfitAndLost, "SepProfitAndLost");
            // 
            // tbProfitAndLostPerCar
            // 
            resources.ApplyResources(this.tbProfitAndLostPerCar, "tbProfitAndLostPerCar");
            this.tbProfitAndLostPerCar.Name = "tbProfitAndLostPerCar";
            this.tbProfitAndLostPerCar.Click += new EventHandler(this.TbProfitAndLostPerCar_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            // 
            // tbPerformance
            // 
            resources.ApplyResources(this.tbPerformance, "tbPerformance");
            this.tbPerformance.Name = "tbPerformance";
            this.tbPerformance.Click += new EventHandler(this.tbPerformance_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // tbReportOverdue
            // 
            resources.ApplyResources(this.tbReportOverdue, "tbReportOverdue");
            this.tbReportOverdue.Name = "tbReportOverdue";
            this.tbReportOverdue.Click += new EventHandler(this.tbReportOverdue_Click);
            // 
            // tsBasic
            // 
            resources.ApplyResources(this.tsBasic, "tsBasic");
            this.tsBasic.BackColor = System.Drawing.Color.Red;
            this.tsBasic.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.tsBasic.Items.AddRange(new ToolStripItem[] { this.tbStock, this.ToolStripSeparator13, this.cboReportGroup, this.tbCustomer, this.toolStripSeparator8, this.tbSupplier, this.toolStripSeparator10, this.tbMailingList, this.toolStripSeparator12, this.tbListTax, this.sepListTax, this.tbTaxBuy, this.sepTaxBuy, this.tbTaxSale });
            this.tsBasic.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.tsBasic.Name = "tsBasic";
            this.tsBasic.ItemClicked += new ToolStripItemClickedEventHandler(this.ItemClicked);
            // 
            // tbStock
            // 
            resources.ApplyResources(this.tbStock, "tbStock");
            this.tbStock.Name = "tbStock";
            this.tbStock.Click += new EventHandler(this.tbStock_Click);
            // 
            // ToolStripSeparator13
            // 
            this.ToolStripSeparator13.Name = "ToolStripSeparator13";
            resources.ApplyResources(this.ToolStripSeparator13, "ToolStripSeparator13");
            // 
            // cboReportGroup
            // 
            this.cboReportGroup.Alignment = ToolStripItemAlignment.Right;
            this.cboReportGroup.DropDownStyle = ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboReportGroup, "cboReportGroup");
            this.cboReportGroup.Name = "cboReportGroup";
            this.cboReportGroup.SelectedIndexChanged += new EventHandler(this.cboReportGroup_SelectedIndexChanged);
            // 
            // tbCustomer
            // 
            resources.ApplyResources(this.tbCustomer, "tbCustomer");
            this.tbCustomer.Name = "tbCustomer";
            this.tbCustomer.Click += new EventHandler(this.tbCustomer_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            resources.ApplyResources(this.toolStripSeparator8, "toolStripSeparator8");
            // 
            // tbSupplier
            // 
            resources.ApplyResources(this.tbSupplier, "tbSupplier");
            this.tbSupplier.Name = "tbSupplier";
            this.tbSupplier.Click += new EventHandler(this.tbSupplier_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            resources.ApplyResources(this.toolStripSeparator10, "toolStripSeparator10");
            // 
            // tbMailingList
            // 
            resources.ApplyResources(this.tbMailingList, "tbMailingList");
            this.tbMailingList.Name = "tbMailingList";
            this.tbMailingList.Click += new EventHandler(this.tbMailingList_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            resources.ApplyResources(this.toolStripSeparator12, "toolStripSeparator12");
            // 
            // tbListTax
            // 
            resources.ApplyResources(this.tbListTax, "tbListTax");
            this.tbListTax.Name = "tbListTax";
            this.tbListTax.Click += new EventHandler(this.tbListTax_Click);
            // 
            // sepListTax
            // 
            this.sepListTax.Name = "sepListTax";
            resources.ApplyResources(this.sepListTax, "sepListTax");
            // 
            // tbTaxBuy
            // 
            resources.ApplyResources(this.tbTaxBuy, "tbTaxBuy");
            this.tbTaxBuy.Name = "tbTaxBuy";
            this.tbTaxBuy.Click += new EventHandler(this.tbTaxBuy_Click);
            // 
            // sepTaxBuy
            // 
            this.sepTaxBuy.Name = "sepTaxBuy";
            resources.ApplyResources(this.sepTaxBuy, "sepTaxBuy");
            // 
            // tbTaxSale
            // 
            resources.ApplyResources(this.tbTaxSale, "tbTaxSale");
            this.tbTaxSale.Name = "tbTaxSale";
            this.tbTaxSale.Click += new EventHandler(this.tbTaxSale_Click);
            // 
            // frmReport
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.pnl);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "frmReport";
            this.Load += new EventHandler(this.frmReport_Load);
            this.KeyDown += new KeyEventHandler(this.frmReport_KeyDown);
            this.pnl.ResumeLayout(false);
            this.tsHistory.ResumeLayout(false);
            this.tsHistory.PerformLayout();
            this.tsAnalyse.ResumeLayout(false);
            this.tsAnalyse.PerformLayout();
            this.tsSummary.ResumeLayout(false);
            this.tsSummary.PerformLayout();
            this.tsBasic.ResumeLayout(false);
            this.tsBasic.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        #region " Constructors "
        /// <summary>
        /// Create a new frmReport.
        /// </summary>
        /// <remarks>
        /// คลาสสร้างใหม่ เพื่อใช้เรียกดูรายงาน
        /// </remarks>
        public frmReport()
        {
            // The controls must exist before DisableMenu can hide any of them.
            InitializeComponent();
            DisableMenu();
        }
        #endregion

        #region " Methods "
        /// <summary>
        /// Remove unused menu
        /// </summary>
        private void DisableMenu()
        {
            // Editions are nested: CarBodyShop keeps every button, CarWorkshop loses only the four
            // button and separator pairs below, and any other edition also loses the inner block.
            // Each button is hidden together with its separator so that no stray divider remains.
            if (!(Global.Config.Edition == Global.Config.eEdition.CarBodyShop))
            {
                tbPerformance.Visible = false; toolStripSeparator5.Visible = false;
                tbReportOverdue.Visible = false; toolStripSeparator2.Visible = false;
                tbStockNotMovement.Visible = false; toolStripSeparator6.Visible = false;
                tbBelowBuy.Visible = false; SepBelowBuy.Visible = false;

                // In these editions every Analyse button ends up hidden, and History keeps only
                // tbCashDrawer.
                if (!(Global.Config.Edition == Global.Config.eEdition.CarWorkshop))
                {
                    SepService.Visible = false;
                    tbProfitAndLost.Visible = false;
                    SepProfitAndLost.Visible = false;
                    tbProfitAndLostPerCar.Visible = false;

                    tbStockMovement.Visible = false; SepGoodSale.Visible = false;
                    toolStripSeparator12.Visible = false;
                    tbListTax.Visible = false; sepListTax.Visible = false;
                    tbTaxBuy.Visible = false; sepTaxBuy.Visible = false;
                    tbTaxSale.Visible = false;

                    tbAnalyze.Visible = false; SepAnalyze.Visible = false;
                    tbGoodSale.Visible = false; SepGoodSale.Visible = false;
                    tbBuy.Visible = false; toolStripSeparator3.Visible = false;
                    tbSale.Visible = false; toolStripSeparator7.Visible = false;

                    // Hidden buttons stay in Items, so CheckDefaultClick would otherwise pick the
                    // hidden tbBuy as item 0 of tsHistory. Checking tbCashDrawer makes it the
                    // History default instead.
                    tbCashDrawer.Checked = true;
                }
            }
        }

        /// <summary>
        /// Set report group.
        /// </summary>
        private void SetReportGroup()
        {
            // Builds one row per group, with ID as the enum number and Name as its localized text,
            // then drops the groups whose menu on frmMain is disabled and binds the rest to the
            // combo.
            ComboBox cbo;
            DataTable data = Global.UI.NewListDataTable;
            DataRow row;
            // Runs from 0 to count minus 1, which is 0..3 for the four groups, so each index casts
            // to a real group only while the enum stays contiguous from 0.
            for (int iEnum = 0; iEnum <= Enum.GetValues(typeof(eReportGroup)).Length - 1; iEnum++)
            {
                row = data.NewRow();
                row["ID"] = iEnum;
                row["Name"] = ReportGroupName((eReportGroup)iEnum);
                data.Rows.Add(row);
            }

            // The data binding members are set on the WinForms ComboBox that the ToolStripComboBox
            // hosts.
            cbo = this.cboReportGroup.ComboBox;
            cbo.DisplayMember = "Name";
            cbo.ValueMember = "ID";

            // Requires the form to be an MDI child of frmMain by Load time; the parent's four
            // report menus decide which groups are offered.
            frmMain f = (frmMain)MdiParent;
            if (!f.mnuReportBasic.Enabled)
            {
                // Each filter keeps the rows whose ID differs from one group, so "ID<>0" drops
                // Basic. CopyToDataTable needs at least one remaining row, so at least one report
                // menu is expected to be enabled.
                data = data.Select("ID<>" + ((int)eReportGroup.Basic).ToString()).CopyToDataTable();
            }
            if (!f.mnuReportSummary.Enabled)
            {
                data = data.Select("ID<>" + ((int)eReportGroup.Summary).ToString()).CopyToDataTable();
            }
            if (!f.mnuReportHistory.Enabled)
            {
                data = data.Select("ID<>" + ((int)eReportGroup.History).ToString()).CopyToDataTable();
            }
            if (!f.mnuReportAnalyse.Enabled)
            {
                data = data.Select("ID<>" + ((int)eReportGroup.Analyse).ToString()).CopyToDataTable();
            }

            // Binding happens after DisplayMember and ValueMember are set, so the combo shows
            // names and stores IDs. Binding can also raise SelectedIndexChanged, which opens the
            // first listed group.
            cbo.DataSource = data;
        }

        /// <summary>
        /// Set report group.
        /// </summary>
        private void cboReportGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The combo is disabled only while RefreshReportGroup sets its text; returning here
            // stops that update from running RefreshUI again.
            if (!cboReportGroup.Enabled) return;
            // Matches by displayed text rather than by value, so it depends on ReportGroupName
            // returning the same strings as the bound rows. Unmatched text falls back to tsBasic.
            string text = cboReportGroup.Text;
            if (text == this.ReportGroupName(eReportGroup.Basic))
                this.ActiveControl = tsBasic;
            else if (text == this.ReportGroupName(eReportGroup.Summary))
                this.ActiveControl = tsSummary;
            else if (text == this.ReportGroupName(eReportGroup.History))
                this.ActiveControl = tsHistory;
            else if (text == this.ReportGroupName(eReportGroup.Analyse))
                this.ActiveControl = tsAnalyse;
            else
                this.ActiveControl = tsBasic;
            // ActiveControl was just set to a strip, and RefreshUI(null) reads it back to find the
            // group and open its default report.
            RefreshUI(null);
        }

        /// <summary>
        /// Refresh UI
        /// </summary>
        private void RefreshUI(ToolStripButton tb)
        {
            // With no button, the group comes from ActiveControl and its default report is clicked
            // first. With a button, that button has just been clicked, so only its owner strip is
            // used. In both cases that strip then becomes the visible one.
            ToolStrip ts;
            if (tb == null)
            {
                // The cast assumes ActiveControl is one of the four strips, as set by the combo
                // handler.
                ts = (ToolStrip)this.ActiveControl;
                CheckDefaultClick(ts);
            }
            else
            {
                ts = tb.Owner;
            }
            VisibleStrip(ts);
            ts = null;
        }

        /// <summary>
        /// Visible StripMenu
        /// </summary>
        private void VisibleStrip(ToolStrip ts)
        {
            // Shows only the strip whose Name matches ts and hides the other ToolStrip children of
            // pnl; children of pnl that are not strips are left as they are.
            foreach (Control control in pnl.Controls)
            {
                if (control is ToolStrip)
                {
                    if (control.Name == ts.Name)
                    {
                        control.Visible = true;
                    }
                    else
                    {
                        control.Visible = false;
                    }
                }
            }
            // The combo is moved after visibility is set so that it sits on the strip the user now
            // sees.
            RefreshReportGroup(ts);
        }

        private void RefreshReportGroup(ToolStrip ts)
        {
            // A ToolStripItem has one owner, so adding the combo here takes it off the strip it
            // was on and appends it at the end.
            ts.Items.Add(this.cboReportGroup);
            // Disabling first makes cboReportGroup_SelectedIndexChanged return early while Text
            // changes below, which keeps it from looping back into RefreshUI.
            this.cboReportGroup.Enabled = false;
            string name = ts.Name;
            if (name == tsBasic.Name)
                cboReportGroup.Text = ReportGroupName(eReportGroup.Basic);
            else if (name == tsSummary.Name)
                cboReportGroup.Text = ReportGroupName(eReportGroup.Summary);
            else if (name == tsAnalyse.Name)
                cboReportGroup.Text = ReportGroupName(eReportGroup.Analyse);
            else if (name == tsHistory.Name)
                cboReportGroup.Text = ReportGroupName(eReportGroup.History);
            // Re-enabled so that later choices by the user are handled again.
            this.cboReportGroup.Enabled = true;
        }

        /// <summary>
        /// Check default button click.
        /// </summary>
        /// <remarks>
        /// ตรวจสอบ ทำการ Click ที่ปุ่มที่มีการ Default ไว้
        /// </remarks>
        private void CheckDefaultClick(ToolStrip ts)
        {
            // Scans in item order and skips non-button items such as separators and the moved
            // combo; the first checked button found is clicked. If none is checked, item 0 is
            // clicked, which is tbStock on tsBasic or tbIncome on tsSummary.
            foreach (ToolStripItem item in ts.Items)
            {
                if (item is ToolStripButton)
                {
                    ToolStripButton _tb = (ToolStripButton)item;
                    if (_tb.Checked)
                    {
                        ts.Items[_tb.Name].PerformClick();
                        return;
                    }
                }
            }
            ts.Items[0].PerformClick();
        }

        /// <summary>
        /// Item checked ToobarStrip of Reports.
        /// </summary>
        private void ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Shared by all four strips. Only buttons count, so a click on a separator or on the
            // combo is ignored.
            ToolStripButton tb = e.ClickedItem as ToolStripButton;
            if (tb == null) return;
            // Passes the original arguments to C.App.UI.ItemChecked, then refreshes from the
            // clicked button so that its owner strip stays visible and the combo shows its group.
            C.App.UI.ItemChecked(sender, e);
            RefreshUI(tb);
        }

        /// <summary>
        /// Method this event.
        /// </summary>
        private void TbProfitAndLost_Click(object sender, EventArgs e)
        {
            // Every report handler in this form follows this pattern: one report control type,
            // with pnl as the container, is passed to C.App.UI.ShowControl.
            C.App.UI.ShowControl(typeof(uReportProfitAndLost), this.pnl, null, "u");
        }

        /// <summary>
        /// Method this event.
        /// </summary>
        private void TbProfitAndLostPerCar_Click(object sender, EventArgs e)
        {
            C.App.UI.ShowControl(typeof(uReportProfitPerCar), this.pnl, null, "u");
        }

        /// <summary>
        /// Method this event.
        /// </summary>
        private void TbService_Click(object sender, EventArgs e)
        {
            C.App.UI.ShowControl(typeof(uReportSummaryService), this.pnl, null, "u");
        }

        /// <summary>
        /// Method this event.
        /// </summary>
        private void tbIncome_Click(object sender, EventArgs e)
        {
            C.App.UI.ShowControl(typeof(uReportSummaryIncome), this.pnl, null, "u");
        }

        /// <summary>
        /// Method this event.
        /// </summary>
        private void tbStock_Click(object sender, EventArgs e)
        {
            C.App.UI.ShowControl(typeof(uReportProduct), this.pnl, null, "u");
        }

        /// <summary>
        /// This is the History default in editions where DisableMenu checks tbCashDrawer.
        /// </summary>
        private void tbCashDrawer_Click(object sender, EventArgs e)
        {
            C.App.UI.ShowControl(typeof(uReportCashDrawer), this.pnl, null, "u");
        }

        /// <summary>
        /// Method this event.
        /// </summary>
        private void tbTaxBuy_Click(object sender, EventArgs e)
        {
            C.App.UI.ShowControl(typeof(uReportTaxBuy), this.pnl, null, "u");
        }

        /// <summary>
        /// Method this event.
        /// </summary>
        private void tbTaxSale_Click(object sender, EventArgs e)
        {
            C.App.UI.ShowControl(typeof(uReportTaxSale), this.pnl, null, "u");
        }

        /// <summary>
        /// Method this event.
        /// </summary>
        private void tbCustomer_Click(object sender, EventArgs e)
        {
            C.App.UI.ShowControl(typeof(uReportCustomer), this.pnl, null, "u");
        }

        /// <summary>
        /// Method this event.
        /// </summary>
        private void tbSupplier_Click(object sender, EventArgs e)
        {
            C.App.UI.ShowControl(typeof(uReportSupplier), this.pnl, null, "u");
        }

        /// <summary>
        /// Method this event.
        /// </summary>
        private void tbMailingList_Click(object sender, EventArgs e)
        {
            C.App.UI.ShowControl(typeof(uReportMailingList), this.pnl, null, "u");
        }

        /// <summary>
        /// Method this event.
        /// </summary>
        private void tbBuy_Click(object sender, EventArgs e)
        {
            // This button is hidden unless the edition is CarBodyShop or CarWorkshop.
            C.App.UI.ShowControl(typeof(uReportHistoryBuy), this.pnl, null, "u");
        }

        /// <summary>
        /// Method this event.
        /// </summary>
        private void tbSale_Click(object sender, EventArgs e)
        {
            C.App.UI.ShowControl(typeof(uReportHistorySale), this.pnl, null, "u");
        }

        /// <summary>
        /// Method this event.
        /// </summary>
        private void tbOutcome_Click(object sender, EventArgs e)
        {
            C.App.UI.ShowControl(typeof(uReportSummaryOutcome), this.pnl, null, "u");
        }

        /// <summary>
        /// Method this event.
        /// </summary>
        private void tbGoodSale_Click(object sender, EventArgs e)
        {
            C.App.UI.ShowControl(typeof(uReportGoodSale), this.pnl, null, "u");
        }

        /// <summary>
        /// Method this event.
        /// </summary>
        private void tbAnalyze_Click(object sender, EventArgs e)
        {
            C.App.UI.ShowControl(typeof(uReportGoodCustomer), this.pnl, null, "u");
        }

        /// <summary>
        /// Method this event.
        /// </summary>
        private void tbStockMovement_Click(object sender, EventArgs e)
        {
            // Reachable only in the CarBodyShop and CarWorkshop editions, because DisableMenu
            // hides this button elsewhere.
            C.App.UI.ShowControl(typeof(uReportStockMovement), this.pnl, null, "u");
        }

        /// <summary>
        /// Method this event.
        /// </summary>
        private void tbStockNotMovement_Click(object sender, EventArgs e)
        {
            // Reachable only in the CarBodyShop edition; every other edition hides this button.
            C.App.UI.ShowControl(typeof(uReportStockNotMovement), this.pnl, null, "u");
        }

        /// <summary>
        /// Handles the Click event of the tbBelowBuy control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void tbBelowBuy_Click(object sender, EventArgs e)
        {
            // Reachable only in the CarBodyShop edition, because the outer block of DisableMenu
            // hides it elsewhere.
            C.App.UI.ShowControl(typeof(uReportBelowBuy), this.pnl, null, "u");
        }

        /// <summary>
        /// Handles the Load event of the frmReport control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void frmReport_Load(object sender, EventArgs e)
        {
            // This runs on Load rather than in the constructor because SetReportGroup reads
            // MdiParent, which a caller can set only after construction.
            SetReportGroup();
        }

        /// <summary>
        /// Handles the Click event of the tbListTax control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void tbListTax_Click(object sender, EventArgs e)
        {
            // Reachable only in the CarBodyShop and CarWorkshop editions.
            C.App.UI.ShowControl(typeof(uReportListTax), this.pnl, null, "u");
        }

        /// <summary>
        /// Handles the Click event of the tbPerformance control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void tbPerformance_Click(object sender, EventArgs e)
        {
            // Reachable only in the CarBodyShop edition.
            C.App.UI.ShowControl(typeof(uReportPerformance), this.pnl, null, "u");
        }

        /// <summary>
        /// Handles the Click event of the tbReportOverdue control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void tbReportOverdue_Click(object sender, EventArgs e)
        {
            // Reachable only in the CarBodyShop edition.
            C.App.UI.ShowControl(typeof(uReportOverdue), this.pnl, null, "u");
        }

        /// <summary>
        /// Handles the KeyDown event of the frmReport control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.KeyEventArgs" /> instance containing the event data.</param>
        private void frmReport_KeyDown(object sender, KeyEventArgs e)
        {
            // Forwards the key to the active control's own Keydown only when its exact runtime
            // type is one of the listed report controls, so a subclass does not match. Any other
            // focused control, such as a strip, receives nothing from here.
            Type type = this.ActiveControl.GetType();
            if (type == typeof(uReportProduct))
                ((uReportProduct)this.ActiveControl).Keydown(e);
            else if (type == typeof(uReportCustomer))
                ((uReportCustomer)this.ActiveControl).Keydown(e);
            else if (type == typeof(uReportSupplier))
                ((uReportSupplier)this.ActiveControl).Keydown(e);
            else if (type == typeof(uReportMailingList))
                ((uReportMailingList)this.ActiveControl).Keydown(e);
            else if (type == typeof(uReportListTax))
                ((uReportListTax)this.ActiveControl).Keydown(e);
            else if (type == typeof(uReportTaxBuy))
                ((uReportTaxBuy)this.ActiveControl).Keydown(e);
            else if (type == typeof(uReportTaxSale))
                ((uReportTaxSale)this.ActiveControl).Keydown(e);
            else if (type == typeof(uReportSummaryIncome))
                ((uReportSummaryIncome)this.ActiveControl).Keydown(e);
            else if (type == typeof(uReportSummaryOutcome))
                ((uReportSummaryOutcome)this.ActiveControl).Keydown(e);
            else if (type == typeof(uReportSummaryService))
                ((uReportSummaryService)this.ActiveControl).Keydown(e);
            else if (type == typeof(uReportProfitAndLost))
                ((uReportProfitAndLost)this.ActiveControl).Keydown(e);
            else if (type == typeof(uReportProfitPerCar))
                ((uReportProfitPerCar)this.ActiveControl).Keydown(e);
            else if (type == typeof(uReportPerformance))
                ((uReportPerformance)this.ActiveControl).Keydown(e);
            else if (type == typeof(uReportOverdue))
                ((uReportOverdue)this.ActiveControl).Keydown(e);
            else if (type == typeof(uReportGoodSale))
                ((uReportGoodSale)this.ActiveControl).Keydown(e);
            else if (type == typeof(uReportGoodCustomer))
                ((uReportGoodCustomer)this.ActiveControl).Keydown(e);
            else if (type == typeof(uReportStockMovement))
                ((uReportStockMovement)this.ActiveControl).Keydown(e);
            else if (type == typeof(uReportStockNotMovement))
                ((uReportStockNotMovement)this.ActiveControl).Keydown(e);
            else if (type == typeof(uReportHistoryBuy))
                ((uReportHistoryBuy)this.ActiveControl).Keydown(e);
            else if (type == typeof(uReportHistorySale))
                ((uReportHistorySale)this.ActiveControl).Keydown(e);
            else if (type == typeof(uReportCashDrawer))
                ((uReportCashDrawer)this.ActiveControl).Keydown(e);
        }
        #endregion
    }
}
