/*
 * Walks the user through registering the program in steps: a register ID in two parts and a
 * five-digit register code, then a customer name, then a licence key typed in three parts. The
 * integer m_CurrentStep is shared state. The text-change and focus handlers move it forward, and
 * Timer1_Tick reads it to flash the matching red hint label. When the name box loses focus with a
 * real name, an activation code is derived from the ID and code, and the expected licence key is
 * stored in btnOk.Tag. OK compares the typed key with that Tag, so a key can only be accepted
 * after that focus change. On a match it rewrites the INI licence record, fills
 * mdMain.udtRegisterData and appends a summary built from a resource template to a text file on
 * the desktop.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Text;
using System.IO;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using static SytaZo.SytaZoLib;

namespace SytaZo
{
    [Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class frmRegister : System.Windows.Forms.Form
    {

        /// <summary>
        /// Timer1 is created with this container, so Dispose(true) also disposes the timer and its
        /// ticks stop.
        /// </summary>
        private System.ComponentModel.IContainer components;
        [System.Diagnostics.DebuggerStepThrough()]
        public frmRegister()
        {
            // The Load handler runs when the form is first shown, after InitializeComponent has
            // created every control it writes to.
            Load += new System.EventHandler(frmRegister_Load);
            // The file name is set before InitializeComponent so that it is ready before any event
            // handler can run. It names the desktop summary file and is also quoted in the success
            // message.
            _DesktopFileName = "รหัสลิขสิทธิ์โปรแกรม.txt";
            // InitializeComponent assigns each control through its property, so the property
            // setters below wire the event handlers at that moment. Code that replaces a control
            // later gets the same wiring.
            InitializeComponent();
        }
        //Form overrides dispose to clean up the component list.
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            // disposing is false when called from a finalizer. In that case the managed components
            // must not be touched, so only the base class cleans up.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // The base Form releases its window handle and its child controls.
            base.Dispose(disposing);
        }
        private System.Windows.Forms.Label _Label3;

        /// <summary>
        /// Passive controls use a plain field-backed property with no handlers. Synchronized on the
        /// setter locks the form instance while the field is assigned.
        /// </summary>
        internal virtual System.Windows.Forms.Label Label3
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return _Label3; }
            [System.Diagnostics.DebuggerStepThrough()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Label3 = value; }
        }

        private System.Windows.Forms.Label _Label4;

        internal virtual System.Windows.Forms.Label Label4
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return _Label4; }
            [System.Diagnostics.DebuggerStepThrough()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Label4 = value; }
        }

        private System.Windows.Forms.Label _Label5;

        internal virtual System.Windows.Forms.Label Label5
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return _Label5; }
            [System.Diagnostics.DebuggerStepThrough()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Label5 = value; }
        }

        private System.Windows.Forms.Label _Label6;

        internal virtual System.Windows.Forms.Label Label6
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return _Label6; }
            [System.Diagnostics.DebuggerStepThrough()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Label6 = value; }
        }

        private System.Windows.Forms.Label _Label7;

        internal virtual System.Windows.Forms.Label Label7
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return _Label7; }
            [System.Diagnostics.DebuggerStepThrough()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Label7 = value; }
        }

        private System.Windows.Forms.Label _Label8;

        internal virtual System.Windows.Forms.Label Label8
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return _Label8; }
            [System.Diagnostics.DebuggerStepThrough()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Label8 = value; }
        }

        private System.Windows.Forms.PictureBox _imgPhoto;

        internal virtual System.Windows.Forms.PictureBox imgPhoto
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return _imgPhoto; }
            [System.Diagnostics.DebuggerStepThrough()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _imgPhoto = value; }
        }

        /// <summary>
        /// Holds the step 0 to 2 inputs (ID parts, register code, name and the read-only activation
        /// code) together with their hint labels.
        /// </summary>
        private System.Windows.Forms.GroupBox _grbRegistation;

        internal virtual System.Windows.Forms.GroupBox grbRegistation
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return _grbRegistation; }
            [System.Diagnostics.DebuggerStepThrough()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _grbRegistation = value; }
        }

        /// <summary>
        /// Read-only display of the activation code. Only txtCustomerName_LostFocus sets its Text
        /// (spaced display form) and its Tag (raw code).
        /// </summary>
        private System.Windows.Forms.TextBox _txtActivateCode;

        internal virtual System.Windows.Forms.TextBox txtActivateCode
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return _txtActivateCode; }
            [System.Diagnostics.DebuggerStepThrough()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _txtActivateCode = value; }
        }

        /// <summary>
        /// The only box with four handlers. Its focus events drive step 2: GotFocus selects the
        /// text, KeyPress Enter moves on, and LostFocus generates the codes.
        /// </summary>
        private System.Windows.Forms.TextBox _txtCustomerName;

        internal virtual System.Windows.Forms.TextBox txtCustomerName
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return _txtCustomerName; }
            [System.Diagnostics.DebuggerStepThrough()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // Event setter pattern: handlers are removed from the old control and added to the
                // new one, so replacing a control never leaves it wired twice.
                System.EventHandler _EventHandler = new System.EventHandler(txtCustomerName_TextChanged);
                System.EventHandler _EventHandler1 = new System.EventHandler(txtCustomerName_GotFocus);
                System.Windows.Forms.KeyPressEventHandler _KeyPressEventHandler = new System.Windows.Forms.KeyPressEventHandler(txtCustomerName_KeyPress);
                System.EventHandler _EventHandler2 = new System.EventHandler(txtCustomerName_LostFocus);
                // Removal works even though these are newly created delegates, because delegates
                // compare equal when they wrap the same method on the same instance.
                if (_txtCustomerName != null)
                {
                    _txtCustomerName.TextChanged -= _EventHandler;
                    _txtCustomerName.GotFocus -= _EventHandler1;
                    _txtCustomerName.KeyPress -= _KeyPressEventHandler;
                    _txtCustomerName.LostFocus -= _EventHandler2;
                }
                _txtCustomerName = value;
                if (_txtCustomerName != null)
                {
                    _txtCustomerName.TextChanged += _EventHandler;
                    _txtCustomerName.GotFocus += _EventHandler1;
                    _txtCustomerName.KeyPress += _KeyPressEventHandler;
                    _txtCustomerName.LostFocus += _EventHandler2;
                }
            }
        }

        /// <summary>
        /// The five-character numeric register code that CheckStep0 validates and GenActivateCode
        /// consumes.
        /// </summary>
        private System.Windows.Forms.TextBox _txtRegisterCode;

        internal virtual System.Windows.Forms.TextBox txtRegisterCode
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return _txtRegisterCode; }
            [System.Diagnostics.DebuggerStepThrough()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // The register code shares the ID boxes' TextChanged handler, so any edit to any
                // of the three re-runs CheckStep0. Unlike the ID boxes, it gets no Enter-key
                // handler.
                System.EventHandler _EventHandler = new System.EventHandler(txtRegisterID_TextChanged);
                if (_txtRegisterCode != null)
                {
                    _txtRegisterCode.TextChanged -= _EventHandler;
                }
                _txtRegisterCode = value;
                if (_txtRegisterCode != null)
                {
                    _txtRegisterCode.TextChanged += _EventHandler;
                }
            }
        }

        private System.Windows.Forms.TextBox _txtRegisterID2;

        internal virtual System.Windows.Forms.TextBox txtRegisterID2
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return _txtRegisterID2; }
            [System.Diagnostics.DebuggerStepThrough()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // ID part 2 shares both handlers with ID part 1; txtRegisterID1_KeyPress tells the
                // two apart by the sender.
                System.EventHandler _EventHandler = new System.EventHandler(txtRegisterID_TextChanged);
                System.Windows.Forms.KeyPressEventHandler _KeyPressEventHandler = new System.Windows.Forms.KeyPressEventHandler(txtRegisterID1_KeyPress);
                if (_txtRegisterID2 != null)
                {
                    _txtRegisterID2.TextChanged -= _EventHandler;
                    _txtRegisterID2.KeyPress -= _KeyPressEventHandler;
                }
                _txtRegisterID2 = value;
                if (_txtRegisterID2 != null)
                {
                    _txtRegisterID2.TextChanged += _EventHandler;
                    _txtRegisterID2.KeyPress += _KeyPressEventHandler;
                }
            }
        }

        private System.Windows.Forms.TextBox _txtRegisterID1;

        internal virtual System.Windows.Forms.TextBox txtRegisterID1
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return _txtRegisterID1; }
            [System.Diagnostics.DebuggerStepThrough()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // ID part 1 must be exactly 3 characters of any kind. Together with ID part 2, it
                // forms the register ID that is saved as "part1-part2".
                System.EventHandler _EventHandler = new System.EventHandler(txtRegisterID_TextChanged);
                System.Windows.Forms.KeyPressEventHandler _KeyPressEventHandler = new System.Windows.Forms.KeyPressEventHandler(txtRegisterID1_KeyPress);
                if (_txtRegisterID1 != null)
                {
                    _txtRegisterID1.TextChanged -= _EventHandler;
                    _txtRegisterID1.KeyPress -= _KeyPressEventHandler;
                }
                _txtRegisterID1 = value;
                if (_txtRegisterID1 != null)
                {
                    _txtRegisterID1.TextChanged += _EventHandler;
                    _txtRegisterID1.KeyPress += _KeyPressEventHandler;
                }
            }
        }

        private System.Windows.Forms.GroupBox _grpLicense;

        /// <summary>
        /// Holds the product name and the three licence boxes. Their contents are read only when OK
        /// is clicked.
        /// </summary>
        internal virtual System.Windows.Forms.GroupBox grpLicense
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return _grpLicense; }
            [System.Diagnostics.DebuggerStepThrough()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _grpLicense = value; }
        }

        /// <summary>
        /// Read-only; filled from mdMain.ASProgramName on load. Its text feeds GenLicenseKey and
        /// the template, so the expected key depends on this displayed name.
        /// </summary>
        private System.Windows.Forms.TextBox _txtProductName;

        internal virtual System.Windows.Forms.TextBox txtProductName
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return _txtProductName; }
            [System.Diagnostics.DebuggerStepThrough()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _txtProductName = value; }
        }

        private System.Windows.Forms.TextBox _txtLicense3;

        internal virtual System.Windows.Forms.TextBox txtLicense3
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return _txtLicense3; }
            [System.Diagnostics.DebuggerStepThrough()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _txtLicense3 = value; }
        }

        private System.Windows.Forms.TextBox _txtLicense2;

        internal virtual System.Windows.Forms.TextBox txtLicense2
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return _txtLicense2; }
            [System.Diagnostics.DebuggerStepThrough()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _txtLicense2 = value; }
        }

        private System.Windows.Forms.TextBox _txtLicense1;

        /// <summary>
        /// The licence boxes have no handlers. btnOk_Click joins their texts with dashes and checks
        /// only their lengths, 3, 3 and 4, before comparing.
        /// </summary>
        internal virtual System.Windows.Forms.TextBox txtLicense1
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return _txtLicense1; }
            [System.Diagnostics.DebuggerStepThrough()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _txtLicense1 = value; }
        }

        private System.Windows.Forms.Button _btnCancel;

        internal virtual System.Windows.Forms.Button btnCancel
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return _btnCancel; }
            [System.Diagnostics.DebuggerStepThrough()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler _EventHandler = new System.EventHandler(btnCancel_Click);
                if (_btnCancel != null)
                {
                    _btnCancel.Click -= _EventHandler;
                }
                _btnCancel = value;
                if (_btnCancel != null)
                {
                    _btnCancel.Click += _EventHandler;
                }
            }
        }

        private System.Windows.Forms.Button _btnOk;

        /// <summary>
        /// Besides its Click handler, btnOk carries the expected licence key in its Tag. That Tag
        /// is set only in txtCustomerName_LostFocus.
        /// </summary>
        internal virtual System.Windows.Forms.Button btnOk
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return _btnOk; }
            [System.Diagnostics.DebuggerStepThrough()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler _EventHandler = new System.EventHandler(btnOk_Click);
                if (_btnOk != null)
                {
                    _btnOk.Click -= _EventHandler;
                }
                _btnOk = value;
                if (_btnOk != null)
                {
                    _btnOk.Click += _EventHandler;
                }
            }
        }

        private System.Windows.Forms.Label _lblDescription;

        internal virtual System.Windows.Forms.Label lblDescription
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return _lblDescription; }
            [System.Diagnostics.DebuggerStepThrough()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _lblDescription = value; }
        }

        private System.Windows.Forms.Label _lblDescDetail;

        /// <summary>
        /// Styled as a link (hand cursor, underline, blue text); its Click is wired to
        /// lblDescDetail_Click.
        /// </summary>
        internal virtual System.Windows.Forms.Label lblDescDetail
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return _lblDescDetail; }
            [System.Diagnostics.DebuggerStepThrough()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler _EventHandler = new System.EventHandler(lblDescDetail_Click);
                if (_lblDescDetail != null)
                {
                    _lblDescDetail.Click -= _EventHandler;
                }
                _lblDescDetail = value;
                if (_lblDescDetail != null)
                {
                    _lblDescDetail.Click += _EventHandler;
                }
            }
        }

        private System.Windows.Forms.Label _Label1;

        /// <summary>
        /// Label1, Label2 and Label9 are only the "-" separators drawn between the split ID and
        /// licence boxes.
        /// </summary>
        internal virtual System.Windows.Forms.Label Label1
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return _Label1; }
            [System.Diagnostics.DebuggerStepThrough()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Label1 = value; }
        }

        private System.Windows.Forms.Label _Label2;

        internal virtual System.Windows.Forms.Label Label2
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return _Label2; }
            [System.Diagnostics.DebuggerStepThrough()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Label2 = value; }
        }

        private System.Windows.Forms.Label _Label9;

        internal virtual System.Windows.Forms.Label Label9
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return _Label9; }
            [System.Diagnostics.DebuggerStepThrough()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _Label9 = value; }
        }

        private System.Windows.Forms.Timer _Timer1;

        /// <summary>
        /// Starts enabled with a 1500 ms interval, but Timer1_Tick rewrites the interval on every
        /// tick, so 1500 ms applies only to the first tick.
        /// </summary>
        internal virtual System.Windows.Forms.Timer Timer1
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return _Timer1; }
            [System.Diagnostics.DebuggerStepThrough()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                System.EventHandler _EventHandler = new System.EventHandler(Timer1_Tick);
                if (_Timer1 != null)
                {
                    _Timer1.Tick -= _EventHandler;
                }
                _Timer1 = value;
                if (_Timer1 != null)
                {
                    _Timer1.Tick += _EventHandler;
                }
            }
        }

        private System.Windows.Forms.Label _lblDescStep2;

        /// <summary>
        /// The four lblDescStepN labels are red hints that start hidden. Hint N is the one
        /// Timer1_Tick flashes while m_CurrentStep equals N.
        /// </summary>
        internal virtual System.Windows.Forms.Label lblDescStep2
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return _lblDescStep2; }
            [System.Diagnostics.DebuggerStepThrough()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _lblDescStep2 = value; }
        }

        private System.Windows.Forms.Label _lblDescStep0;

        internal virtual System.Windows.Forms.Label lblDescStep0
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return _lblDescStep0; }
            [System.Diagnostics.DebuggerStepThrough()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _lblDescStep0 = value; }
        }

        private System.Windows.Forms.Label _lblDescStep1;

        internal virtual System.Windows.Forms.Label lblDescStep1
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return _lblDescStep1; }
            [System.Diagnostics.DebuggerStepThrough()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _lblDescStep1 = value; }
        }

        private System.Windows.Forms.Label _lblDescStep3;

        internal virtual System.Windows.Forms.Label lblDescStep3
        {
            [System.Diagnostics.DebuggerStepThrough()]
            get { return _lblDescStep3; }
            [System.Diagnostics.DebuggerStepThrough()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _lblDescStep3 = value; }
        }
        //Required by the Windows Form Designer
        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer. 
        //Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRegister));
            this.imgPhoto = new System.Windows.Forms.PictureBox();
            this.grbRegistation = new System.Windows.Forms.GroupBox();
            this.lblDescStep2 = new System.Windows.Forms.Label();
            this.lblDescStep0 = new System.Windows.Forms.Label();
            this.Label5 = new System.Windows.Forms.Label();
            this.Label6 = new System.Windows.Forms.Label();
            this.Label4 = new System.Windows.Forms.Label();
            this.Label3 = new System.Windows.Forms.Label();
            this.txtActivateCode = new System.Windows.Forms.TextBox();
            this.txtCustomerName = new System.Windows.Forms.TextBox();
            this.txtRegisterCode = new System.Windows.Forms.TextBox();
            this.txtRegisterID2 = new System.Windows.Forms.TextBox();
            this.txtRegisterID1 = new System.Windows.Forms.TextBox();
            this.lblDescStep1 = new System.Windows.Forms.Label();
            this.Label1 = new System.Windows.Forms.Label();
            this.grpLicense = new System.Windows.Forms.GroupBox();
            this.Label9 = new System.Windows.Forms.Label();
            this.Label2 = new System.Windows.Forms.Label();
            this.lblDescStep3 = new System.Windows.Forms.Label();
            this.Label7 = new System.Windows.Forms.Label();
            this.Label8 = new System.Windows.Forms.Label();
            this.txtProductName = new System.Windows.Forms.TextBox();
            this.txtLicense3 = new System.Windows.Forms.TextBox();
            this.txtLicense2 = new System.Windows.Forms.TextBox();
            this.txtLicense1 = new System.Windows.Forms.TextBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.lblDescription = new System.Windows.Forms.Label();
            this.lblDescDetail = new System.Windows.Forms.Label();
            this.Timer1 = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.imgPhoto)).BeginInit();
            this.grbRegistation.SuspendLayout();
            this.grpLicense.SuspendLayout();
            this.SuspendLayout();
            //
            //imgPhoto
            //
            this.imgPhoto.Image = (System.Drawing.Image)resources.GetObject("imgPhoto.Image");
            this.imgPhoto.Location = new System.Drawing.Point(17, 10);
            this.imgPhoto.Name = "imgPhoto";
            this.imgPhoto.Size = new System.Drawing.Size(106, 93);
            this.imgPhoto.TabIndex = 0;
            this.imgPhoto.TabStop = false;
            //
            //grbRegistation
            //
            this.grbRegistation.Controls.Add(this.lblDescStep2);
            this.grbRegistation.Controls.Add(this.lblDescStep0);
            this.grbRegistation.Controls.Add(this.Label5);
            this.grbRegistation.Controls.Add(this.Label6);
            this.grbRegistation.Controls.Add(this.Label4);
            this.grbRegistation.Controls.Add(this.Label3);
            this.grbRegistation.Controls.Add(this.txtActivateCode);
            this.grbRegistation.Controls.Add(this.txtCustomerName);
            this.grbRegistation.Controls.Add(this.txtRegisterCode);
            this.grbRegistation.Controls.Add(this.txtRegisterID2);
            this.grbRegistation.Controls.Add(this.txtRegisterID1);
            this.grbRegistation.Controls.Add(this.lblDescStep1);
            this.grbRegistation.Controls.Add(this.Label1);
            this.grbRegistation.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.grbRegistation.Location = new System.Drawing.Point(17, 112);
            this.grbRegistation.Name = "grbRegistation";
            this.grbRegistation.Size = new System.Drawing.Size(509, 162);
            this.grbRegistation.TabIndex = 1;
            this.grbRegistation.TabStop = false;
            this.grbRegistation.Text = "การลงทะเบียน";
            //
            //lblDescStep2
            //
            this.lblDescStep2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblDescStep2.ForeColor = System.Drawing.Color.Red;
            this.lblDescStep2.Location = new System.Drawing.Point(364, 118);
            this.lblDescStep2.Name = "lblDescStep2";
            this.lblDescStep2.Size = new System.Drawing.Size(134, 40);
            this.lblDescStep2.TabIndex = 10;
            this.lblDescStep2.Text = "แจ้งรหัสลงทะเบียนเพื่อรับรหัสลิขสิทธิ์";
            this.lblDescStep2.Visible = false;
            //
            //lblDescStep0
            //
            this.lblDescStep0.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblDescStep0.ForeColor = System.Drawing.Color.Red;
            this.lblDescStep0.Location = new System.Drawing.Point(364, 30);
            this.lblDescStep0.Name = "lblDescStep0";
            this.lblDescStep0.Size = new System.Drawing.Size(129, 54);
            this.lblDescStep0.TabIndex = 9;
            this.lblDescStep0.Text = "กรอกข้อมูลจากบัตรลงทะเบียนให้ถูกต้องและครบถ้วน";
            this.lblDescStep0.Visible = false;
            //
            //Label5
            //
            this.Label5.AutoSize = true;
            this.Label5.Location = new System.Drawing.Point(11, 121);
            this.Label5.Name = "Label5";
            this.Label5.Size = new System.Drawing.Size(86, 17);
            this.Label5.TabIndex = 8;
            this.Label5.Text = "รหัสลงทะเบียน";
            //
            //Label6
            //
            this.Label6.AutoSize = true;
            this.Label6.Location = new System.Drawing.Point(11, 91);
            this.Label6.Name = "Label6";
            this.Label6.Size = new System.Drawing.Size(71, 17);
            this.Label6.TabIndex = 7;
            this.Label6.Text = "ผู้ลงทะเบียน";
            //
            //Label4
            //
            this.Label4.AutoSize = true;
            this.Label4.Location = new System.Drawing.Point(11, 62);
            this.Label4.Name = "Label4";
            this.Label4.Size = new System.Drawing.Size(106, 17);
            this.Label4.TabIndex = 6;
            this.Label4.Text = "Register Code :";
            //
            //Label3
            //
            this.Label3.AutoSize = true;
            this.Label3.Location = new System.Drawing.Point(11, 32);
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size(86, 17);
            this.Label3.TabIndex = 5;
            this.Label3.Text = "Register ID :";
            //
            //txtActivateCode
            //
            this.txtActivateCode.BackColor = System.Drawing.Color.White;
            this.txtActivateCode.Location = new System.Drawing.Point(129, 118);
            this.txtActivateCode.Name = "txtActivateCode";
            this.txtActivateCode.ReadOnly = true;
            this.txtActivateCode.Size = new System.Drawing.Size(224, 23);
            this.txtActivateCode.TabIndex = 4;
            //
            //txtCustomerName
            //
            this.txtCustomerName.Location = new System.Drawing.Point(129, 89);
            this.txtCustomerName.Name = "txtCustomerName";
            this.txtCustomerName.Size = new System.Drawing.Size(358, 23);
            this.txtCustomerName.TabIndex = 3;
            //
            //txtRegisterCode
            //
            this.txtRegisterCode.Location = new System.Drawing.Point(129, 59);
            this.txtRegisterCode.Name = "txtRegisterCode";
            this.txtRegisterCode.Size = new System.Drawing.Size(224, 23);
            this.txtRegisterCode.TabIndex = 2;
            //
            //txtRegisterID2
            //
            this.txtRegisterID2.Location = new System.Drawing.Point(211, 30);
            this.txtRegisterID2.Name = "txtRegisterID2";
            this.txtRegisterID2.Size = new System.Drawing.Size(142, 23);
            this.txtRegisterID2.TabIndex = 1;
            //
            //txtRegisterID1
            //
            this.txtRegisterID1.Location = new System.Drawing.Point(129, 30);
            this.txtRegisterID1.Name = "txtRegisterID1";
            this.txtRegisterID1.Size = new System.Drawing.Size(67, 23);
            this.txtRegisterID1.TabIndex = 0;
            //
            //lblDescStep1
            //
            this.lblDescStep1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblDescStep1.ForeColor = System.Drawing.Color.Red;
            this.lblDescStep1.Location = new System.Drawing.Point(375, 69);
            this.lblDescStep1.Name = "lblDescStep1";
            this.lblDescStep1.Size = new System.Drawing.Size(112, 20);
            this.lblDescStep1.TabIndex = 11;
            this.lblDescStep1.Text = "กรอกชื่อ ...Enter";
            this.lblDescStep1.Visible = false;
            //
            //Label1
            //
            this.Label1.AutoSize = true;
            this.Label1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.Label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
            this.Label1.Location = new System.Drawing.Point(196, 28);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(19, 25);
            this.Label1.TabIndex = 7;
            this.Label1.Text = "-";
            this.Label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            //grpLicense
            //
            this.grpLicense.Controls.Add(this.Label9);
            this.grpLicense.Controls.Add(this.Label2);
            this.grpLicense.Controls.Add(this.lblDescStep3);
            this.grpLicense.Controls.Add(this.Label7);
            this.grpLicense.Controls.Add(this.Label8);
            this.grpLicense.Controls.Add(this.txtProductName);
            this.grpLicense.Controls.Add(this.txtLicense3);
            this.grpLicense.Controls.Add(this.txtLicense2);
            this.grpLicense.Controls.Add(this.txtLicense1);
            this.grpLicense.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.grpLicense.Location = new System.Drawing.Point(17, 284);
            this.grpLicense.Name = "grpLicense";
            this.grpLicense.Size = new System.Drawing.Size(509, 104);
            this.grpLicense.TabIndex = 2;
            this.grpLicense.TabStop = false;
            this.grpLicense.Text = "กรอกรหัส";
            //
            //Label9
            //
            this.Label9.AutoSize = true;
            this.Label9.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.Label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 12, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
            this.Label9.Location = new System.Drawing.Point(265, 63);
            this.Label9.Name = "Label9";
            this.Label9.Size = new System.Drawing.Size(19, 25);
            this.Label9.TabIndex = 13;
            this.Label9.Text = "-";
            this.Label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            //Label2
            //
            this.Label2.AutoSize = true;
            this.Label2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.Label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
            this.Label2.Location = new System.Drawing.Point(188, 63);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(19, 25);
            this.Label2.TabIndex = 12;
            this.Label2.Text = "-";
            this.Label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            //lblDescStep3
            //
            this.lblDescStep3.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblDescStep3.ForeColor = System.Drawing.Color.Red;
            this.lblDescStep3.Location = new System.Drawing.Point(364, 66);
            this.lblDescStep3.Name = "lblDescStep3";
            this.lblDescStep3.Size = new System.Drawing.Size(134, 20);
            this.lblDescStep3.TabIndex = 11;
            this.lblDescStep3.Text = "กรอกรหัสลิขสิทธิ์";
            this.lblDescStep3.Visible = false;
            //
            //Label7
            //
            this.Label7.AutoSize = true;
            this.Label7.Location = new System.Drawing.Point(11, 66);
            this.Label7.Name = "Label7";
            this.Label7.Size = new System.Drawing.Size(68, 17);
            this.Label7.TabIndex = 8;
            this.Label7.Text = "รหัสลิขสิทธิ์";
            //
            //Label8
            //
            this.Label8.AutoSize = true;
            this.Label8.Location = new System.Drawing.Point(11, 32);
            this.Label8.Name = "Label8";
            this.Label8.Size = new System.Drawing.Size(60, 17);
            this.Label8.TabIndex = 7;
            this.Label8.Text = "โปรแกรม";
            //
            //txtProductName
            //
            this.txtProductName.BackColor = System.Drawing.Color.White;
            this.txtProductName.Location = new System.Drawing.Point(129, 30);
            this.txtProductName.Name = "txtProductName";
            this.txtProductName.ReadOnly = true;
            this.txtProductName.Size = new System.Drawing.Size(358, 23);
            this.txtProductName.TabIndex = 4;
            //
            //txtLicense3
            //
            this.txtLicense3.Location = new System.Drawing.Point(283, 64);
            this.txtLicense3.Name = "txtLicense3";
            this.txtLicense3.Size = new System.Drawing.Size(73, 23);
            this.txtLicense3.TabIndex = 2;
            //
            //txtLicense2
            //
            this.txtLicense2.Location = new System.Drawing.Point(206, 64);
            this.txtLicense2.Name = "txtLicense2";
            this.txtLicense2.Size = new System.Drawing.Size(56, 23);
            this.txtLicense2.TabIndex = 1;
            //
            //txtLicense1
            //
            this.txtLicense1.Location = new System.Drawing.Point(129, 64);
            this.txtLicense1.Name = "txtLicense1";
            this.txtLicense1.Size = new System.Drawing.Size(56, 23);
            this.txtLicense1.TabIndex = 0;
            //
            //btnCancel
            //
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnCancel.Location = new System.Drawing.Point(414, 396);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(107, 30);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "ยกเลิก";
            //
            //btnOk
            //
            this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnOk.Location = new System.Drawing.Point(302, 396);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(107, 30);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "ตกลง";
            //
            //lblDescription
            //
            this.lblDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
            this.lblDescription.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.lblDescription.Location = new System.Drawing.Point(130, 10);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(396, 101);
            this.lblDescription.TabIndex = 5;
            //
            //lblDescDetail
            //
            this.lblDescDetail.AutoSize = true;
            this.lblDescDetail.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblDescDetail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, 222);
            this.lblDescDetail.ForeColor = System.Drawing.Color.FromArgb(0, 0, 192);
            this.lblDescDetail.Location = new System.Drawing.Point(435, 91);
            this.lblDescDetail.Name = "lblDescDetail";
            this.lblDescDetail.Size = new System.Drawing.Size(85, 20);
            this.lblDescDetail.TabIndex = 6;
            this.lblDescDetail.Text = "รายละเอียด";
            this.lblDescDetail.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            //Timer1
            //
            this.Timer1.Enabled = true;
            this.Timer1.Interval = 1500;
            //
            //frmRegister
            //
            this.AutoScaleBaseSize = new System.Drawing.Size(7, 16);
            this.ClientSize = new System.Drawing.Size(568, 455);
            this.Controls.Add(this.lblDescDetail);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.grpLicense);
            this.Controls.Add(this.grbRegistation);
            this.Controls.Add(this.imgPhoto);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmRegister";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = " ลงทะเบียนโปรแกรม";
            ((System.ComponentModel.ISupportInitialize)(this.imgPhoto)).EndInit();
            this.grbRegistation.ResumeLayout(false);
            this.grbRegistation.PerformLayout();
            this.grpLicense.ResumeLayout(false);
            this.grpLicense.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Fills the product name and the long description from the program name, then puts the
        /// dialog in step 0.
        /// </summary>
        private void frmRegister_Load(object sender, System.EventArgs e)
        {
            // The timer is enabled in the designer, so the step-0 hint starts flashing as soon as
            // the form is shown.
            txtProductName.Text = mdMain.ASProgramName;
            // The fixed lines are joined with CRLF pairs, so the label breaks at those points as
            // well as wrapping at its own width.
            lblDescription.Text = "โปรแกรม " + mdMain.ASProgramName + "\r\n" + "  ก่อนทำการลงทะเบียนโปรแกรม  ระบบจะจำกัดสิทธิ์การใช้งาน" + "\r\nทำรายการได้ไม่เกิน 50 รายการ และไม่สามารถแก้ไข ข้อมูลส่วน" + "\r\nชื่อบริษัทได้ ผู้ใช้งานจะต้อง ขอลงทะเบียนโปรแกรม  เพื่อใช้งาน" + "\r\nได้โดย \"ไม่จำกัดสิทธิ์\"";
            // Step 0 makes Timer1_Tick flash lblDescStep0 until CheckStep0 accepts the ID and
            // code.
            m_CurrentStep = 0;
        }

        /// <summary>
        /// Closes the dialog without touching the INI file, udtRegisterData or
        /// mdMain.blnIsRegister.
        /// </summary>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            // Dispose comes before Close here. The same order is used after a successful
            // registration.
            Dispose();
            Close();
        }

        /// <summary>
        /// First checks the lengths, then compares the typed key with the key in btnOk.Tag. Only an
        /// exact match persists anything; both failure paths show the same message, so the user
        /// cannot tell a length error from a wrong key.
        /// </summary>
        private void btnOk_Click(object sender, System.EventArgs e)
        {
            // For example, boxes "ABC", "DEF" and "GHIJ" pass the length check and are compared as
            // "ABC-DEF-GHIJ".
            if (CheckFinalCodeInput())
            {
                // The three boxes are joined with dashes to match the format of the key in
                // btnOk.Tag. The final argument false makes this an exact, case-sensitive
                // comparison.
                if (Operators.ConditionalCompareObjectEqual(txtLicense1.Text + "-" + txtLicense2.Text + "-" + txtLicense3.Text, btnOk.Tag, false))
                {

                    //=======================
                    LicenseCheckData objReadLicense = mdMain.ReadLicenseData(mdMain.ASIniFile);
                    // The stored licence record is read first and only these fields are changed,
                    // so other values already in the INI file are written back unchanged.
                    objReadLicense.LicenseChecked = true;
                    // The name is stored exactly as typed, so it matches the name used when the
                    // activation code was generated.
                    objReadLicense.CustomerName = txtCustomerName.Text;

                    // At this point the Tag equals the typed key, so storing either gives the same
                    // text.
                    objReadLicense.LicenseKey = Conversions.ToString(btnOk.Tag);
                    // The record is written back to the same ASIniFile path it was read from.
                    mdMain.UpdateIniFile(objReadLicense, mdMain.ASIniFile);
                    //=======================

                    m_CurrentStep = 4;
                    // Success path only: the shared registration flag is set here.
                    mdMain.blnIsRegister = true;

                    // UpdateData and CreateLicenseFile read the text boxes, so they must run
                    // before Dispose below tears the form down.
                    UpdateData();
                    // The desktop summary is the last of three writes, after the INI record and
                    // the shared udtRegisterData. CreateLicenseFile returns true whenever it
                    // completes.
                    CreateLicenseFile();
                    // This message is built from the text boxes, so it also has to come before
                    // Dispose.
                    MessageBox.Show("รหัสถูกต้อง" + "\r\n" + "ผู้ลงทะเบียน : " + txtCustomerName.Text + "\r\n" + "รหัสลงทะเบียน : " + txtActivateCode.Text + "\r\n" + "รหัสลิขสิทธิ์ : " + txtLicense1.Text + "-" + txtLicense2.Text + "-" + txtLicense3.Text + "\r\n" + "โปรดจดบันทึก รหัสลิขสิทธิ์ ของท่านไว้เพื่อใช้ในการลงทะเบียนในภายหลัง ท่านไม่จำเป็นขอลงทะเบียนใหม่ทุกครั้ง" + "\r\n" + "กรุณาอ่านรายละเอียดที่ไฟล์  " + _DesktopFileName + " ที่ Desktop ของเครื่องที่ใช้งาน", mdMain.ASProgramName, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);

                    Dispose();
                    Close();
                }
                else
                {
                    // The lengths were right but the joined key did not equal btnOk.Tag, for
                    // example when the name box never lost focus with a real name.
                    MessageBox.Show("รหัสลิขสิทธิ์ไม่ถูกต้อง", mdMain.ASProgramName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            else
            {
                // Reached when any licence box has the wrong length; no comparison is made.
                MessageBox.Show("รหัสลิขสิทธิ์ไม่ถูกต้อง", mdMain.ASProgramName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Fills the resource template's [@...] placeholders from the form's boxes and btnOk.Tag,
        /// then appends the result to the desktop file named by _DesktopFileName.
        /// </summary>
        private bool CreateLicenseFile()
        {
            // The template is a resource string containing placeholders of the form [@Name]; its
            // other text is written out unchanged.
            string strSaveStr = SytaZo.My.Resources.Resources.TemplateLicense;
            // The path is the current user's desktop folder joined with the name set in the
            // constructor.
            string strDesktopFileName = System.Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory) + "\\" + _DesktopFileName;

            //Fill in data 
            strSaveStr = Strings.Replace(strSaveStr, "[@ProductName]", txtProductName.Text, 1, -1, Microsoft.VisualBasic.CompareMethod.Binary);
            // ToLongDateString follows the current culture, so the date wording in the file
            // depends on the user's regional settings.
            strSaveStr = Strings.Replace(strSaveStr, "[@RegisterDate]", DateAndTime.Now.Date.ToLongDateString(), 1, -1, Microsoft.VisualBasic.CompareMethod.Binary);
            // The ID is written with a dash, for example "ABC" and "1234" become "ABC-1234".
            strSaveStr = Strings.Replace(strSaveStr, "[@RegisterID]", txtRegisterID1.Text + "-" + txtRegisterID2.Text, 1, -1, Microsoft.VisualBasic.CompareMethod.Binary);
            strSaveStr = Strings.Replace(strSaveStr, "[@RegisterCode]", txtRegisterCode.Text, 1, -1, Microsoft.VisualBasic.CompareMethod.Binary);
            strSaveStr = Strings.Replace(strSaveStr, "[@CustomerName]", txtCustomerName.Text, 1, -1, Microsoft.VisualBasic.CompareMethod.Binary);
            // RegisterKey receives the spaced display form of the activation code, the same value
            // UpdateData stores.
            strSaveStr = Strings.Replace(strSaveStr, "[@RegisterKey]", txtActivateCode.Text, 1, -1, Microsoft.VisualBasic.CompareMethod.Binary);
            // Each Replace swaps every occurrence of its placeholder, since the count is -1, and
            // matches case-sensitively. A placeholder that is missing from the template is simply
            // left out of the result.
            strSaveStr = Strings.Replace(strSaveStr, "[@LicenseKey]", Conversions.ToString(btnOk.Tag), 1, -1, Microsoft.VisualBasic.CompareMethod.Binary);

            StreamWriter fs;
            // The append flag is true, so registering again adds a second summary to an existing
            // file rather than replacing it. Encoding.Default is the system ANSI code page, so the
            // Thai template text is readable only where that code page supports it.
            fs = new StreamWriter(strDesktopFileName, true, System.Text.Encoding.Default);
            // The whole filled template is written in a single call; Close then flushes it to
            // disk.
            fs.Write(strSaveStr);
            fs.Close();
            fs = null;

            return true;
        }

        /// <summary>
        /// Returns true only when the three licence boxes hold exactly 3, 3 and 4 characters. The
        /// non-short-circuit &amp; evaluates all three lengths, which is harmless for these
        /// comparisons.
        /// </summary>
        private bool CheckFinalCodeInput()
        {
            bool functionReturnValue = false;
            // Valid lengths are 3, 3 and 4 characters. Only the lengths are checked here; the
            // content is checked by the comparison in btnOk_Click.
            if (Strings.Len(txtLicense1.Text) == 3 & Strings.Len(txtLicense2.Text) == 3 & Strings.Len(txtLicense3.Text) == 4)
            {
                functionReturnValue = true;
            }

            return functionReturnValue;
        }

        /// <summary>
        /// Validates the step-0 inputs on every text change to the two ID boxes or the register
        /// code. On success it moves the dialog to step 1.
        /// </summary>
        private bool CheckStep0()
        {
            // txtRegisterID_TextChanged discards this result; only the side effects in the success
            // branch move the dialog on.
            bool functionReturnValue = false;
            // Step 0 needs a 3-character first ID part of any characters, a 4-digit second part
            // and a 5-digit register code. The empty branches simply leave the result false.
            if (Strings.Len(txtRegisterID1.Text) != 3)
            {
            }
            else if (Strings.Len(txtRegisterID2.Text) != 4)
            {
            }
            else if (Strings.Len(txtRegisterCode.Text) != 5)
            {
            }
            else if (!Information.IsNumeric(txtRegisterID2.Text))
            {
            }
            else if (!Information.IsNumeric(txtRegisterCode.Text))
            {
            }
            else
            {
                // This runs on every text change while all fields are valid. Any further edit to
                // the ID or code therefore resets the name to the placeholder and returns the
                // dialog to step 1.
                functionReturnValue = true;
                // For example, "ABC", "1234" and "56789" reach this branch; "AB", "1234" and
                // "56789" stop at the first check.
                txtCustomerName.Enabled = true;
                // Placeholder text. The name handlers treat this exact string as "no name
                // entered", so both places must change together.
                txtCustomerName.Text = "กรอกชื่อผู้ลงทะเบียน";
                // Step 1 makes Timer1_Tick flash lblDescStep1, which prompts for the name.
                m_CurrentStep = 1;
                // Focusing the box fires GotFocus, which selects the whole placeholder so that
                // typing replaces it.
                txtCustomerName.Focus();
            }
            return functionReturnValue;
        }

        /// <summary>
        /// Shared TextChanged handler for both ID boxes and the register code.
        /// </summary>
        private void txtRegisterID_TextChanged(object sender, System.EventArgs e)
        {
            // Each keystroke in any of the three boxes runs the full validation again.
            CheckStep0();
        }

        private void txtRegisterID1_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // 13 is the carriage-return character that the Enter key produces.
            if (e.KeyChar == 13)
            {
                // Enter moves focus from ID part 1 to ID part 2, then to the register code. Only
                // these two boxes are wired to this handler.
                if (sender == (object)txtRegisterID1)
                {
                    txtRegisterID2.Focus();
                }
                else if (sender == (object)txtRegisterID2)
                {
                    txtRegisterCode.Focus();
                }

            }
        }

        /// <summary>
        /// Wired to TextChanged but empty, so typing a name changes no state until the box loses
        /// focus.
        /// </summary>
        private void txtCustomerName_TextChanged(object sender, System.EventArgs e)
        {
        }

        private void txtCustomerName_GotFocus(object sender, System.EventArgs e)
        {
            // The whole current text is selected on entry so that new typing replaces the
            // placeholder.
            txtCustomerName.SelectionStart = 0;
            // Selecting the text's full length highlights the placeholder, or any name already
            // typed, so the next keystroke overwrites it.
            txtCustomerName.SelectionLength = Strings.Len(txtCustomerName.Text);
        }

        private void txtCustomerName_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                // Enter only moves on once a real name is present. Moving focus to the licence box
                // triggers LostFocus, which generates the activation code.
                if (Operators.CompareString(txtCustomerName.Text, "", false) != 0 & Operators.CompareString(txtCustomerName.Text, "กรอกชื่อผู้ลงทะเบียน", false) != 0)
                {
                    // Focusing the first licence box also moves the user into the licence group
                    // for step 3.
                    txtLicense1.Focus();
                }
            }
        }

        private void txtCustomerName_LostFocus(object sender, System.EventArgs e)
        {
            // The activation code is regenerated each time the name box loses focus with a real
            // name in it. Leaving with the placeholder or an empty box keeps the current step.
            if (Operators.CompareString(txtCustomerName.Text, "", false) != 0 & Operators.CompareString(txtCustomerName.Text, "กรอกชื่อผู้ลงทะเบียน", false) != 0)
            {
                // Step 2 shows lblDescStep2 while the user is expected to pass on the register
                // code.
                m_CurrentStep = 2;
                string strActivateCode;
                string str;
                int i;
                int loopTo;
                // The two ID parts are joined without the dash here, although the dash is included
                // wherever the ID is saved or shown.
                strActivateCode = mdMain.GenActivateCode(txtRegisterID1.Text + txtRegisterID2.Text, txtRegisterCode.Text);

                str = "";
                // Strings.Mid is 1-based, so the loop runs from 1 to the code's length and visits
                // each character once.
                loopTo = Strings.Len(strActivateCode);
                for (i = 1; i <= loopTo; i++)
                    str = str + Strings.Mid(strActivateCode, i, 1) + " ";
                // Each character of the raw code is followed by a space, then "- " and a platform
                // marker are appended. For example, raw "AB12" on a Windows NT platform shows as
                // "A B 1 2 - N", and as "A B 1 2 - 9" otherwise. Only this spaced form is shown to
                // the user.
                txtActivateCode.Text = Conversions.ToString(Operators.ConcatenateObject((str + "- "), Interaction.IIf(mdMain.IsWindowsNTPlatform, "N", "9")));
                // The Tag keeps the unspaced code, because the display text carries extra spaces
                // and the platform marker.
                txtActivateCode.Tag = strActivateCode;

                // The key is built from the raw code in strActivateCode, not the spaced display
                // text, together with the product name. Changing the ID, the register code or the
                // program name therefore changes the expected key.
                if (Operators.CompareString(txtActivateCode.Text, "", false) != 0)
                    btnOk.Tag = mdMain.GenLicenseKey(strActivateCode, txtProductName.Text, 0L);
                // The wait counter is restarted for step 2, and Timer1_Tick moves to step 3 when
                // it reaches 14.
                m_intCountTimeWaiting = 1;
            }
        }

        /// <summary>
        /// Dialog step: 0 enter ID and code, 1 enter name, 2 activation code shown, 3 enter licence
        /// key, 4 registered. Written by the handlers and read by Timer1_Tick.
        /// </summary>
        private int m_CurrentStep;

        /// <summary>
        /// Flips on every tick; when true, the current step's hint is shown for that tick.
        /// </summary>
        private bool m_blnFlashing;

        /// <summary>
        /// Runs the flashing hints and the timed move from step 2 to step 3.
        /// </summary>
        private void Timer1_Tick(object sender, System.EventArgs e)
        {
            // The hint label stays visible for 1000 ms and hidden for 600 ms, because Visible is
            // set from m_blnFlashing before the flag flips. One show/hide cycle is 1.6 s.
            if (m_blnFlashing)
            {
                Timer1.Interval = 1000;
            }
            else
            {
                Timer1.Interval = 600;
            }

            // Step 4, set after a successful registration, matches no case, so the labels keep
            // whatever state they were last given.
            switch (m_CurrentStep)
            {
                // Each case shows at most one hint and hides the other three, so a step change
                // never leaves two hints visible.
                case 0:
                    lblDescStep0.Visible = m_blnFlashing;
                    lblDescStep1.Visible = false;
                    lblDescStep2.Visible = false;
                    lblDescStep3.Visible = false;
                    break;
                case 1:
                    lblDescStep0.Visible = false;
                    lblDescStep1.Visible = m_blnFlashing;
                    lblDescStep2.Visible = false;
                    lblDescStep3.Visible = false;
                    break;
                case 2:
                    lblDescStep0.Visible = false;
                    lblDescStep1.Visible = false;
                    lblDescStep2.Visible = m_blnFlashing;
                    lblDescStep3.Visible = false;
                    break;
                case 3:
                    lblDescStep0.Visible = false;
                    lblDescStep1.Visible = false;
                    lblDescStep2.Visible = false;
                    lblDescStep3.Visible = m_blnFlashing;
                    break;
            }
            // Only step 2 is timed; every other step changes only through user input.
            if (m_CurrentStep == 2)
            {
                // The counter starts at 1 and reaches 14 after 13 ticks, about 7 show/hide cycles
                // or roughly 11 s. The step then changes, so the count stops there and cannot
                // overflow.
                m_intCountTimeWaiting = checked(m_intCountTimeWaiting + 1);
                if (m_intCountTimeWaiting == 14)
                {
                    m_CurrentStep = 3;
                }
            }
            // Flipping last means the next tick applies the opposite visibility and the other
            // interval.
            m_blnFlashing = !m_blnFlashing;
        }

        //-----------------------------------
        private const int m_WAITINGTIME = 7;
        /// <summary>
        /// Set to 1 by txtCustomerName_LostFocus and advanced only while m_CurrentStep is 2.
        /// </summary>
        private int m_intCountTimeWaiting;

        /// <summary>
        /// Set in the constructor; used for the desktop file path and quoted in the success
        /// message.
        /// </summary>
        private string _DesktopFileName;

        /// <summary>
        /// Copies the accepted registration from the form's boxes into the shared
        /// mdMain.udtRegisterData record.
        /// </summary>
        private void UpdateData()
        {
            // This is a ref local, so every assignment below writes straight into the shared
            // mdMain.udtRegisterData and not into a copy.
            ref LicenseData objData = ref mdMain.udtRegisterData;

            // The "MMMM" month name follows the current culture.
            objData.DateInstall = Strings.Format(DateAndTime.Now, "d MMMM yyyy").ToString();
            // Stored with the dash, for example "ABC-1234", unlike the undashed form passed to
            // GenActivateCode.
            objData.RegisterID = txtRegisterID1.Text + "-" + txtRegisterID2.Text;
            objData.RegisterCode = txtRegisterCode.Text;
            // Same text already written to the INI record and the desktop file, so all three
            // copies agree.
            objData.CustomerName = txtCustomerName.Text;
            // This stores the spaced display form, including the platform marker, and not the raw
            // code kept in txtActivateCode.Tag.
            objData.RegisterKey = txtActivateCode.Text;
            // This equals btnOk.Tag, because btnOk_Click only calls this method after that
            // comparison has succeeded.
            objData.LicenseKey = txtLicense1.Text + "-" + txtLicense2.Text + "-" + txtLicense3.Text;
        }

    }
}
