/*
 * Edits one car record in a Windows Forms control: it loads the car named by the constructor's
 * CarID, shows its details, owner and pictures, checks the input, and writes the car and its
 * pictures back in one database transaction. The CarID travels from the constructor to uCar_Load
 * through txtCarRegistration.Tag, and the owner's CustomerID sits in txtCustomerName.Tag from
 * RefreshCustomer until SaveData reads it. uCar_Load must run before LoadData and SaveData,
 * because it is what creates pImage. A save click runs ValidateData, then SaveData inside a
 * transaction, and closes the parent form with OK only when nothing threw.
 */
using Global = Drarivan.C.Global;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Drarivan.C;
using CarService.C.DataObject;

namespace CarService.C
{
    /// <summary>
    /// Uses btnSave, btnCancel and DisableControl from uEdit, since this class does not declare
    /// them.
    /// </summary>
    public class uCar : uEdit
    {
        /// <summary>
        /// The car being edited, with CarID 0 for a new car. uCar_Load replaces the instance built
        /// in the constructor, so anything read from _o before the control loads comes from the
        /// constructor's copy.
        /// </summary>
        private Cars _o;
        /// <summary>
        /// Picture rows for this car, found by DataID and TypeName. It is created only in
        /// uCar_Load, so LoadData and SaveData would fail on a null pImage if called before the
        /// control loads.
        /// </summary>
        protected Images pImage;

        /// <summary>
        /// CarID 0 means a new car.
        /// </summary>
        public uCar(int CarID = 0)
        {
            InitializeComponent();
            // The CarID is kept in this Tag so uCar_Load can read it back. Load rebuilds _o from
            // it and casts it with (int), so nothing may replace it with a non-int before the
            // control loads.
            txtCarRegistration.Tag = CarID;
            _o = new Cars();
            _o.Load(CarID);
            SetCaption();
        }

        private void SetCaption()
        {
            // With Thai, the designer's Thai Tag stays.
            if (Drarivan.C.Global.Config.Language == Global.Config.eLanguage.TH) return;
            Tag = "Car";
        }

        /// <summary>
        /// Raises this control's KeyDown handling through OnKeyDown, so a host form can pass on key
        /// presses it receives itself.
        /// </summary>
        public void Keydown(KeyEventArgs e)
        {
            OnKeyDown(e);
        }

        private void uCar_Load(object sender, EventArgs e)
        {
            _o = new Cars();
            _o.Load((int)txtCarRegistration.Tag);

            pImage = new Images();
            pImage.drSearch["DataID"] = _o.CarID;
            // Pictures are keyed by DataID plus the class name (e.g. "Cars"). Renaming the Cars
            // class changes this key, and pictures saved under the old name would stop loading.
            pImage.drSearch["TypeName"] = _o.GetType().Name;
            pImage.Load(pImage.drSearch, null);

            // A new car skips LoadData, so its boxes stay empty and uImage.dtImage keeps the null
            // the designer gave it.
            if (_o.CarID != 0) LoadData();

            txtCarRegistration.Focus();
            DisableControl();
        }

        private void DisableControl()
        {
            base.DisableControl();
        }

        /// <summary>
        /// Copies the stored car into the boxes, then loads the owner by CustomerID and shows it
        /// through RefreshCustomer, which also sets the Tag that SaveData later casts.
        /// </summary>
        private void LoadData()
        {
            txtCarRegistration.Text = _o.CarRegistration;
            txtProvince.Text = _o.Province;
            txtBrand.Text = _o.Brand;
            txtModel.Text = _o.Model;
            txtColor.Text = _o.Color;
            txtEngineNo.Text = _o.EngineNo;
            txtChassisNo.Text = _o.ChassisNo;

            Customers customer = new Customers();
            customer.Load(_o.CustomerID);
            RefreshCustomer(customer.CurrentDataRow);
            customer = null;

            // With no picture rows, the designer's default image stays shown.
            if (pImage.CurrentDataTable.Rows.Count != 0) ((uBrowseImage)uImage).Image = pImage.Image;
            // Gives the picture control the table that SaveData later stamps and saves.
            uImage.dtImage = pImage.CurrentDataTable;
        }

        /// <summary>
        /// On success the parent form closes with DialogResult.OK, so the code that opened it can
        /// tell a save happened. On failure the form stays open for another try.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Validation runs before the transaction, so invalid input never opens one.
            if (!ValidateData()) return;

