/*
 * Builds a form whose toolbar buttons each open a different document list inside the shared panel
 * through App.UI.ShowControl. The constructor creates the controls first, then hides buttons
 * according to the configured edition and enables them according to the active user's permissions.
 * Toolbar clicks also pass through App.UI.ItemChecked. Key presses on the form are forwarded to
 * the active control when it is one of four list types.
 */
using CarService.C;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using C = Drarivan.C;

namespace CarService40;

public class frmListSale : Form
{
    internal Panel pnl;
    internal ToolStrip ts;
    internal ToolStripButton tbSupplierInvoice;
    internal ToolStripSeparator sepInvoice;
    internal ToolStripButton tbInvoice;
    internal ToolStripSeparator sepQuotation;
    internal ToolStripButton tbQuotation;
    internal ToolStripSeparator sepService;
    internal ToolStripButton tbService;
    internal ToolStripSeparator sepAdjust;
    internal ToolStripButton tbAdjust;
    private IContainer components = null;

    public frmListSale()
    {
        InitializeComponent();
        // Edition hides buttons and permissions disable them; the two are independent, so their
        // order does not matter, but both need the toolbar built by InitializeComponent first.
        DisableMenu();
        SetMenu();
    }
    private void DisableMenu()
    {
        // Only the Full edition shows stock adjustment. Quotations are hidden in every edition
        // except Full and Standard, together with their separator so no stray divider is left.
        if (C.Global.Config.Edition != C.Global.Config.eEdition.Full)
        {
            tbAdjust.Visible = false;
            if (C.Global.Config.Edition != C.Global.Config.eEdition.Standard)
            {
                tbQuotation.Visible = false;
                sepQuotation.Visible = false;
            }
        }
    }

    private void SetMenu()
    {
        // Each button is enabled when the user holds either of its two permissions. Stock
        // adjustment is never checked here, so its visibility depends on the edition alone.
        var user = C.Global.Config.ActiveUser;
        // Either permission is enough. For example, a user who holds SupplierInvoice but not
        // Purchases still gets this button enabled.
        tbSupplierInvoice.Enabled = user.HasPermission(C.Biz.Users.ePermission.Purchases) ||
                                    user.HasPermission(C.Biz.Users.ePermission.SupplierInvoice);
        tbInvoice.Enabled = user.HasPermission(C.Biz.Users.ePermission.Invoice) ||
                            user.HasPermission(C.Biz.Users.ePermission.SaleInvoice);
        tbQuotation.Enabled = user.HasPermission(C.Biz.Users.ePermission.Quotations) ||
                              user.HasPermission(C.Biz.Users.ePermission.Quotation);
        tbService.Enabled = user.HasPermission(C.Biz.Users.ePermission.Services) ||
                            user.HasPermission(C.Biz.Users.ePermission.ServiceCar);
    }

    /// <summary>
    /// Raised for any item clicked on the toolbar, separators included, alongside the clicked
    /// button's own Click handler. It hands the toolbar and the clicked item on to
    /// App.UI.ItemChecked.
    /// </summary>
    private void ts_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
    {
        App.UI.ItemChecked(sender, e);
    }

    private void TbInvoice_Click(object sender, EventArgs e)
    {
        // Every list is opened inside pnl, the same panel that holds the toolbar.
        App.UI.ShowControl(typeof(uListInvoice), pnl, null, "u");
    }

    private void tbService_Click(object sender, EventArgs e)
    {
        App.UI.ShowControl(typeof(uListService), pnl, null, "u");
    }

    private void tbQuotation_Click(object sender, EventArgs e)
    {
        App.UI.ShowControl(typeof(uListQuotation), pnl, null, "u");
    }

    private void tbSupplierInvoice_Click(object sender, EventArgs e)
    {
        App.UI.ShowControl(typeof(uListSupplierInvoice), pnl, null, "u");
    }

    /// <summary>
    /// The button is reachable only in the Full edition, because DisableMenu hides it in every
    /// other edition.
    /// </summary>
    private void tbAdjust_Click(object sender, EventArgs e)
    {
        App.UI.ShowControl(typeof(uListAdjustStock), pnl, null, "u");
    }

    private void frmListSale_KeyDown(object sender, KeyEventArgs e)
    {
        // ActiveControl can be null when nothing on the form has focus, and then no list receives
        // the key. Only the four lists matched below receive key presses; the stock adjustment list
        // and any other control get none.
        var t = ActiveControl?.GetType();
        // Each case compares exact types with ==, so a control derived from one of these list
        // types would not match and would get no key.
        switch (t)
        {
            case var _ when t == typeof(uListInvoice):
                ((uListInvoice)ActiveControl).Keydown(e); break;
            case var _ when t == typeof(uListSupplierInvoice):
                ((uListSupplierInvoice)ActiveControl).Keydown(e); break;
            case var _ when t == typeof(uListQuotation):
                ((uListQuotation)ActiveControl).Keydown(e); break;
            case var _ when t == typeof(uListService):
                ((uListService)ActiveControl).Keydown(e); break;
        }
    }

