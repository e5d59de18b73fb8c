/*
 * Company and application settings object that extends the library System_Company with address,
 * contact numbers, logo, tax and branch data, VAT defaults, search and picture-path options, user
 * selection, alert and notification types, and payment-number settings. The constructor calls the
 * base with an empty string and then overwrites drSearch with the schema for its own type name, so
 * this class's schema replaces whatever the base set. Most getters cast the GetValue result. Logo
 * and SavePicturePath read _dr directly, and PromptPayType and IsUsedPromptPay convert instead of
 * casting.
 */
using System;
using Drarivan.C.Global;
using DataObject = Drarivan.C.DataObject;

namespace CarService.C.DataObject
{
    public class System_Setting : Drarivan.C.DataObject.System_Company
    {
        public System_Setting()
            : base("")
        {
            drSearch = GetSchema(this.GetType().Name);
        }

        public int ID
        {
            get { return (int)this.GetValue("ID"); }
            set { _dr["ID"] = value; }
        }
        public string CompanyAddress
        {
            get { return (string)this.GetValue("CompanyAddress"); }
            set { _dr["CompanyAddress"] = value; }
        }
        public string Phone
        {
            get { return (string)this.GetValue("Phone"); }
            set { _dr["Phone"] = value; }
        }
        public string Fax
        {
            get { return (string)this.GetValue("Fax"); }
            set { _dr["Fax"] = value; }
        }
        /// <summary>
        /// Logo reads the raw column and casts it to byte[], so anything other than a byte array in
        /// the column fails the cast.
        /// </summary>
        public byte[] Logo
        {
            get { return (byte[])_dr["Logo"]; }
            set { _dr["Logo"] = value; }
        }
        public string TaxID
        {
            get { return (string)this.GetValue("TaxID"); }
            set { _dr["TaxID"] = value; }
        }
        public string BranchNo
        {
            get { return (string)this.GetValue("BranchNo"); }
            set { _dr["BranchNo"] = value; }
        }
        public string BranchName
        {
            get { return (string)this.GetValue("BranchName"); }
            set { _dr["BranchName"] = value; }
        }
        public int VatRate
        {
            get { return (int)this.GetValue("VatRate"); }
            set { _dr["VatRate"] = value; }
        }
        public bool IsIncludeVat
        {
            get { return (bool)this.GetValue("IsIncludeVat"); }
            set { _dr["IsIncludeVat"] = value; }
        }
        public bool AutoSearch
        {
            get { return (bool)this.GetValue("AutoSearch"); }
            set { _dr["AutoSearch"] = value; }
        }
        /// <summary>
        /// SavePicturePath skips GetValue and casts the raw column value to string.
        /// </summary>
        public string SavePicturePath
        {
            get { return (string)this._dr["SavePicturePath"]; }
            set { _dr["SavePicturePath"] = value; }
        }
        public int UserID
        {
            get { return (int)this.GetValue("UserID"); }
            set { _dr["UserID"] = value; }
        }
        public bool IsSelected
        {
            get { return (bool)this.GetValue("IsSelected"); }
            set { _dr["IsSelected"] = value; }
        }
        public bool IsAlertArrears
        {
            get { return (bool)this.GetValue("IsAlertArrears"); }
            set { _dr["IsAlertArrears"] = value; }
        }

        public int LineNotifyType
        {
            get { return (int)this.GetValue("LineNotifyType"); }
            set { _dr["LineNotifyType"] = value; }
        }

        /// <summary>
        /// Convert.ToInt32 accepts a byte, short, long or numeric string; for example, a stored
        /// short 2 returns 2, where (int) would throw for any boxed value that is not Int32. Double
        /// or decimal values are rounded to the nearest integer, with ties going to the even
        /// number.
        /// </summary>
        public int PromptPayType
        {
            get { return Convert.ToInt32(this.GetValue("PromptPayType")); }
            set { _dr["PromptPayType"] = value; }
        }

        public string PromptPayNo
        {
            get { return (string)this.GetValue("PromptPayNo"); }
            set { _dr["PromptPayNo"] = value; }
        }

        /// <summary>
        /// Convert.ToBoolean also accepts numbers, so 0 reads as false and any nonzero value as
        /// true, and it parses the strings "True" and "False" regardless of case.
        /// </summary>
        public bool IsUsedPromptPay
        {
            get { return Convert.ToBoolean(this.GetValue("IsUsedPromptPay")); }
            set { _dr["IsUsedPromptPay"] = value; }
        }        
    }
}