            App.DB.BeginTransaction(Global.Config.eDBType.Main);
            try
            {
                SaveData(App.DB.GetActiveTransaction(Global.Config.eDBType.Main));
                MessageBox.Show(Message.Save.Complete, Global.Config.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.ParentForm.DialogResult = DialogResult.OK;
                this.ParentForm.Close();
            }
            catch (Exception ex)
            {
                // Any exception from SaveData, including one from the picture save, rolls back
                // everything done under this transaction.
                App.DB.RollbackTransaction(Global.Config.eDBType.Main);
                MessageBox.Show(Message.Save.Error.BecauseOf(ex.Message), Global.Config.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Returns true only when the registration, province and owner are filled and no other car
        /// has the same registration (and, outside the Free edition, the same province).
        /// </summary>
        private bool ValidateData()
        {
            try
            {
                langauge lang = App.Language;
                db str = lang.DB;

                // Each failed check focuses its field and throws. The catch below shows the
                // message and returns false.
                if (txtCarRegistration.Text == "")
                {
                    txtCarRegistration.Focus();
                    throw new Exception(Message.Please.Select(str.GetString("เลขทะเบียนรถ")).BeforeSave);
                }

                if (txtProvince.Text == "")
                {
                    txtProvince.Focus();
                    throw new Exception(Message.Please.Select(str.GetString("จังหวัด")).BeforeSave);
                }

                if (txtCustomerName.Text == "")
                {
                    txtCustomerName.Focus();
                    throw new Exception(Message.Please.Select(lang.GetString("เจ้าของรถ")).BeforeSave);
                }

                Cars cars = new Cars();
                string str1 = str.GetString("เลขทะเบียนรถ");
                cars.drSearch["CarRegistration"] = txtCarRegistration.Text;
                // The Free edition treats the registration alone as unique. Other editions also
                // match the province, so "1234" can exist in two provinces, and the message text
                // is extended to name both fields.
                if (Global.Config.Edition != Global.Config.eEdition.Free)
                {
                    cars.drSearch["Province"] = txtProvince.Text;
                    str1 = str1 + lang.GetString(" และ");
                    str1 = str1 + str.GetString(" จังหวัด");
                }
                // Example: while editing CarID 5, a match whose CarID is 5 passes, but a match
                // with CarID 7 fails with the duplicate message.
                cars.Load(cars.drSearch, null);
                // A match that is the car being edited is not a duplicate. With CarID 0, a new car
                // clashes with any match.
                if (cars.CurrentDataTable.Rows.Count > 0 && cars.CarID != _o.CarID) throw new Exception(Message.Duplicate(str1).NewDataAgain);
                cars = null;
            }
            catch (Exception ex)
            {
                // The message is also written to the console before the box is shown.
                Console.WriteLine(ex.Message);
                MessageBox.Show(ex.Message, Global.Config.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Copies the boxes back into _o and saves it under the caller's transaction. It does not
        /// catch anything, so errors reach btnSave_Click, which rolls back.
        /// </summary>
        private void SaveData(IDbTransaction Trans)
        {
            _o.CarRegistration = txtCarRegistration.Text;
            _o.Province = txtProvince.Text;
            _o.Brand = txtBrand.Text;
            _o.Model = txtModel.Text;
            _o.Color = txtColor.Text;
            _o.EngineNo = txtEngineNo.Text;
            _o.ChassisNo = txtChassisNo.Text;
            // The cast relies on RefreshCustomer having set the Tag along with the name, which the
            // owner check in ValidateData requires.
            _o.CustomerID = (int)txtCustomerName.Tag;

            // A new car's row is not yet in its table and must be added before Save. An existing
            // car's row already is.
            if (_o.CarID == 0)
            {
                _o.CurrentDataTable.Rows.Add(_o.CurrentDataRow);
            }
            _o.Save(Trans);

            // This runs after _o.Save, so the image rows are stamped with CarID as it stands after
            // the car is saved. It shares the transaction, so a failed picture save rolls back the
            // car as well.
            if (pImage.CurrentDataTable.Rows.Count > 0)
            {
                App.DB.UpdateForeignKeyColumn(
                    pImage.CurrentDataTable.Columns["DataID"],
                    _o.CarID,
                    pImage.CurrentDataTable);
                App.DB.UpdateForeignKeyColumn(
                    pImage.CurrentDataTable.Columns["TypeName"],
                    _o.GetType().Name,
                    pImage.CurrentDataTable);
                pImage.Save(pImage.CurrentDataTable, Trans);
            }
        }

        /// <summary>
        /// Opens the customer list as a lookup dialog. Cancelling it leaves the current owner and
        /// its Tag unchanged.
        /// </summary>
        private void BrowseCustomer_ButtonClick(object sender, EventArgs e)
        {
            frmLookup frmlookup = new frmLookup(new uListCustomer(Global.Config.eFormType.Lookup));
            if (!(frmlookup.ShowDialog() == DialogResult.OK)) return;
            // If OK is pressed with no row selected, the current owner is kept.
            if (frmlookup.drSelected == null) return;
            RefreshCustomer(frmlookup.drSelected);
            frmlookup = null;
        }

        /// <summary>
        /// Wraps the chosen row in a Customers object to read its name and id. Text is what
        /// ValidateData checks and Tag is what SaveData stores as CustomerID, so both are always
        /// set together here.
        /// </summary>
        private void RefreshCustomer(DataRow dr)
        {
            Customers customers = new Customers();
            customers.CurrentDataRow = dr;
            txtCustomerName.Text = customers.CustomerName;
            txtCustomerName.Tag = customers.CustomerID;
            customers = null;
        }

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer's components before the base control is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uCar));
            this.txtBrand = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtCarRegistration = new System.Windows.Forms.TextBox();
            this.ทะเบียนรถ = new System.Windows.Forms.Label();
            this.txtProvince = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtModel = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtCustomerName = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtEngineNo = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtColor = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtChassisNo = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.BrowseCustomer = new Drarivan.C.uBrowse();
            this.panel1 = new System.Windows.Forms.Panel();
            this.uImage = new uImageShow();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Highlight;
            this.btnCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightCyan;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            // 
            // btnSave
            // 
            this.btnSave.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Highlight;
            this.btnSave.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightCyan;
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // txtBrand
            // 
            this.txtBrand.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtBrand, "txtBrand");
            this.txtBrand.Name = "txtBrand";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // txtCarRegistration
            // 
            this.txtCarRegistration.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtCarRegistration, "txtCarRegistration");
            this.txtCarRegistration.Name = "txtCarRegistration";
            // 
            // ทะเบียนรถ
            // 
            resources.ApplyResources(this.ทะเบียนรถ, "ทะเบียนรถ");
            this.ทะเบียนรถ.Name = "ทะเบียนรถ";
            // 
            // txtProvince
            // 
            this.txtProvince.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtProvince, "txtProvince");
            this.txtProvince.Name = "txtProvince";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // txtModel
            // 
            this.txtModel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtModel, "txtModel");
            this.txtModel.Name = "txtModel";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // txtCustomerName
            // 
            resources.ApplyResources(this.txtCustomerName, "txtCustomerName");
            this.txtCustomerName.BackColor = System.Drawing.Color.LightCoral;
            this.txtCustomerName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCustomerName.Name = "txtCustomerName";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // txtEngineNo
            // 
            this.txtEngineNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtEngineNo, "txtEngineNo");
            this.txtEngineNo.Name = "txtEngineNo";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // txtColor
            // 
            this.txtColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtColor, "txtColor");
            this.txtColor.Name = "txtColor";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // txtChassisNo
            // 
            this.txtChassisNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtChassisNo, "txtChassisNo");
            this.txtChassisNo.Name = "txtChassisNo";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // BrowseCustomer
            // 
            resources.ApplyResources(this.BrowseCustomer, "BrowseCustomer");
            this.BrowseCustomer.Name = "BrowseCustomer";
            this.BrowseCustomer.ButtonClick += new Drarivan.C.uBrowse.buttonClick(this.BrowseCustomer_ButtonClick);
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.BrowseCustomer);
            this.panel1.Name = "panel1";
            // 
            // uImage
            // 
            this.uImage.dtImage = null;
            resources.ApplyResources(this.uImage, "uImage");
            ((Drarivan.C.uBrowseImage)this.uImage).Image = resources.GetObject("uImage.Image");
            this.uImage.Name = "uImage";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.uImage);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.txtChassisNo);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txtEngineNo);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtColor);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtModel);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtCustomerName);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtProvince);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtBrand);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtCarRegistration);
            this.Controls.Add(this.ทะเบียนรถ);
            this.Name = "uCar";
            this.Tag = "รถยนต์";
            this.Load += new System.EventHandler(this.uCar_Load);
            this.Controls.SetChildIndex(this.ทะเบียนรถ, 0);
            this.Controls.SetChildIndex(this.txtCarRegistration, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.txtBrand, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.txtProvince, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.txtCustomerName, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.txtModel, 0);
            this.Controls.SetChildIndex(this.label6, 0);
            this.Controls.SetChildIndex(this.txtColor, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.txtEngineNo, 0);
            this.Controls.SetChildIndex(this.label7, 0);
            this.Controls.SetChildIndex(this.txtChassisNo, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.btnSave, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.uImage, 0);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private TextBox txtBrand;
        private Label label1;
        /// <summary>
        /// Its Tag holds the CarID passed to the constructor, read back in uCar_Load.
        /// </summary>
        private TextBox txtCarRegistration;
        private Label ทะเบียนรถ;
        private TextBox txtProvince;
        private Label label2;
        private TextBox txtModel;
        private Label label3;
        /// <summary>
        /// Shows the owner's name. Its Tag holds the owner's CustomerID, which RefreshCustomer
        /// sets.
        /// </summary>
        private TextBox txtCustomerName;
        private Label label4;
        private TextBox txtEngineNo;
        private Label label5;
        private TextBox txtColor;
        private Label label6;
        private TextBox txtChassisNo;
        private Label label7;
        /// <summary>
        /// Its ButtonClick event is wired to BrowseCustomer_ButtonClick in InitializeComponent.
        /// </summary>
        internal uBrowse BrowseCustomer;
        private Panel panel1;
        /// <summary>
        /// Shows the car's pictures. Its dtImage is set only by LoadData.
        /// </summary>
        private uImageShow uImage;


    }
}
