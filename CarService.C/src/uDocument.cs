/*
 * Extends the base document settings control so that each data load also trims the paper-size list
 * for one edition. Assigning Data stores the row in the base control and then reloads, while
 * Txt_KeyDown keeps the last key event from the prefix, header and footer boxes.
 */
using System.Data;
using System.Windows.Forms;
using Drarivan.C;
using Drarivan.C.Global;
using Global = Drarivan.C.Global;

namespace CarService.C
{
    public partial class uDocument : Drarivan.C.uDocument
    {

        #region Variable

        KeyEventArgs _e;

        #endregion

        #region Constructor

        public uDocument()
        {
            InitializeComponent();
        }

        #endregion

        #region Function

        public new void UpdateData()
        {
            base.UpdateData();
        }

        new internal void LoadData()
        {
            base.LoadData();

            DisableControl();
        }

        void DisableControl()
        {
            // Only for the DrarivanSmall edition, and only when the bound table has more than one
            // row, the row at index 1 is removed and the combo is rebound; index 0 is left in
            // place.
            if ((Global.Config.Edition == Global.Config.eEdition.DrarivanSmall))
            {
                DataTable _dt = (DataTable)this.cboPaperSize.DataSource;
                if (_dt.Rows.Count > 1)
                {
                    _dt.Rows.RemoveAt(1);
                    App.UI.SetComboList(cboPaperSize, _dt, "ID", "Name");
                }
            }
        }

        public new DataRow Data
        {
            set
            {
                base.Data = value;

                // Reloading here means that setting Data alone refreshes the controls and
                // reapplies DisableControl.
                LoadData();
            }
        }

        #endregion

        #region Event

        private void Txt_KeyPress(object sender, KeyPressEventArgs e)
        {

        }

        private void Txt_KeyDown(object sender, KeyEventArgs e)
        {
            this._e = e;
        }
        #endregion


    }
}
