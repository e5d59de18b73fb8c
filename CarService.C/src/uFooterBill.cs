/*
 * Adapts the shared bill footer to this program. It stores the enclosing screen's master row and,
 * for quotation screens, switches the bill key column. On a new service bill that came from a
 * quotation, it applies the discount sign to the footer.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Drarivan.C.Global;

namespace CarService.C
{
    public partial class uFooterBill : Drarivan.C.uFooterBill
    {
        public uFooterBill()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Setter only. The control's Parent must be set before assignment, or reading its type
        /// throws.
        /// </summary>
        internal Drarivan.C.DataObject.Base NewMaster
        {
            set
            {
                DataRow dr = value.CurrentDataRow;
                int Id = 0;
                
                // A quotation parent gets "QuotationID" as its bill key column, and Id stays 0.
                // Any other parent needs a BillID column, and a DBNull there makes Convert.ToInt32
                // throw.
                if (base.Parent.GetType() == typeof(uQuotation))
                {
                    CarService.C.DataObject.Quotations doq = new CarService.C.DataObject.Quotations();
                    this.cBillID = "QuotationID";
                }
                else
                    Id = Convert.ToInt32(dr["BillID"]);

                base.drMaster = dr;
                ////Discount
                if (Id == 0)
                {
                    // Id is 0 for a quotation parent or an unsaved bill. Only a service parent
                    // whose row has a nonzero QuotationID gets the discount, and the cast requires
                    // that column to hold an Int32.
                    if (base.Parent.GetType() == typeof(uService))
                    {
                        if (dr["QuotationID"] != DBNull.Value && (Int32)dr["QuotationID"] != 0)
                        {
                            base.SetDiscount(base.DiscountSign);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Hands the master's current row to the base footer.
        /// </summary>
        internal void GetData(Drarivan.C.DataObject.Base Master)
        {
            base.GetData(Master.CurrentDataRow);
        }

        private void MapDataColumn(DataRow dr)
        {
        }
    }
}