    protected override void Dispose(bool disposing)
    {
        // components is assigned only null here, so this disposes nothing unless it gets assigned
        // elsewhere.
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Layout of the panel, the toolbar and the form is suspended while the items are configured
    /// and resumed at the end, so the settings are laid out once. Items sit on the toolbar in array
    /// order, and each separator comes just before the button it is named after. All five buttons
    /// share the same font, keep their images unscaled and treat magenta as transparent.
    /// </summary>
    private void InitializeComponent()
    {
        var resources = new ComponentResourceManager(typeof(frmListSale));
        pnl = new Panel();
        ts = new ToolStrip();
        tbSupplierInvoice = new ToolStripButton();
        sepInvoice = new ToolStripSeparator();
        tbInvoice = new ToolStripButton();
        sepQuotation = new ToolStripSeparator();
        tbQuotation = new ToolStripButton();
        sepService = new ToolStripSeparator();
        tbService = new ToolStripButton();
        sepAdjust = new ToolStripSeparator();
        tbAdjust = new ToolStripButton();
        pnl.SuspendLayout();
        ts.SuspendLayout();
        SuspendLayout();
        // pnl
        pnl.Controls.Add(ts);
        pnl.Dock = DockStyle.Fill;
        pnl.Location = new Point(0, 0);
        pnl.Margin = new Padding(2, 4, 2, 4);
        pnl.Name = "pnl";
        pnl.Size = new Size(800, 450);
        pnl.TabIndex = 6;
        // ts
        ts.BackColor = Color.Red;
        ts.ImageScalingSize = new Size(20, 20);
        ts.Items.AddRange(new ToolStripItem[] { tbSupplierInvoice, sepInvoice, tbInvoice, sepQuotation, tbQuotation, sepService, tbService, sepAdjust, tbAdjust });
        ts.Location = new Point(0, 0);
        ts.Name = "ts";
        ts.Size = new Size(800, 27);
        ts.TabIndex = 5;
        ts.Text = "เมนูตั้งค่าระบบ";
        ts.ItemClicked += ts_ItemClicked;
        // tbSupplierInvoice
        tbSupplierInvoice.Font = new Font("Tahoma", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
        tbSupplierInvoice.Image = (Image)resources.GetObject("tbSupplierInvoice.Image");
        tbSupplierInvoice.ImageScaling = ToolStripItemImageScaling.None;
        tbSupplierInvoice.ImageTransparentColor = Color.Magenta;
        tbSupplierInvoice.Name = "tbSupplierInvoice";
        tbSupplierInvoice.Size = new Size(110, 24);
        tbSupplierInvoice.Text = "ใบซื้ออะไหล่";
        tbSupplierInvoice.Click += tbSupplierInvoice_Click;
        // sepInvoice
        sepInvoice.Name = "sepInvoice";
        sepInvoice.Size = new Size(6, 27);
        // tbInvoice
        tbInvoice.Font = new Font("Tahoma", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
        tbInvoice.Image = (Image)resources.GetObject("tbInvoice.Image");
        tbInvoice.ImageScaling = ToolStripItemImageScaling.None;
        tbInvoice.ImageTransparentColor = Color.Magenta;
        tbInvoice.Name = "tbInvoice";
        tbInvoice.Size = new Size(116, 24);
        tbInvoice.Text = "ใบขายอะไหล่";
        tbInvoice.Click += TbInvoice_Click;
        // sepQuotation
        sepQuotation.Name = "sepQuotation";
        sepQuotation.Size = new Size(6, 27);
        // tbQuotation
        tbQuotation.Font = new Font("Tahoma", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
        tbQuotation.Image = (Image)resources.GetObject("tbQuotation.Image");
        tbQuotation.ImageScaling = ToolStripItemImageScaling.None;
        tbQuotation.ImageTransparentColor = Color.Magenta;
        tbQuotation.Name = "tbQuotation";
        tbQuotation.Size = new Size(109, 24);
        tbQuotation.Text = "ใบเสนอราคา";
        tbQuotation.Click += tbQuotation_Click;
        // sepService
        sepService.Name = "sepService";
        sepService.Size = new Size(6, 27);
        // tbService
        tbService.Font = new Font("Tahoma", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
        tbService.Image = (Image)resources.GetObject("tbService.Image");
        tbService.ImageScaling = ToolStripItemImageScaling.None;
        tbService.ImageTransparentColor = Color.Magenta;
        tbService.Name = "tbService";
        tbService.Size = new Size(91, 24);
        tbService.Text = "ใบซ่อมรถ";
        tbService.Click += tbService_Click;
        // sepAdjust
        sepAdjust.Name = "sepAdjust";
        sepAdjust.Size = new Size(6, 27);
        // tbAdjust
        tbAdjust.Font = new Font("Tahoma", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
        tbAdjust.Image = (Image)resources.GetObject("tbAdjust.Image");
        tbAdjust.ImageScaling = ToolStripItemImageScaling.None;
        tbAdjust.ImageTransparentColor = Color.Magenta;
        tbAdjust.Name = "tbAdjust";
        tbAdjust.Size = new Size(114, 24);
        tbAdjust.Text = "ปรับปรุงสต๊อก";
        tbAdjust.Click += tbAdjust_Click;
        // frmListSale
        AutoScaleDimensions = new SizeF(6f, 13f);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(800, 450);
        ControlBox = false;
        Controls.Add(pnl);
        Name = "frmListSale";
        Text = "รายการบิล";
        KeyDown += frmListSale_KeyDown;
        pnl.ResumeLayout(false);
        pnl.PerformLayout();
        ts.ResumeLayout(false);
        ts.PerformLayout();
        ResumeLayout(false);
    }
}
