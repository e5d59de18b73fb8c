/*
 * Runs the main window: a menu strip and a side bar whose items are enabled from the active user's
 * permissions and hidden by program edition, with each click routed to a toolbar button on one of
 * several child forms. Each child form is reached through a getter that creates it on first use,
 * or again after it was disposed, and brings it to front, so one click both shows the form and
 * selects a page on it. On load the side bar is built, SetMenu and DisableMenu set menu state, the
 * system is reloaded, an overdue alert may appear, and a default page opens. Logging in rebuilds
 * the whole control tree and runs that sequence again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
namespace CarService40
{
    public class frmMain : System.Windows.Forms.Form
    {
        /// <summary>
        /// Cached report window, so repeated menu clicks reuse one open instance instead of opening
        /// another each time.
        /// </summary>
        private frmReport _frmReport;
        private frmReport frmReport
        {
            // Reading this property shows the form as a side effect. When the cache is null or the
            // form was closed and disposed, a new frmReport goes to App.UI.ShowForm with this
            // window as owner, and the cast requires ShowForm to hand back that same type. The
            // other form getters below work the same way.
            get { if (_frmReport == null || _frmReport.IsDisposed) _frmReport = (frmReport)CarService.C.App.UI.ShowForm(new frmReport(), this); _frmReport.BringToFront(); return _frmReport; }
        }

        private frmSystemSetting _frmSystemSetting;
        private frmSystemSetting frmSystemSetting
        {
            get { if (_frmSystemSetting == null || _frmSystemSetting.IsDisposed) _frmSystemSetting = (frmSystemSetting)CarService.C.App.UI.ShowForm(new frmSystemSetting(), this); _frmSystemSetting.BringToFront(); return _frmSystemSetting; }
        }


        private frmListSale _frmListSale;
        private frmListSale frmListSale
        {
            get { if (_frmListSale == null || _frmListSale.IsDisposed) _frmListSale = (frmListSale)CarService.C.App.UI.ShowForm(new frmListSale(), this); _frmListSale.BringToFront(); return _frmListSale; }
        }

        private frmSale _frmSale;
        private frmSale frmSale
        {
            get { if (_frmSale == null || _frmSale.IsDisposed) _frmSale = (frmSale)CarService.C.App.UI.ShowForm(new frmSale(), this); _frmSale.BringToFront(); return _frmSale; }
        }

        private frmData _frmData;
        private frmData frmData
        {
            // Product, service data and fault pages all live on this one form and are chosen by
            // its toolbar buttons.
            get { if (_frmData == null || _frmData.IsDisposed) _frmData = (frmData)CarService.C.App.UI.ShowForm(new frmData(), this); _frmData.BringToFront(); return _frmData; }
        }

        private frmPerson _frmPerson;
        private frmPerson frmPerson
        {
            // Customer, car, supplier, mechanic and customer-type pages share this form.
            get { if (_frmPerson == null || _frmPerson.IsDisposed) _frmPerson = (frmPerson)CarService.C.App.UI.ShowForm(new frmPerson(), this); _frmPerson.BringToFront(); return _frmPerson; }
        }

        private CarService.C.frmGraph _frmGraph;
        private CarService.C.frmGraph frmGraph
        {
            get { if (_frmGraph == null || _frmGraph.IsDisposed) _frmGraph = (CarService.C.frmGraph)CarService.C.App.UI.ShowForm(new CarService.C.frmGraph(), this); _frmGraph.BringToFront(); return _frmGraph; }
        }

        private frmSale2 _frmSale2;
        private frmSale2 frmSale2
        {
            // Most work entries and every list entry on the Work menu are pages of this form.
            get { if (_frmSale2 == null || _frmSale2.IsDisposed) _frmSale2 = (frmSale2)CarService.C.App.UI.ShowForm(new frmSale2(), this); _frmSale2.BringToFront(); return _frmSale2; }
        }
        internal System.Windows.Forms.MenuStrip mnu;
        internal System.Windows.Forms.ToolStripMenuItem mnuFile;
        internal System.Windows.Forms.ToolStripMenuItem mnuNewDB;
        internal System.Windows.Forms.ToolStripMenuItem mnuConnetDB;
        internal System.Windows.Forms.ToolStripMenuItem mnuSaveAS;
        internal System.Windows.Forms.ToolStripSeparator SepPrinter;
        internal System.Windows.Forms.ToolStripMenuItem mnuSetPrinter;
        internal System.Windows.Forms.ToolStripSeparator sepRecentDB;
        internal System.Windows.Forms.ToolStripMenuItem mnuRecentDB;
        internal System.Windows.Forms.ToolStripSeparator sepHideMenu;
        internal System.Windows.Forms.ToolStripMenuItem mnuLogIn;
        internal System.Windows.Forms.ToolStripMenuItem mnuWork;
        internal System.Windows.Forms.ToolStripMenuItem mnuBuy;
        internal System.Windows.Forms.ToolStripMenuItem mnuSale;
        internal System.Windows.Forms.ToolStripMenuItem mnuQuotation;
        internal System.Windows.Forms.ToolStripMenuItem mnuService;
        internal System.Windows.Forms.ToolStripSeparator tsTimeAttLine2;
        internal System.Windows.Forms.ToolStripMenuItem mnuARList;
        internal System.Windows.Forms.ToolStripMenuItem mnuListBuy;
        internal System.Windows.Forms.ToolStripMenuItem mnuListSale;
        internal System.Windows.Forms.ToolStripMenuItem mnuListQuotation;
        internal System.Windows.Forms.ToolStripMenuItem mnuListService;
        internal System.Windows.Forms.ToolStripMenuItem mnuData;
        internal System.Windows.Forms.ToolStripMenuItem mnuProduct;
        internal System.Windows.Forms.ToolStripSeparator sepAdjustStock;
        internal System.Windows.Forms.ToolStripMenuItem mnuCustomerSupplier;
        internal System.Windows.Forms.ToolStripMenuItem mnuCar;
        internal System.Windows.Forms.ToolStripMenuItem mnuCustomer;
        internal System.Windows.Forms.ToolStripMenuItem mnuSupplier;
        internal System.Windows.Forms.ToolStripMenuItem mnuMechanic;
        internal System.Windows.Forms.ToolStripMenuItem mnuReport;
        internal System.Windows.Forms.ToolStripMenuItem mnuReportBasic;
        internal System.Windows.Forms.ToolStripMenuItem mnuReportSummary;
        internal System.Windows.Forms.ToolStripMenuItem mnuReportHistory;
        internal System.Windows.Forms.ToolStripMenuItem mnuReportAnalyse;
        internal System.Windows.Forms.ToolStripMenuItem mnuReportAccount_Journal;
        internal System.Windows.Forms.ToolStripMenuItem mnuReportAccount_Tax;
        internal System.Windows.Forms.ToolStripMenuItem mnuUtility;
        internal System.Windows.Forms.ToolStripMenuItem mnuSystemSetting;
        internal System.Windows.Forms.ToolStripMenuItem mnuSystem_Company;
        internal System.Windows.Forms.ToolStripMenuItem mnuSystem_Document;
        internal System.Windows.Forms.ToolStripMenuItem mnuDB;
        internal System.Windows.Forms.ToolStripMenuItem mnuUtility_DB_Backup;
        internal System.Windows.Forms.ToolStripMenuItem mnuUser;
        internal System.Windows.Forms.ToolStripMenuItem mnuHelp;
        internal System.Windows.Forms.ToolStripMenuItem mnuSupport;
        internal System.Windows.Forms.ToolStripMenuItem mnuAbout;
        private System.Windows.Forms.ToolStripMenuItem mnuReportStock;
        private System.Windows.Forms.ToolStripMenuItem mnuReportCustomerAndCar;
        private System.Windows.Forms.ToolStripMenuItem mnuReportSupplier;
        private System.Windows.Forms.ToolStripMenuItem mnuReportMailingList;
        private System.Windows.Forms.ToolStripMenuItem mnuIncome;
        private System.Windows.Forms.ToolStripMenuItem mnuOutCome;
        private System.Windows.Forms.ToolStripMenuItem mnuSeviceSummary;
        private System.Windows.Forms.ToolStripMenuItem mnuProfitAndLost;
        private System.Windows.Forms.ToolStripMenuItem mnuReportProfitPerCar;
        private System.Windows.Forms.ToolStripMenuItem MnuHistoryBuy;
        private System.Windows.Forms.ToolStripMenuItem MnuHistorySale;
        private System.Windows.Forms.ToolStripMenuItem mnuReportCashDrawer;
        private System.Windows.Forms.ToolStripMenuItem mnuReportStockMovement;
        private System.Windows.Forms.ToolStripMenuItem mnuServiceData;
        private System.Windows.Forms.ToolStripMenuItem mnuCustomerType;
        private System.Windows.Forms.ToolStripMenuItem mnuReportTaxBuy;
        private System.Windows.Forms.ToolStripMenuItem mnuReportTaxSale;
        private System.Windows.Forms.ToolStripMenuItem mnuHelpOnline;
        private System.Windows.Forms.ToolStripMenuItem mnuExit;
        private System.Windows.Forms.ToolStripMenuItem mnuReportTax;
        /// <summary>
        /// Groups and items are keyed by the Name of the matching menu item. SetMenu, DisableMenu
        /// and sideMenu_ItemClicked look them up by those keys, so renaming a menu item in
        /// InitializeComponent breaks all three.
        /// </summary>
        public vbAccelerator.Components.ListBarControl.ListBar sideMenu;
        /// <summary>
        /// The side bar takes its icons from this list by index, so the order of images here must
        /// follow the order in which AddSideMenu adds items.
        /// </summary>
        internal System.Windows.Forms.ImageList imgSide;
        private System.Windows.Forms.ToolStripMenuItem mnuHideMenu;
        private System.Windows.Forms.ToolStripMenuItem mnuPerformance;
        private System.Windows.Forms.ToolStripMenuItem mnuCleanDB;
        private System.Windows.Forms.ToolStripMenuItem mnuGraph;
        private System.Windows.Forms.ToolStripMenuItem mnuTransferDB;
        private System.Windows.Forms.ToolStripMenuItem mnuReportOverdue;
        private System.Windows.Forms.ToolStripMenuItem mnuReportStockNotMovement;
        private System.Windows.Forms.ToolStripMenuItem mnuReportBelowBuy;
        internal System.Windows.Forms.ToolStripMenuItem mnuAdjustStock;
        internal System.Windows.Forms.ToolStripMenuItem mnuListAdjustStock;
        internal System.Windows.Forms.ToolStripMenuItem mnuFault;
        internal System.Windows.Forms.ToolStripMenuItem mnuReceiptCar;
        internal System.Windows.Forms.ToolStripMenuItem mnuListReceiptCar;
        /// <summary>
        /// Owns imgSide through its constructor argument and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public frmMain()
        {
            InitializeComponent();
        }

        private void FrmMain_Load(object sender, System.EventArgs e)
        {
            // Icon by edition: Enterprising keeps IconENT, Expert switches to IconEx, and any
            // other edition falls through both tests to IconStd.
            Icon = Properties.Resources.IconENT;
            if (Drarivan.C.Global.Config.Edition != Drarivan.C.Global.Config.eEdition.Enterprising)
            {
                Icon = Properties.Resources.IconEx;
                if (Drarivan.C.Global.Config.Edition != Drarivan.C.Global.Config.eEdition.Expert) Icon = Properties.Resources.IconStd;
            }

            Text = Drarivan.C.Global.Config.ApplicationThaiName;
            // The title gets a " HW" suffix when hardware support is on. The same flag decides
            // elsewhere whether history reports stay available.
            if (Drarivan.C.Global.Config.IsSupportHW) Text += " HW";

            // Order matters. The side bar groups must exist before SetMenu indexes them by key,
            // and SetMenu must run before DefaultForm reads the Enabled flags it sets.
            AddSideMenu();
            SetMenu();
            ReloadSystem();

            // The overdue check runs only in the Enterprising edition and only when the company
            // setting asks for it.
            if (Drarivan.C.Global.Config.Edition == Drarivan.C.Global.Config.eEdition.Enterprising)
                if (CarService.C.App.oSystem.Company.IsAlertArrears)
                {
                    // The report page is created and shown before it is wrapped, so GetRecords can
                    // fill it before any dialog appears.
                    CarService.C.uReportOverdue page = new CarService.C.uReportOverdue(true);
                    page.Show();
                    Drarivan.C.frmLookup frm = new Drarivan.C.frmLookup(page);
                    // GetRecords loads rows for today's date and returns how many it found. The
                    // message and the dialog only appear when that count is above zero; a count of
                    // zero shows nothing.
                    int intRowCount = page.GetRecords(DateTime.Now.Date);
                    if (intRowCount > 0)
                    {
                        // The message includes the number of overdue bills and points the user to
                        // the overdue report.
                        System.Windows.Forms.MessageBox.Show("มีลูกค้าค้างชำระจำนวน " + intRowCount.ToString() + " บิล \nผู้ใช้งานสามารถดูได้ที่รายงานลูกค้าค้างชำระ",
                            Drarivan.C.Global.Config.MessageBoxTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                        frm.ShowDialog();
                    }
                    frm = null;
                }

            // Runs last so the default page opens over any alert and only after the menu state is
            // final.
            DefaultForm();
        }

        /// <summary>
        /// Opens the first page the user may use, in the fixed order service, sale, quotation, buy,
        /// adjust stock. If none is enabled, no form opens. The handlers ignore their null sender
        /// and args.
        /// </summary>
        private void DefaultForm()
        {
            if (mnuService.Enabled)
                mnuService_Click(null, null);
            else if (mnuSale.Enabled)
                mnuSale_Click(null, null);
            else if (mnuQuotation.Enabled)
                mnuQuotation_Click(null, null);
            else if (mnuBuy.Enabled)
                mnuBuy_Click(null, null);
            else if (mnuAdjustStock.Enabled)
                mnuAdjustStock_Click(null, null);
        }

        /// <summary>
        /// Builds four groups, each keyed by the Name of its top menu item. The second Add argument
        /// is the icon index into imgSide, and a carries the running total so numbering continues
        /// across groups. Work items take 0 to 5 and a becomes 6; data items take 6 and 7 and a
        /// becomes 8; report items take 8 to 11 and a becomes 12; the settings item takes 12. This
        /// matches the thirteen image keys in InitializeComponent.
        /// </summary>
        private void AddSideMenu()
        {

            #region กลุ่มการทำงาน              
            int a = 0;
            vbAccelerator.Components.ListBarControl.ListBarGroup group = sideMenu.Groups.Add(mnuWork.Text);
            group.Key = mnuWork.Name;
            vbAccelerator.Components.ListBarControl.ListBarItemCollection items = group.Items;
            items.Add(mnuBuy.Text, a + items.Count).Key = mnuBuy.Name;
            items.Add(mnuSale.Text, a + items.Count).Key = mnuSale.Name;
            items.Add(mnuReceiptCar.Text, a + items.Count).Key = mnuReceiptCar.Name;
            items.Add(mnuQuotation.Text, a + items.Count).Key = mnuQuotation.Name;
            items.Add(mnuService.Text, a + items.Count).Key = mnuService.Name;
            items.Add(mnuAdjustStock.Text, a + items.Count).Key = mnuAdjustStock.Name;
            a += items.Count;

            CarService.C.langauge lang = CarService.C.App.Language;
            group = sideMenu.Groups.Add(mnuData.Text);
            group.Key = mnuData.Name;
            items = group.Items;
            // These two captions are built from language strings instead of menu text. Their keys
            // are still mnuProduct and mnuCustomer, so clicks route to those handlers.
            items.Add(lang.GetString("สินค้า") + " " + lang.GetString("บริการ"), a + items.Count).Key = mnuProduct.Name;
            items.Add(lang.GetString("ลูกค้า") + " " + lang.GetString("รถยนต์"), a + items.Count).Key = mnuCustomer.Name;
            a += items.Count;

            group = sideMenu.Groups.Add(mnuReport.Text);
            group.Key = mnuReport.Name;
            items = group.Items;
            items.Add(mnuReportBasic.Text, a + items.Count).Key = mnuReportBasic.Name;
            items.Add(mnuReportSummary.Text, a + items.Count).Key = mnuReportSummary.Name;
            items.Add(mnuReportHistory.Text, a + items.Count).Key = mnuReportHistory.Name;
            items.Add(mnuReportAnalyse.Text, a + items.Count).Key = mnuReportAnalyse.Name;
            a += items.Count;
            #endregion

            #region กลุ่มการระบบ
            group = sideMenu.Groups.Add(mnuSystemSetting.Text);
            group.Key = mnuSystemSetting.Name;
            items = group.Items;
            // The single item reuses the group's key, which sideMenu_ItemClicked maps to the
            // company settings page.
            items.Add(mnuSystemSetting.Text, a + items.Count).Key = mnuSystemSetting.Name;

            #endregion
        }

        private void MnuSystem_Company_Click(object sender, System.EventArgs e)
        {
            // Also reached from the side bar's settings item.
            frmSystemSetting.tbCompany.PerformClick();
        }

        /// <summary>
        /// Runs after start-up, after a new database, save-as or connect, and after the control
        /// tree is rebuilt.
        /// </summary>
        private void ReloadSystem()
        {
            CarService.C.App.RefreshSystem();
            // The recent-database list is filled only for SQL2008. For other database types
            // mnuRecentDB keeps its designer items, and Access97 hides it in DisableMenu.
            if (Drarivan.C.Global.Config.DatabaseType == Drarivan.C.Global.Config.eDBType.SQL2008)
            {
                // ReloadSystem passes itself along with the menu to fill.
                CarService.C.App.DB.DBSetting.LoadRecentMenu(mnuRecentDB, ReloadSystem);
            }
        }

        private void mnuSystem_Document_Click(object sender, System.EventArgs e)
        {
            frmSystemSetting.tbDocument.PerformClick();
        }

        private void mnuUtility_DB_Backup_Click(object sender, System.EventArgs e)
        {
            CarService.C.App.DB.Dialog.BackupDB.ShowDialog();
        }

        private void mnuSale_Click(object sender, System.EventArgs e)
        {
            // Every work and list handler here delegates to a toolbar button on frmSale2.
            // PerformClick raises that button's click as if the user pressed it, so the page
            // switching itself lives in frmSale2.
            frmSale2.tbInvoice.PerformClick();
        }

        private void MnuListSale_Click(object sender, System.EventArgs e)
        {
            frmSale2.tbListInvoice.PerformClick();
        }

        private void mnuBuy_Click(object sender, System.EventArgs e)
        {
            frmSale2.tbSupplierInvoice.PerformClick();
        }

        private void mnuListBuy_Click(object sender, System.EventArgs e)
        {
            frmSale2.tbListSupplierInvoice.PerformClick();
        }

        private void mnuService_Click(object sender, System.EventArgs e)
        {
            frmSale2.tbService.PerformClick();
        }

        private void mnuAdjustStock_Click(object sender, System.EventArgs e)
        {
            frmSale2.tbAdjust.PerformClick();
        }

        private void mnuList_Service(object sender, System.EventArgs e)
        {
            frmSale2.tbListService.PerformClick();
        }

        private void mnuQuotation_Click(object sender, System.EventArgs e)
        {
            frmSale2.tbQuotation.PerformClick();
        }

        private void mnuListQuotation_Click(object sender, System.EventArgs e)
        {
            frmSale2.tbListQuotation.PerformClick();
        }

        private void mnuListAdjustStock_Click(object sender, EventArgs e)
        {
            frmSale2.tbListAdjust.PerformClick();
        }

        private void mnuProduct_Click(object sender, System.EventArgs e)
        {
            // Data handlers go through frmData in the same way. Product, service data and fault
            // share one permission in SetMenu.
            frmData.tbProduct.PerformClick();
        }

        private void mnuFault_Click(object sender, EventArgs e)
        {
            frmData.tbFault.PerformClick();
        }

        private void mnuServiceData_Click(object sender, EventArgs e)
        {
            frmData.tbService.PerformClick();
        }

        private void MnuProfitAndLost_Click(object sender, System.EventArgs e)
        {
            // Report handlers go through frmReport's toolbar. Several menu names differ from the
            // button they press, so check the button name here before moving a handler.
            frmReport.tbProfitAndLost.PerformClick();
        }

        private void MnuSeviceSummary_Click(object sender, System.EventArgs e)
        {
            frmReport.tbService.PerformClick();
        }

        private void mnuIncome_Click(object sender, System.EventArgs e)
        {
            frmReport.tbIncome.PerformClick();
        }

        private void mnuMechanic_Click(object sender, System.EventArgs e)
        {
            // Person-related handlers go through frmPerson's toolbar.
            frmPerson.tbMechanic.PerformClick();
        }

        private void mnuCar_Click(object sender, System.EventArgs e)
        {
            frmPerson.tbCar.PerformClick();
        }

        private void mnuCustomer_Click(object sender, System.EventArgs e)
        {
            frmPerson.tbCustomer.PerformClick();
        }

        private void mnuSupplier_Click(object sender, System.EventArgs e)
        {
            frmPerson.tbSupplier.PerformClick();
        }

        private void mnuCustomerType_Click(object sender, System.EventArgs e)
        {
            frmPerson.tbCustomerType.PerformClick();
        }

        private void mnuReportCashDrawer_Click(object sender, System.EventArgs e)
        {
            frmReport.tbCashDrawer.PerformClick();
        }

        private void mnuReportTaxBuy_Click(object sender, System.EventArgs e)
        {
            frmReport.tbTaxBuy.PerformClick();
        }

        private void mnuReportTaxSale_Click(object sender, System.EventArgs e)
        {
            frmReport.tbTaxSale.PerformClick();
        }

        private void mnuReportStock_Click(object sender, System.EventArgs e)
        {
            frmReport.tbStock.PerformClick();
        }

        private void mnuReportCustomerAndCar_Click(object sender, System.EventArgs e)
        {
            frmReport.tbCustomer.PerformClick();
        }

        private void mnuReportSupplier_Click(object sender, System.EventArgs e)
        {
            frmReport.tbSupplier.PerformClick();
        }

        private void mnuReportMailingList_Click(object sender, System.EventArgs e)
        {
            frmReport.tbMailingList.PerformClick();
        }

        private void MnuHistoryBuy_Click(object sender, System.EventArgs e)
        {
            frmReport.tbBuy.PerformClick();
        }

        private void MnuHistorySale_Click(object sender, System.EventArgs e)
        {
            frmReport.tbSale.PerformClick();
        }

        private void mnuOutCome_Click(object sender, System.EventArgs e)
        {
            frmReport.tbOutcome.PerformClick();
        }

        private void mnuReportAccount_Journal_Click(object sender, System.EventArgs e)
        {
            // The journal entry presses tbGoodSale. sideMenu_ItemClicked uses this handler for the
            // Analyse item in the Enterprising edition.
            frmReport.tbGoodSale.PerformClick();
        }

        private void mnuReportAccount_Tax_Click(object sender, System.EventArgs e)
        {
            // The tax entry presses tbAnalyze. sideMenu_ItemClicked uses it for the Analyse item
            // in editions other than Enterprising.
            frmReport.tbAnalyze.PerformClick();
        }

        private void mnuReportStockMovement_Click(object sender, System.EventArgs e)
        {
            frmReport.tbStockMovement.PerformClick();
        }

        private void mnuReportStockNotMovement_Click(object sender, System.EventArgs e)
        {
            frmReport.tbStockNotMovement.PerformClick();
        }

        private void mnuReportOverdue_Click(object sender, System.EventArgs e)
        {
            frmReport.tbReportOverdue.PerformClick();
        }

        private void tbReportProfitPerCar_Click(object sender, System.EventArgs e)
        {
            frmReport.tbProfitAndLostPerCar.PerformClick();
        }

        private void mnuReportTax_Click(object sender, System.EventArgs e)
        {
            frmReport.tbListTax.PerformClick();
        }

        private void mnuPerformance_Click(object sender, EventArgs e)
        {
            frmReport.tbPerformance.PerformClick();
        }

        private void mnuReportBelowBuy_Click(object sender, System.EventArgs e)
        {
            frmReport.tbBelowBuy.PerformClick();
        }

        private void mnuAbout_Click(object sender, System.EventArgs e)
        {
            // Same edition choice as the window icon: Enterprising image by default, Expert next,
            // otherwise Standard.
            System.Drawing.Image img = Properties.Resources.AboutEnt;
            if (Drarivan.C.Global.Config.Edition != Drarivan.C.Global.Config.eEdition.Enterprising)
            {
                img = Properties.Resources.AboutEx;
                if (Drarivan.C.Global.Config.Edition != Drarivan.C.Global.Config.eEdition.Expert) img = Properties.Resources.AboutStd;
            }

            Drarivan.C.frmLookup frm = new Drarivan.C.frmLookup(new Drarivan.C.uAbout(img, false));
            frm.ShowDialog();
            frm.BringToFront();
            frm = null;
        }

        /// <summary>
        /// Every close goes through this prompt, including mnuExit. Yes ends the whole process at
        /// once with exit code 1 through Environment.Exit, so the normal form-closing steps after
        /// this handler do not run; No sets Cancel and the window stays open.
        /// </summary>
        private void frmMain_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            if (System.Windows.Forms.MessageBox.Show(CarService.C.App.Language.Message.Exist("โปรแกรม"), Drarivan.C.Global.Config.MessageBoxTitle, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question)
                == System.Windows.Forms.DialogResult.Yes)
                System.Environment.Exit(1);
            else
                e.Cancel = true;
        }

        /// <summary>
        /// The caption doubles as the login state. When it reads the logout text, the user is asked
        /// to confirm: No returns at once, while Yes logs out and, if LogOut reports success,
        /// resets the caption and menus. After a Yes, and whenever the user is already logged out,
        /// the login dialog follows.
        /// </summary>
        private void mnuLogIn_Click(object sender, System.EventArgs e)
        {
            string logout = Drarivan.C.Global.Language.GetString("ออกจากระบบ");
            if (mnuLogIn.Text == logout)
                if (System.Windows.Forms.MessageBox.Show(logout + " ?", Drarivan.C.Global.Config.MessageBoxTitle, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    if (Drarivan.C.Global.Config.ActiveUser.LogOut(this))
                    {
                        mnuLogIn.Text = Drarivan.C.Global.Language.GetString("เข้าสู่ระบบ");
                        SetMenu();
                    }
                }
                else
                    return;

            // After a successful login the control tree is rebuilt first, because RereshCaption
            // replaces every menu object. SetMenu and DefaultForm then work on the new objects,
            // and the caption is set last on the new mnuLogIn; setting it earlier would be lost in
            // the rebuild.
            if (CarService.C.App.Dialog.Login)
            {
                RereshCaption();
                SetMenu();
                DefaultForm();
                mnuLogIn.Text = Drarivan.C.Global.Language.GetString("ออกจากระบบ");
            }
        }

        /// <summary>
        /// Permissions and edition hiding are not applied here. Callers must run SetMenu
        /// afterwards, as mnuLogIn_Click does, or every new item keeps its designer state.
        /// </summary>
        private void RereshCaption()
        {
            // Clearing the controls and re-running InitializeComponent creates new menu and
            // side-bar objects whose captions come from the resources again. The side bar is built
            // again because it starts out empty after this. The MDI area is dropped first, so that
            // InitializeComponent makes a new one (Mono keeps the old one after Controls.Clear). The
            // windows open in it are closed first, as at log out: Mono fails on a window left in it. The new recent-database
            // menu is filled as at the start.
            foreach (System.Windows.Forms.Form f in MdiChildren) f.Close();
            IsMdiContainer = false;
            Controls.Clear();
            InitializeComponent();
            AddSideMenu();
            ReloadSystem();
        }

        /// <summary>
        /// Turns permissions into Enabled flags, parents first from their children, then mirrors
        /// them onto side-bar items and ends with DisableMenu. It can run more than once: at load,
        /// after logout and after login. For example, a user holding only the Sale permission gets
        /// mnuSale and mnuWork enabled and everything else under Work disabled, so DefaultForm
        /// opens the sale page.
        /// </summary>
        void SetMenu()
        {
            Drarivan.C.Biz.Users u = Drarivan.C.Global.Config.ActiveUser;
            // If a CreateDatabase permission record exists for the user, it decides; otherwise the
            // older DBManager permission governs creating a database.
            if (u.CheckPermission((int)CarService.C.App.Setting.ePermission.CreateDatabase).IsExist) mnuNewDB.Enabled = u.HasPermission((int)CarService.C.App.Setting.ePermission.CreateDatabase);
            else mnuNewDB.Enabled = u.HasPermission((int)CarService.C.App.Setting.ePermission.DBManager);
            mnuSaveAS.Enabled = u.HasPermission((int)CarService.C.App.Setting.ePermission.DBManager);
            mnuConnetDB.Enabled = u.HasPermission((int)CarService.C.App.Setting.ePermission.DBConnect);
            mnuRecentDB.Enabled = u.HasPermission((int)CarService.C.App.Setting.ePermission.DBConnect);

            mnuBuy.Enabled = u.HasPermission((int)CarService.C.App.Setting.ePermission.Buy);
            mnuSale.Enabled = u.HasPermission((int)CarService.C.App.Setting.ePermission.Sale);
            mnuQuotation.Enabled = u.HasPermission((int)CarService.C.App.Setting.ePermission.Reserve);
            mnuService.Enabled = u.HasPermission((int)CarService.C.App.Setting.ePermission.Service);
            mnuAdjustStock.Enabled = u.HasPermission((int)CarService.C.App.Setting.ePermission.AdjustStock);
            mnuReceiptCar.Enabled = u.HasPermission((int)CarService.C.App.Setting.ePermission.ReceiptCar);

            // A list entry is enabled by either the edit permission or the list permission for
            // that document type.
            mnuListBuy.Enabled = u.HasPermission((int)CarService.C.App.Setting.ePermission.BuyEdit) || u.HasPermission((int)CarService.C.App.Setting.ePermission.ListBuy);
            mnuListSale.Enabled = u.HasPermission((int)CarService.C.App.Setting.ePermission.SaleEdit) || u.HasPermission((int)CarService.C.App.Setting.ePermission.ListSale);
            mnuListReceiptCar.Enabled = u.HasPermission((int)CarService.C.App.Setting.ePermission.ReceiptCarEdit) || u.HasPermission((int)CarService.C.App.Setting.ePermission.ListReceiptCar);
            mnuListQuotation.Enabled = u.HasPermission((int)CarService.C.App.Setting.ePermission.ReserveEdit) || u.HasPermission((int)CarService.C.App.Setting.ePermission.ListReserve);
            mnuListService.Enabled = u.HasPermission((int)CarService.C.App.Setting.ePermission.ServiceEdit) || u.HasPermission((int)CarService.C.App.Setting.ePermission.ListService);
            mnuListAdjustStock.Enabled = u.HasPermission((int)CarService.C.App.Setting.ePermission.AdjustStockEdit) || u.HasPermission((int)CarService.C.App.Setting.ePermission.ListAdjustStock);
            // A parent menu is enabled when at least one of its children is. mnuARList is computed
            // before mnuWork because mnuWork reads it.
            mnuARList.Enabled = mnuListBuy.Enabled || mnuListSale.Enabled || mnuListQuotation.Enabled || mnuListService.Enabled || mnuListReceiptCar.Enabled
                || mnuListAdjustStock.Enabled;
            mnuWork.Enabled = mnuBuy.Enabled || mnuSale.Enabled || mnuQuotation.Enabled || mnuService.Enabled || mnuARList.Enabled
                || mnuAdjustStock.Enabled || mnuReceiptCar.Enabled;

            mnuProduct.Enabled = u.HasPermission((int)CarService.C.App.Setting.ePermission.Product);
            mnuServiceData.Enabled = u.HasPermission((int)CarService.C.App.Setting.ePermission.Product);
            mnuCustomerSupplier.Enabled = u.HasPermission((int)CarService.C.App.Setting.ePermission.CustomerAndSupplier);
            mnuFault.Enabled = u.HasPermission((int)CarService.C.App.Setting.ePermission.Product);
            mnuData.Enabled = mnuProduct.Enabled || mnuServiceData.Enabled || mnuCustomerSupplier.Enabled || mnuFault.Enabled;

            mnuReportBasic.Enabled = u.HasPermission((int)CarService.C.App.Setting.ePermission.ReportBasic);
            mnuReportSummary.Enabled = u.HasPermission((int)CarService.C.App.Setting.ePermission.ReportDaily);
            mnuReportAnalyse.Enabled = u.HasPermission((int)CarService.C.App.Setting.ePermission.ReportAnalyse);
            mnuReportHistory.Enabled = u.HasPermission((int)CarService.C.App.Setting.ePermission.ReportHistory);
            // With hardware support the history report is forced on, whatever the permission says.
            if (Drarivan.C.Global.Config.IsSupportHW) mnuReportHistory.Enabled = true;
            mnuReport.Enabled = mnuReportBasic.Enabled || mnuReportSummary.Enabled || mnuReportAnalyse.Enabled || mnuReportHistory.Enabled;
            mnuGraph.Enabled = u.HasPermission((int)CarService.C.App.Setting.ePermission.Graph);

            mnuSystem_Company.Enabled = u.HasPermission((int)CarService.C.App.Setting.ePermission.SystemInforamtion);
            mnuSystem_Document.Enabled = u.HasPermission((int)CarService.C.App.Setting.ePermission.DocumentTemplate);
            mnuSystemSetting.Enabled = mnuSystem_Company.Enabled || mnuSystem_Document.Enabled;

            mnuUtility_DB_Backup.Enabled = u.HasPermission((int)CarService.C.App.Setting.ePermission.BackupDatabase);
            // Only set when the CleanDatabase permission record exists. Otherwise mnuCleanDB keeps
            // its previous Enabled value, which then also feeds mnuDB below.
            if (u.CheckPermission((int)CarService.C.App.Setting.ePermission.CleanDatabase).IsExist) mnuCleanDB.Enabled = u.HasPermission((int)CarService.C.App.Setting.ePermission.CleanDatabase);
            mnuDB.Enabled = mnuUtility_DB_Backup.Enabled || mnuCleanDB.Enabled;

            mnuUser.Enabled = u.HasPermission((int)CarService.C.App.Setting.ePermission.User);
            mnuUtility.Enabled = mnuSystemSetting.Enabled || mnuDB.Enabled || mnuUser.Enabled;

            // Only some side-bar items follow their menu items here. Receipt, quotation and adjust
            // stock follow theirs while they are still on the side bar.
            vbAccelerator.Components.ListBarControl.ListBarItemCollection i = sideMenu.Groups[mnuWork.Name].Items;
            // Buy, sale and service are indexed without a null check. AddSideMenu adds them and
            // DisableMenu never removes them. The three below are guarded because DisableMenu may
            // already have removed them on an earlier call.
            i[mnuBuy.Name].Enabled = mnuBuy.Enabled;
            i[mnuSale.Name].Enabled = mnuSale.Enabled;
            i[mnuService.Name].Enabled = mnuService.Enabled;
            if (i[mnuReceiptCar.Name] != null) i[mnuReceiptCar.Name].Enabled = mnuReceiptCar.Enabled;
            if (i[mnuQuotation.Name] != null) i[mnuQuotation.Name].Enabled = mnuQuotation.Enabled;
            if (i[mnuAdjustStock.Name] != null) i[mnuAdjustStock.Name].Enabled = mnuAdjustStock.Enabled;

            i = sideMenu.Groups[mnuData.Name].Items;
            i[mnuProduct.Name].Enabled = mnuProduct.Enabled;
            // The side-bar customer item follows the whole customer-and-supplier permission, not a
            // customer-only one.
            i[mnuCustomer.Name].Enabled = mnuCustomerSupplier.Enabled;

            i = sideMenu.Groups[mnuReport.Name].Items;
            i[mnuReportBasic.Name].Enabled = mnuReportBasic.Enabled;
            i[mnuReportSummary.Name].Enabled = mnuReportSummary.Enabled;
            // In the Standard edition DisableMenu removes the Analyse item and removes History
            // unless hardware support is on, so only the items that still exist are touched.
            if (Drarivan.C.Global.Config.Edition != Drarivan.C.Global.Config.eEdition.Standard)
            {
                i[mnuReportHistory.Name].Enabled = mnuReportHistory.Enabled;
                i[mnuReportAnalyse.Name].Enabled = mnuReportAnalyse.Enabled;
            }
            else
            {
                if (Drarivan.C.Global.Config.IsSupportHW) i[mnuReportHistory.Name].Enabled = mnuReportHistory.Enabled;
            }

            i = sideMenu.Groups[mnuSystemSetting.Name].Items;
            i[mnuSystemSetting.Name].Enabled = mnuSystem_Company.Enabled;
            // Runs last so edition hiding lands on top of the permission state. It also removes
            // side-bar items, which is why later SetMenu calls must null-check them.
            DisableMenu();
        }

        /// <summary>
        /// Hides items by edition and database type without regard to permissions. Enabled values
        /// from SetMenu are left alone; only Visible changes, apart from mnuHideMenu. Editions
        /// other than Enterprising lose the block below. Those that are also not Expert, in
        /// practice Standard, lose the larger inner block as well.
        /// </summary>
        private void DisableMenu()
        {
            if (Drarivan.C.Global.Config.Edition != Drarivan.C.Global.Config.eEdition.Enterprising)
            {
                mnuPerformance.Visible = false;
                mnuGraph.Visible = false;
                mnuReportOverdue.Visible = false;

                mnuAdjustStock.Visible = false;
                mnuListAdjustStock.Visible = false;

                mnuReportStockNotMovement.Visible = false;                

                mnuReceiptCar.Visible = false;
                mnuListReceiptCar.Visible = false;
                mnuFault.Visible = false;
                mnuReportBelowBuy.Visible = false;

                vbAccelerator.Components.ListBarControl.ListBarGroup g = sideMenu.Groups[mnuWork.Name];
                vbAccelerator.Components.ListBarControl.ListBarItemCollection i = g.Items;
                // Removal is guarded by a lookup, so repeated calls after each login do nothing
                // once an item is gone.
                if (i[mnuAdjustStock.Name] != null) i.Remove(i[mnuAdjustStock.Name]);
                if (i[mnuReceiptCar.Name] != null) i.Remove(i[mnuReceiptCar.Name]);

                if (Drarivan.C.Global.Config.Edition != Drarivan.C.Global.Config.eEdition.Expert)
                {
                    mnuSaveAS.Visible = false;
                    mnuRecentDB.Visible = false;

                    mnuHideMenu.Visible = false;
                    // Disabled as well as hidden. mnuHideMenu_Click checks Available, which is
                    // false once Visible is false, so the side bar cannot be toggled in this
                    // edition.
                    mnuHideMenu.Enabled = false;
                    SepPrinter.Visible = false;
                    mnuSetPrinter.Visible = false;

                    mnuQuotation.Visible = false;
                    mnuListQuotation.Visible = false;

                    mnuCustomerType.Visible = false;
                    mnuServiceData.Visible = false;

                    mnuGraph.Visible = false;

                    mnuProfitAndLost.Visible = false;
                    mnuReportProfitPerCar.Visible = false;
                    mnuReportStockMovement.Visible = false;
                    mnuReportTax.Visible = false;
                    mnuReportTaxBuy.Visible = false;
                    mnuReportTaxSale.Visible = false;
                    mnuReportAnalyse.Visible = false;
                    mnuReportAccount_Tax.Visible = false;
                    mnuReportAccount_Journal.Visible = false;
                    MnuHistoryBuy.Visible = false;
                    MnuHistorySale.Visible = false;
                    sepRecentDB.Visible = false;
                    mnuDB.Visible = false;

                    g = sideMenu.Groups[mnuWork.Name];
                    i = g.Items;
                    if (i[mnuQuotation.Name] != null) i.Remove(i[mnuQuotation.Name]);
                    if (i[mnuReceiptCar.Name] != null) i.Remove(i[mnuReceiptCar.Name]);
                    if (i[mnuAdjustStock.Name] != null) i.Remove(i[mnuAdjustStock.Name]);

                    g = sideMenu.Groups[mnuReport.Name];
                    i = g.Items;
                    if (i[mnuReportAnalyse.Name] != null) i.Remove(i[mnuReportAnalyse.Name]);

                    // Hardware support keeps the history report visible and on the side bar even
                    // in this edition.
                    if (!Drarivan.C.Global.Config.IsSupportHW)
                    {
                        mnuReportHistory.Visible = false;
                        if (i[mnuReportHistory.Name] != null) i.Remove(i[mnuReportHistory.Name]);
                    }
                }
            }
            // Access97 setups lose recent databases and save-as. Every other database type loses
            // transfer and clean instead, so exactly one of the two sets is hidden.
            if (Drarivan.C.Global.Config.DatabaseType == Drarivan.C.Global.Config.eDBType.Access97)
            {
                mnuRecentDB.Visible = false;
                sepRecentDB.Visible = false;
                mnuSaveAS.Visible = false;
            }
            else
            {
                mnuTransferDB.Visible = false;
                mnuCleanDB.Visible = false;
            }
        }

        private void mnuExit_Click(object sender, System.EventArgs e)
        {
            // Runs the FormClosing handler directly, so exit uses the same confirmation. On No,
            // Cancel is set on this local args object and nothing more happens.
            OnFormClosing(new System.Windows.Forms.FormClosingEventArgs(System.Windows.Forms.CloseReason.None, false));
        }

        private void mnuSupport_Click(object sender, System.EventArgs e)
        {
            Drarivan.C.frmLookup frm = new Drarivan.C.frmLookup(new Drarivan.C.uSendHelpFile());
            frm.ShowDialog();
            frm = null;
        }

        private void mnuNewDB_Click(object sender, System.EventArgs e)
        {
            // NewDB reports whether a database was actually created. The system is reloaded only
            // then, and a cancelled dialog leaves the current one in place.
            if (!CarService.C.App.DB.Dialog.NewDB()) return;
            ReloadSystem();
        }

        private void mnuSetPrinter_Click(object sender, System.EventArgs e)
        {
            Drarivan.C.frmLookup frm = new Drarivan.C.frmLookup(new Drarivan.C.uListPrinter());
            frm.ShowDialog();
        }

        private void mnuUser_Click(object sender, System.EventArgs e)
        {
            frmSystemSetting.tbUser.PerformClick();
        }

        private void mnuConnetDB_Click(object sender, System.EventArgs e)
        {
            // Only checks that a DBConnect permission record exists, not HasPermission as SetMenu
            // does for the menu item. The new settings are copied from the global newDB into
            // App.DB only when the dialog returns OK.
            if (Drarivan.C.Global.Config.ActiveUser.CheckPermission(CarService.C.App.Setting.ePermission.DBConnect).IsExist)
                if (CarService.C.App.DB.Dialog.DBConnect.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    CarService.C.App.DB.DBSetting = Drarivan.C.Global.newDB.DBSetting;
                    ReloadSystem();
                }
        }

        /// <summary>
        /// Dispatches on the item key, which is the Name of the menu item it stands for. A key
        /// missing from the switch, or one renamed in InitializeComponent, does nothing.
        /// </summary>
        private void sideMenu_ItemClicked(object sender, vbAccelerator.Components.ListBarControl.ItemClickedEventArgs e)
        {
            string s = e.Item.Key;
            switch (s)
            {
                case "mnuBuy": mnuBuy_Click(null, null); break;
                case "mnuSale": mnuSale_Click(null, null); break;
                case "mnuReceiptCar": mnuReceiptCar_Click(null, null); break;
                case "mnuQuotation": mnuQuotation_Click(null, null); break;
                case "mnuService": mnuService_Click(null, null); break;
                case "mnuAdjustStock": mnuAdjustStock_Click(null, null); break;

                case "mnuProduct": mnuProduct_Click(null, null); break;
                case "mnuCustomer": mnuCustomer_Click(null, null); break;

                // The group items open a fixed first page: Basic opens the stock report and
                // Summary opens the income report.
                case "mnuReportBasic": mnuReportStock_Click(null, null); break;
                case "mnuReportSummary": mnuIncome_Click(null, null); break;
                case "mnuReportHistory":
                    // Standard with hardware support opens the cash drawer report. Every other
                    // case opens buy history.
                    if (Drarivan.C.Global.Config.Edition == Drarivan.C.Global.Config.eEdition.Standard && Drarivan.C.Global.Config.IsSupportHW)
                        mnuReportCashDrawer_Click(null, null);
                    else
                        MnuHistoryBuy_Click(null, null); break;
                case "mnuReportAnalyse":
                    // Enterprising opens the journal entry (tbGoodSale); every other edition opens
                    // the tax entry (tbAnalyze).
                    if (Drarivan.C.Global.Config.Edition != Drarivan.C.Global.Config.eEdition.Enterprising)
                        mnuReportAccount_Tax_Click(null, null);
                    else
                        mnuReportAccount_Journal_Click(null, null); break;
                case "mnuSystemSetting": MnuSystem_Company_Click(null, null); break;
            }
        }

        private void mnuHelpOnline_Click(object sender, EventArgs e)
        {
            // Opens the online help address through the shell's default handler.
            System.Diagnostics.Process.Start("https://videos.example/carservice-help");
        }

        private void mnuHideMenu_Click(object sender, EventArgs e)
        {
            // Does nothing when the item is hidden. Otherwise the caption swaps between the show
            // and hide texts, and the side bar's visibility flips with it.
            if (mnuHideMenu.Available)
            {
                CarService.C.common common = CarService.C.App.Language.Common;
                string strMenuShow = common.Text_Menu_Show;
                if (mnuHideMenu.Text == strMenuShow)
                    mnuHideMenu.Text = common.Text_Menu_Hide;
                else
                    mnuHideMenu.Text = strMenuShow;

                sideMenu.Visible = !sideMenu.Visible;
            }
        }

        private void mnuSaveAS_Click(object sender, System.EventArgs e)
        {
            // As with a new database, the system reloads only when SaveAs reports success.
            if (!CarService.C.App.DB.Dialog.SaveAs()) return;
            ReloadSystem();
        }

        private void mnuCleanDB_Click(object sender, EventArgs e)
        {
            Drarivan.C.frmLookup frm = new Drarivan.C.frmLookup(new CarService.C.uCleanSQLDB());
            frm.ShowDialog();
        }

        private void mnuTransferDB_Click(object sender, EventArgs e)
        {
            Drarivan.C.frmLookup frm = new Drarivan.C.frmLookup(new CarService.C.uTransferDB());
            frm.ShowDialog();
        }

        private void mnuGraph_Click(object sender, EventArgs e)
        {
            // The getter has already shown and fronted the graph window; Show here is a further
            // call on that same instance.
            frmGraph.Show();
        }

        private void mnuReceiptCar_Click(object sender, EventArgs e)
        {
            frmSale2.tbReceiptCar.PerformClick();
        }

        private void mnuListReceiptCar_Click(object sender, EventArgs e)
        {
            frmSale2.tbListReceiptCar.PerformClick();
        }

        private void mnuUtility_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Disposes components, which owns imgSide, before the base form disposes the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds every menu item, the side bar and its image list. Each item's Name doubles as its
        /// resource key and as the side-bar key, and its Click handler is wired here. It also sets
        /// IsMdiContainer, which RereshCaption clears before calling it again, and hooks Load and
        /// FormClosing.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.mnu = new System.Windows.Forms.MenuStrip();
            this.mnuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuNewDB = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuConnetDB = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSaveAS = new System.Windows.Forms.ToolStripMenuItem();
            this.SepPrinter = new System.Windows.Forms.ToolStripSeparator();
            this.mnuSetPrinter = new System.Windows.Forms.ToolStripMenuItem();
            this.sepRecentDB = new System.Windows.Forms.ToolStripSeparator();
            this.mnuRecentDB = new System.Windows.Forms.ToolStripMenuItem();
            this.sepHideMenu = new System.Windows.Forms.ToolStripSeparator();
            this.mnuHideMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuLogIn = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuWork = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuBuy = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSale = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuReceiptCar = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuQuotation = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuService = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAdjustStock = new System.Windows.Forms.ToolStripMenuItem();
            this.tsTimeAttLine2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuARList = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuListBuy = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuListSale = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuListReceiptCar = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuListQuotation = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuListService = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuListAdjustStock = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuData = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuProduct = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuServiceData = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFault = new System.Windows.Forms.ToolStripMenuItem();
            this.sepAdjustStock = new System.Windows.Forms.ToolStripSeparator();
            this.mnuCustomerSupplier = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCustomer = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCustomerType = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCar = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSupplier = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMechanic = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuReport = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuReportBasic = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuReportStock = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuReportCustomerAndCar = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuReportSupplier = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuReportMailingList = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuReportTax = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuReportTaxBuy = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuReportTaxSale = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuReportSummary = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuIncome = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOutCome = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSeviceSummary = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuProfitAndLost = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuReportProfitPerCar = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPerformance = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuReportOverdue = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuReportHistory = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuHistoryBuy = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuHistorySale = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuReportCashDrawer = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuReportAnalyse = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuReportAccount_Journal = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuReportAccount_Tax = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuReportStockMovement = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuReportStockNotMovement = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuReportBelowBuy = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuGraph = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuUtility = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSystemSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSystem_Company = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSystem_Document = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDB = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuUtility_DB_Backup = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCleanDB = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTransferDB = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuUser = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelpOnline = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSupport = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.sideMenu = new vbAccelerator.Components.ListBarControl.ListBar();
            this.imgSide = new System.Windows.Forms.ImageList(this.components);
            this.mnu.SuspendLayout();
            this.SuspendLayout();
            // 
            // mnu
            // 
            this.mnu.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.mnu, "mnu");
            this.mnu.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.mnu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFile,
            this.mnuWork,
            this.mnuData,
            this.mnuReport,
            this.mnuGraph,
            this.mnuUtility,
            this.mnuHelp});
            this.mnu.Name = "mnu";
            // 
            // mnuFile
            // 
            this.mnuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuNewDB,
            this.mnuConnetDB,
            this.mnuSaveAS,
            this.SepPrinter,
            this.mnuSetPrinter,
            this.sepRecentDB,
            this.mnuRecentDB,
            this.sepHideMenu,
            this.mnuHideMenu,
            this.mnuLogIn,
            this.mnuExit});
            this.mnuFile.Name = "mnuFile";
            resources.ApplyResources(this.mnuFile, "mnuFile");
            // 
            // mnuNewDB
            // 
            this.mnuNewDB.Name = "mnuNewDB";
            resources.ApplyResources(this.mnuNewDB, "mnuNewDB");
            this.mnuNewDB.Click += new System.EventHandler(this.mnuNewDB_Click);
            // 
            // mnuConnetDB
            // 
            this.mnuConnetDB.Name = "mnuConnetDB";
            resources.ApplyResources(this.mnuConnetDB, "mnuConnetDB");
            this.mnuConnetDB.Click += new System.EventHandler(this.mnuConnetDB_Click);
            // 
            // mnuSaveAS
            // 
            this.mnuSaveAS.Name = "mnuSaveAS";
            resources.ApplyResources(this.mnuSaveAS, "mnuSaveAS");
            this.mnuSaveAS.Click += new System.EventHandler(this.mnuSaveAS_Click);
            // 
            // SepPrinter
            // 
            this.SepPrinter.Name = "SepPrinter";
            resources.ApplyResources(this.SepPrinter, "SepPrinter");
            // 
            // mnuSetPrinter
            // 
            this.mnuSetPrinter.Name = "mnuSetPrinter";
            resources.ApplyResources(this.mnuSetPrinter, "mnuSetPrinter");
            this.mnuSetPrinter.Click += new System.EventHandler(this.mnuSetPrinter_Click);
            // 
            // sepRecentDB
            // 
            this.sepRecentDB.Name = "sepRecentDB";
            resources.ApplyResources(this.sepRecentDB, "sepRecentDB");
            // 
            // mnuRecentDB
            // 
            this.mnuRecentDB.Name = "mnuRecentDB";
            resources.ApplyResources(this.mnuRecentDB, "mnuRecentDB");
            // 
            // sepHideMenu
            // 
            this.sepHideMenu.Name = "sepHideMenu";
            resources.ApplyResources(this.sepHideMenu, "sepHideMenu");
            // 
            // mnuHideMenu
            // 
            this.mnuHideMenu.Name = "mnuHideMenu";
            resources.ApplyResources(this.mnuHideMenu, "mnuHideMenu");
            this.mnuHideMenu.Click += new System.EventHandler(this.mnuHideMenu_Click);
            // 
            // mnuLogIn
            // 
            this.mnuLogIn.Name = "mnuLogIn";
            resources.ApplyResources(this.mnuLogIn, "mnuLogIn");
            this.mnuLogIn.Click += new System.EventHandler(this.mnuLogIn_Click);
            // 
            // mnuExit
            // 
            this.mnuExit.Name = "mnuExit";
            resources.ApplyResources(this.mnuExit, "mnuExit");
            this.mnuExit.Click += new System.EventHandler(this.mnuExit_Click);
            // 
            // mnuWork
            // 
            this.mnuWork.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuBuy,
            this.mnuSale,
            this.mnuReceiptCar,
            this.mnuQuotation,
            this.mnuService,
            this.mnuAdjustStock,
            this.tsTimeAttLine2,
            this.mnuARList});
            this.mnuWork.Name = "mnuWork";
            resources.ApplyResources(this.mnuWork, "mnuWork");
            // 
            // mnuBuy
            // 
            this.mnuBuy.Name = "mnuBuy";
            resources.ApplyResources(this.mnuBuy, "mnuBuy");
            this.mnuBuy.Click += new System.EventHandler(this.mnuBuy_Click);
            // 
            // mnuSale
            // 
            this.mnuSale.Name = "mnuSale";
            resources.ApplyResources(this.mnuSale, "mnuSale");
            this.mnuSale.Click += new System.EventHandler(this.mnuSale_Click);
            // 
            // mnuReceiptCar
            // 
            this.mnuReceiptCar.Name = "mnuReceiptCar";
            resources.ApplyResources(this.mnuReceiptCar, "mnuReceiptCar");
            this.mnuReceiptCar.Click += new System.EventHandler(this.mnuReceiptCar_Click);
            // 
            // mnuQuotation
            // 
            this.mnuQuotation.Name = "mnuQuotation";
            resources.ApplyResources(this.mnuQuotation, "mnuQuotation");
            this.mnuQuotation.Click += new System.EventHandler(this.mnuQuotation_Click);
            // 
            // mnuService
            // 
            this.mnuService.Name = "mnuService";
            resources.ApplyResources(this.mnuService, "mnuService");
            this.mnuService.Click += new System.EventHandler(this.mnuService_Click);
            // 
            // mnuAdjustStock
            // 
            this.mnuAdjustStock.Name = "mnuAdjustStock";
            resources.ApplyResources(this.mnuAdjustStock, "mnuAdjustStock");
            this.mnuAdjustStock.Click += new System.EventHandler(this.mnuAdjustStock_Click);
            // 
            // tsTimeAttLine2
            // 
            this.tsTimeAttLine2.Name = "tsTimeAttLine2";
            resources.ApplyResources(this.tsTimeAttLine2, "tsTimeAttLine2");
            // 
            // mnuARList
            // 
            this.mnuARList.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuListBuy,
            this.mnuListSale,
            this.mnuListReceiptCar,
            this.mnuListQuotation,
            this.mnuListService,
            this.mnuListAdjustStock});
            this.mnuARList.Name = "mnuARList";
            resources.ApplyResources(this.mnuARList, "mnuARList");
            // 
            // mnuListBuy
            // 
            this.mnuListBuy.Name = "mnuListBuy";
            resources.ApplyResources(this.mnuListBuy, "mnuListBuy");
            this.mnuListBuy.Click += new System.EventHandler(this.mnuListBuy_Click);
            // 
            // mnuListSale
            // 
            this.mnuListSale.Name = "mnuListSale";
            resources.ApplyResources(this.mnuListSale, "mnuListSale");
            this.mnuListSale.Click += new System.EventHandler(this.MnuListSale_Click);
            // 
            // mnuListReceiptCar
            // 
            this.mnuListReceiptCar.Name = "mnuListReceiptCar";
            resources.ApplyResources(this.mnuListReceiptCar, "mnuListReceiptCar");
            this.mnuListReceiptCar.Click += new System.EventHandler(this.mnuListReceiptCar_Click);
            // 
            // mnuListQuotation
            // 
            this.mnuListQuotation.Name = "mnuListQuotation";
            resources.ApplyResources(this.mnuListQuotation, "mnuListQuotation");
            this.mnuListQuotation.Click += new System.EventHandler(this.mnuListQuotation_Click);
            // 
            // mnuListService
            // 
            this.mnuListService.Name = "mnuListService";
            resources.ApplyResources(this.mnuListService, "mnuListService");
            this.mnuListService.Click += new System.EventHandler(this.mnuList_Service);
            // 
            // mnuListAdjustStock
            // 
            this.mnuListAdjustStock.Name = "mnuListAdjustStock";
            resources.ApplyResources(this.mnuListAdjustStock, "mnuListAdjustStock");
            this.mnuListAdjustStock.Click += new System.EventHandler(this.mnuListAdjustStock_Click);
            // 
            // mnuData
            // 
            this.mnuData.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuProduct,
            this.mnuServiceData,
            this.mnuFault,
            this.sepAdjustStock,
            this.mnuCustomerSupplier});
            this.mnuData.Name = "mnuData";
            resources.ApplyResources(this.mnuData, "mnuData");
            // 
            // mnuProduct
            // 
            this.mnuProduct.Name = "mnuProduct";
            resources.ApplyResources(this.mnuProduct, "mnuProduct");
            this.mnuProduct.Click += new System.EventHandler(this.mnuProduct_Click);
            // 
            // mnuServiceData
            // 
            this.mnuServiceData.Name = "mnuServiceData";
            resources.ApplyResources(this.mnuServiceData, "mnuServiceData");
            this.mnuServiceData.Click += new System.EventHandler(this.mnuServiceData_Click);
            // 
            // mnuFault
            // 
            this.mnuFault.Name = "mnuFault";
            resources.ApplyResources(this.mnuFault, "mnuFault");
            this.mnuFault.Click += new System.EventHandler(this.mnuFault_Click);
            // 
            // sepAdjustStock
            // 
            this.sepAdjustStock.Name = "sepAdjustStock";
            resources.ApplyResources(this.sepAdjustStock, "sepAdjustStock");
            // 
            // mnuCustomerSupplier
            // 
            this.mnuCustomerSupplier.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuCustomer,
            this.mnuCustomerType,
            this.mnuCar,
            this.mnuSupplier,
            this.mnuMechanic});
            this.mnuCustomerSupplier.Name = "mnuCustomerSupplier";
            resources.ApplyResources(this.mnuCustomerSupplier, "mnuCustomerSupplier");
            // 
            // mnuCustomer
            // 
            this.mnuCustomer.Name = "mnuCustomer";
            resources.ApplyResources(this.mnuCustomer, "mnuCustomer");
            this.mnuCustomer.Click += new System.EventHandler(this.mnuCustomer_Click);
            // 
            // mnuCustomerType
            // 
            this.mnuCustomerType.Name = "mnuCustomerType";
            resources.ApplyResources(this.mnuCustomerType, "mnuCustomerType");
            this.mnuCustomerType.Click += new System.EventHandler(this.mnuCustomerType_Click);
            // 
            // mnuCar
            // 
            this.mnuCar.Name = "mnuCar";
            resources.ApplyResources(this.mnuCar, "mnuCar");
            this.mnuCar.Click += new System.EventHandler(this.mnuCar_Click);
            // 
            // mnuSupplier
            // 
            this.mnuSupplier.Name = "mnuSupplier";
            resources.ApplyResources(this.mnuSupplier, "mnuSupplier");
            this.mnuSupplier.Click += new System.EventHandler(this.mnuSupplier_Click);
            // 
            // mnuMechanic
            // 
            this.mnuMechanic.Name = "mnuMechanic";
            resources.ApplyResources(this.mnuMechanic, "mnuMechanic");
            this.mnuMechanic.Click += new System.EventHandler(this.mnuMechanic_Click);
            // 
            // mnuReport
            // 
            this.mnuReport.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuReportBasic,
            this.mnuReportSummary,
            this.mnuReportHistory,
            this.mnuReportAnalyse});
            this.mnuReport.Name = "mnuReport";
            resources.ApplyResources(this.mnuReport, "mnuReport");
            // 
            // mnuReportBasic
            // 
            this.mnuReportBasic.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuReportStock,
            this.mnuReportCustomerAndCar,
            this.mnuReportSupplier,
            this.mnuReportMailingList,
            this.mnuReportTax,
            this.mnuReportTaxBuy,
            this.mnuReportTaxSale});
            this.mnuReportBasic.Name = "mnuReportBasic";
            resources.ApplyResources(this.mnuReportBasic, "mnuReportBasic");
            // 
            // mnuReportStock
            // 
            this.mnuReportStock.Name = "mnuReportStock";
            resources.ApplyResources(this.mnuReportStock, "mnuReportStock");
            this.mnuReportStock.Click += new System.EventHandler(this.mnuReportStock_Click);
            // 
            // mnuReportCustomerAndCar
            // 
            this.mnuReportCustomerAndCar.Name = "mnuReportCustomerAndCar";
            resources.ApplyResources(this.mnuReportCustomerAndCar, "mnuReportCustomerAndCar");
            this.mnuReportCustomerAndCar.Click += new System.EventHandler(this.mnuReportCustomerAndCar_Click);
            // 
            // mnuReportSupplier
            // 
            this.mnuReportSupplier.Name = "mnuReportSupplier";
            resources.ApplyResources(this.mnuReportSupplier, "mnuReportSupplier");
            this.mnuReportSupplier.Click += new System.EventHandler(this.mnuReportSupplier_Click);
            // 
            // mnuReportMailingList
            // 
            this.mnuReportMailingList.Name = "mnuReportMailingList";
            resources.ApplyResources(this.mnuReportMailingList, "mnuReportMailingList");
            this.mnuReportMailingList.Click += new System.EventHandler(this.mnuReportMailingList_Click);
            // 
            // mnuReportTax
            // 
            this.mnuReportTax.Name = "mnuReportTax";
            resources.ApplyResources(this.mnuReportTax, "mnuReportTax");
            this.mnuReportTax.Click += new System.EventHandler(this.mnuReportTax_Click);
            // 
            // mnuReportTaxBuy
            // 
            this.mnuReportTaxBuy.Name = "mnuReportTaxBuy";
            resources.ApplyResources(this.mnuReportTaxBuy, "mnuReportTaxBuy");
            this.mnuReportTaxBuy.Click += new System.EventHandler(this.mnuReportTaxBuy_Click);
            // 
            // mnuReportTaxSale
            // 
            this.mnuReportTaxSale.Name = "mnuReportTaxSale";
            resources.ApplyResources(this.mnuReportTaxSale, "mnuReportTaxSale");
            this.mnuReportTaxSale.Click += new System.EventHandler(this.mnuReportTaxSale_Click);
            // 
            // mnuReportSummary
            // 
            this.mnuReportSummary.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuIncome,
            this.mnuOutCome,
            this.mnuSeviceSummary,
            this.mnuProfitAndLost,
            this.mnuReportProfitPerCar,
            this.mnuPerformance,
            this.mnuReportOverdue});
            this.mnuReportSummary.Name = "mnuReportSummary";
            resources.ApplyResources(this.mnuReportSummary, "mnuReportSummary");
            // 
            // mnuIncome
            // 
            this.mnuIncome.Name = "mnuIncome";
            resources.ApplyResources(this.mnuIncome, "mnuIncome");
            this.mnuIncome.Click += new System.EventHandler(this.mnuIncome_Click);
            // 
            // mnuOutCome
            // 
            this.mnuOutCome.Name = "mnuOutCome";
            resources.ApplyResources(this.mnuOutCome, "mnuOutCome");
            this.mnuOutCome.Click += new System.EventHandler(this.mnuOutCome_Click);
            // 
            // mnuSeviceSummary
            // 
            this.mnuSeviceSummary.Name = "mnuSeviceSummary";
            resources.ApplyResources(this.mnuSeviceSummary, "mnuSeviceSummary");
            this.mnuSeviceSummary.Click += new System.EventHandler(this.MnuSeviceSummary_Click);
            // 
            // mnuProfitAndLost
            // 
            this.mnuProfitAndLost.Name = "mnuProfitAndLost";
            resources.ApplyResources(this.mnuProfitAndLost, "mnuProfitAndLost");
            this.mnuProfitAndLost.Click += new System.EventHandler(this.MnuProfitAndLost_Click);
            // 
            // mnuReportProfitPerCar
            // 
            this.mnuReportProfitPerCar.Name = "mnuReportProfitPerCar";
            resources.ApplyResources(this.mnuReportProfitPerCar, "mnuReportProfitPerCar");
            this.mnuReportProfitPerCar.Click += new System.EventHandler(this.tbReportProfitPerCar_Click);
            // 
            // mnuPerformance
            // 
            this.mnuPerformance.Name = "mnuPerformance";
            resources.ApplyResources(this.mnuPerformance, "mnuPerformance");
            this.mnuPerformance.Click += new System.EventHandler(this.mnuPerformance_Click);
            // 
            // mnuReportOverdue
            // 
            this.mnuReportOverdue.Name = "mnuReportOverdue";
            resources.ApplyResources(this.mnuReportOverdue, "mnuReportOverdue");
            this.mnuReportOverdue.Click += new System.EventHandler(this.mnuReportOverdue_Click);
            // 
            // mnuReportHistory
            // 
            this.mnuReportHistory.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MnuHistoryBuy,
            this.MnuHistorySale,
            this.mnuReportCashDrawer});
            this.mnuReportHistory.Name = "mnuReportHistory";
            resources.ApplyResources(this.mnuReportHistory, "mnuReportHistory");
            // 
            // MnuHistoryBuy
            // 
            this.MnuHistoryBuy.Name = "MnuHistoryBuy";
            resources.ApplyResources(this.MnuHistoryBuy, "MnuHistoryBuy");
            this.MnuHistoryBuy.Click += new System.EventHandler(this.MnuHistoryBuy_Click);
            // 
            // MnuHistorySale
            // 
            this.MnuHistorySale.Name = "MnuHistorySale";
            resources.ApplyResources(this.MnuHistorySale, "MnuHistorySale");
            this.MnuHistorySale.Click += new System.EventHandler(this.MnuHistorySale_Click);
            // 
            // mnuReportCashDrawer
            // 
            this.mnuReportCashDrawer.Name = "mnuReportCashDrawer";
            resources.ApplyResources(this.mnuReportCashDrawer, "mnuReportCashDrawer");
            this.mnuReportCashDrawer.Click += new System.EventHandler(this.mnuReportCashDrawer_Click);
            // 
            // mnuReportAnalyse
            // 
            this.mnuReportAnalyse.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuReportAccount_Journal,
            this.mnuReportAccount_Tax,
            this.mnuReportStockMovement,
            this.mnuReportStockNotMovement,
            this.mnuReportBelowBuy});
            this.mnuReportAnalyse.Name = "mnuReportAnalyse";
            resources.ApplyResources(this.mnuReportAnalyse, "mnuReportAnalyse");
            // 
            // mnuReportAccount_Journal
            // 
            this.mnuReportAccount_Journal.Name = "mnuReportAccount_Journal";
            resources.ApplyResources(this.mnuReportAccount_Journal, "mnuReportAccount_Journal");
            this.mnuReportAccount_Journal.Click += new System.EventHandler(this.mnuReportAccount_Journal_Click);
            // 
            // mnuReportAccount_Tax
            // 
            this.mnuReportAccount_Tax.Name = "mnuReportAccount_Tax";
            resources.ApplyResources(this.mnuReportAccount_Tax, "mnuReportAccount_Tax");
            this.mnuReportAccount_Tax.Click += new System.EventHandler(this.mnuReportAccount_Tax_Click);
            // 
            // mnuReportStockMovement
            // 
            this.mnuReportStockMovement.Name = "mnuReportStockMovement";
            resources.ApplyResources(this.mnuReportStockMovement, "mnuReportStockMovement");
            this.mnuReportStockMovement.Click += new System.EventHandler(this.mnuReportStockMovement_Click);
            // 
            // mnuReportStockNotMovement
            // 
            this.mnuReportStockNotMovement.Name = "mnuReportStockNotMovement";
            resources.ApplyResources(this.mnuReportStockNotMovement, "mnuReportStockNotMovement");
            this.mnuReportStockNotMovement.Click += new System.EventHandler(this.mnuReportStockNotMovement_Click);
            // 
            // mnuReportBelowBuy
            // 
            this.mnuReportBelowBuy.Name = "mnuReportBelowBuy";
            resources.ApplyResources(this.mnuReportBelowBuy, "mnuReportBelowBuy");
            this.mnuReportBelowBuy.Click += new System.EventHandler(this.mnuReportBelowBuy_Click);
            // 
            // mnuGraph
            // 
            this.mnuGraph.Name = "mnuGraph";
            resources.ApplyResources(this.mnuGraph, "mnuGraph");
            this.mnuGraph.Click += new System.EventHandler(this.mnuGraph_Click);
            // 
            // mnuUtility
            // 
            this.mnuUtility.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuSystemSetting,
            this.mnuDB,
            this.mnuUser});
            this.mnuUtility.Name = "mnuUtility";
            resources.ApplyResources(this.mnuUtility, "mnuUtility");
            this.mnuUtility.Click += new System.EventHandler(this.mnuUtility_Click);
            // 
            // mnuSystemSetting
            // 
            this.mnuSystemSetting.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuSystem_Company,
            this.mnuSystem_Document});
            this.mnuSystemSetting.Name = "mnuSystemSetting";
            resources.ApplyResources(this.mnuSystemSetting, "mnuSystemSetting");
            // 
            // mnuSystem_Company
            // 
            this.mnuSystem_Company.Name = "mnuSystem_Company";
            resources.ApplyResources(this.mnuSystem_Company, "mnuSystem_Company");
            this.mnuSystem_Company.Click += new System.EventHandler(this.MnuSystem_Company_Click);
            // 
            // mnuSystem_Document
            // 
            this.mnuSystem_Document.Name = "mnuSystem_Document";
            resources.ApplyResources(this.mnuSystem_Document, "mnuSystem_Document");
            this.mnuSystem_Document.Click += new System.EventHandler(this.mnuSystem_Document_Click);
            // 
            // mnuDB
            // 
            this.mnuDB.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuUtility_DB_Backup,
            this.mnuCleanDB,
            this.mnuTransferDB});
            this.mnuDB.Name = "mnuDB";
            resources.ApplyResources(this.mnuDB, "mnuDB");
            // 
            // mnuUtility_DB_Backup
            // 
            this.mnuUtility_DB_Backup.Name = "mnuUtility_DB_Backup";
            resources.ApplyResources(this.mnuUtility_DB_Backup, "mnuUtility_DB_Backup");
            this.mnuUtility_DB_Backup.Click += new System.EventHandler(this.mnuUtility_DB_Backup_Click);
            // 
            // mnuCleanDB
            // 
            this.mnuCleanDB.Name = "mnuCleanDB";
            resources.ApplyResources(this.mnuCleanDB, "mnuCleanDB");
            this.mnuCleanDB.Click += new System.EventHandler(this.mnuCleanDB_Click);
            // 
            // mnuTransferDB
            // 
            this.mnuTransferDB.Name = "mnuTransferDB";
            resources.ApplyResources(this.mnuTransferDB, "mnuTransferDB");
            this.mnuTransferDB.Click += new System.EventHandler(this.mnuTransferDB_Click);
            // 
            // mnuUser
            // 
            this.mnuUser.Name = "mnuUser";
            resources.ApplyResources(this.mnuUser, "mnuUser");
            this.mnuUser.Click += new System.EventHandler(this.mnuUser_Click);
            // 
            // mnuHelp
            // 
            this.mnuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuHelpOnline,
            this.mnuSupport,
            this.mnuAbout});
            this.mnuHelp.Name = "mnuHelp";
            resources.ApplyResources(this.mnuHelp, "mnuHelp");
            // 
            // mnuHelpOnline
            // 
            this.mnuHelpOnline.Name = "mnuHelpOnline";
            resources.ApplyResources(this.mnuHelpOnline, "mnuHelpOnline");
            this.mnuHelpOnline.Click += new System.EventHandler(this.mnuHelpOnline_Click);
            // 
            // mnuSupport
            // 
            this.mnuSupport.Name = "mnuSupport";
            resources.ApplyResources(this.mnuSupport, "mnuSupport");
            this.mnuSupport.Click += new System.EventHandler(this.mnuSupport_Click);
            // 
            // mnuAbout
            // 
            this.mnuAbout.Name = "mnuAbout";
            resources.ApplyResources(this.mnuAbout, "mnuAbout");
            this.mnuAbout.Click += new System.EventHandler(this.mnuAbout_Click);
            // 
            // sideMenu
            // 
            this.sideMenu.AllowDragGroups = false;
            this.sideMenu.AllowDragItems = false;
            this.sideMenu.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(sideMenu, "sideMenu");
            this.sideMenu.DrawStyle = vbAccelerator.Components.ListBarControl.ListBarDrawStyle.ListBarDrawStyleOfficeXP;
            this.sideMenu.LargeImageList = this.imgSide;
            this.sideMenu.Name = "sideMenu";
            this.sideMenu.SelectOnMouseDown = true;
            this.sideMenu.SmallImageList = null;
            this.sideMenu.ToolTip = null;
            this.sideMenu.ItemClicked += new vbAccelerator.Components.ListBarControl.ItemClickedEventHandler(this.sideMenu_ItemClicked);
            // 
            // imgSide
            // 
            this.imgSide.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgSide.ImageStream")));
            this.imgSide.TransparentColor = System.Drawing.Color.Transparent;
            this.imgSide.Images.SetKeyName(0, "1_bill_buy");
            this.imgSide.Images.SetKeyName(1, "2_bill_sale");
            this.imgSide.Images.SetKeyName(2, "Car Receipt.png");
            this.imgSide.Images.SetKeyName(3, "3_bill");
            this.imgSide.Images.SetKeyName(4, "4_bill_service");
            this.imgSide.Images.SetKeyName(5, "3_AdjustStock");
            this.imgSide.Images.SetKeyName(6, "1_Product");
            this.imgSide.Images.SetKeyName(7, "2_Service");
            this.imgSide.Images.SetKeyName(8, "1_Basic");
            this.imgSide.Images.SetKeyName(9, "2_Summary");
            this.imgSide.Images.SetKeyName(10, "3_History");
            this.imgSide.Images.SetKeyName(11, "4_Analyze");
            this.imgSide.Images.SetKeyName(12, "System");
            // 
            // frmMain
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.sideMenu);
            this.Controls.Add(this.mnu);
            this.IsMdiContainer = true;
            this.KeyPreview = true;
            this.MainMenuStrip = this.mnu;
            this.Name = "frmMain";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.mnu.ResumeLayout(false);
            this.mnu.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }


    }
}
