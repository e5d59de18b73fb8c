/*
 * Wraps a Thai ID card reader and the personal records read from it, for a WinForms screen. The
 * reader and both Personal holders are created on first access and then reused. ReaderName and
 * IsConnectReader query the reader list on every read, and IsConnectReader also starts monitoring
 * the first listed reader, so reading that property has a side effect. SetCardIDInput then
 * prepares a text box for card input.
 */
using System;
using Config = Drarivan.C.Global.Config;
using UI = Drarivan.C.Global.UI;
using System.Windows.Forms;


namespace CarService.C.Utility.Device
{
    public class CardID
    {
        /// <summary>
        /// Backing store for Data. Unlike Personal, it can be replaced through the setter, and a
        /// null assignment becomes a fresh object on the next get.
        /// </summary>
        private IDCard.Personal _data;
        public IDCard.Personal Data
        {
            get
            {
                if (_data == null)
                    _data = new IDCard.Personal();
                return _data;
            }
            set { _data = value; } 
        }

        private IDCard.ThaiIDCard _reader;
        public IDCard.ThaiIDCard Reader
        {
            get
            {
                if (_reader == null)
                    _reader = new IDCard.ThaiIDCard();
                return _reader;
            }
        }

        private IDCard.Personal _personal;
        public IDCard.Personal Personal
        {
            get
            {
                if (_personal == null)
                    _personal = new IDCard.Personal();
                return _personal;
            }
        }

        private string _readerName;
        public string ReaderName
        {
            get
            {
                string[] readerlist = Reader.GetReaders();
                // A null list gives an empty name; otherwise the first reader listed is used, so
                // with two readers attached the second is never chosen.
                if (readerlist == null) _readerName = ""; else _readerName = readerlist[0];
                return _readerName;
            }
        }

        public bool IsConnectReader
        {
            get
            {
                try
                {
                    string[] readerlist = Reader.GetReaders();
                   
                    if (readerlist == null)
                    {
                        return false;
                    }

                    // Any exception from listing or monitoring is caught below and reported as
                    // false, so true means monitoring started without throwing.
                    Reader.MonitorStart(ReaderName);
                }
                catch (Exception ex)
                {
                    System.Console.WriteLine(ex.Message);
                    return false;
                }
                return true;
            }
        }

        public void SetCardIDInput(TextBox txt,string Caption)
        {
            txt.Text = Caption;
            UI.SetEnabled(txt,true);
            // The reader name comes from the App-wide CardID instance, not this one, and reading
            // it queries the reader list again.
            UI.SetToolTip(txt, App.Device.CardID.ReaderName + " พร้อมอ่านข้อมูล...");
        }
    }
}
