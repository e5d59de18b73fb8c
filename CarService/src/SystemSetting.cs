/*
 * Exposes system settings to COM clients through the _SystemSetting dispatch interface by wrapping
 * the settings object that C.App.oSystem returns. The constructor refreshes the application state
 * and caches that object in _biz, while Company, Device and Document create their wrappers on
 * first access. RefreshSystem must be called to copy the company row and table, the device data
 * and the document data from _biz into those wrappers. SetDocument switches only the document
 * wrapper to another document type, and SetDocumentAutoCode asks _biz for an auto code.
 */
using Global = Drarivan.C.Global;
using System;
using System.Runtime.InteropServices;
using Drarivan.C;
using Drarivan.C.DataObject;
namespace CarService
{
    [Guid("5123C80E-D3B5-4377-8D48-78C768AAA708")]
    [ClassInterface(ClassInterfaceType.None)]
    [Microsoft.VisualBasic.ComClass(SystemSetting.ClassId, SystemSetting.InterfaceId, SystemSetting.EventsId)]
    public class SystemSetting : SystemSetting._SystemSetting
    {
        
        #region COM GUIDs
        // These  GUIDs provide the COM identity for this class 
        // and its COM interfaces. If you change them, existing 
        // clients will no longer be able to access the class.
        public const string ClassId = "5123C80E-D3B5-4377-8D48-78C768AAA708";
        /// <summary>
        /// Must stay equal to the Guid attribute on _SystemSetting below, since both name the same
        /// COM interface.
        /// </summary>
        public const string InterfaceId = "D3A62589-DBA1-4CDA-A8A1-D257EC845012";
        public const string EventsId = "7CB447DA-C023-4E48-84ED-0F46D7D2B4BF";
        #endregion
        /// <summary>
        /// Replaced on every refresh, so the wrappers only match it after RefreshSystem has copied
        /// its data into them.
        /// </summary>
        C.Biz.SystemSetting _biz;
       
        o.DeviceSetting _Device;
       
        o.System_Company _company;
      
        o.System_Document _doc;
      
        public SystemSetting()
        {
            // The constructor fills only _biz; Company, Device and Document stay empty until
            // RefreshSystem runs.
            C.App.RefreshSystem();
            _biz = C.App.oSystem;
        }

        public o.System_Company Company
        {
            // If a caller sets null, the next read creates a fresh empty wrapper, so this getter
            // never returns null.
            get { if (_company == null) _company = new o.System_Company(); return _company; }
            set { _company = value; }
        }

        public o.DeviceSetting Device
        {
            get { if (_Device == null) _Device = new o.DeviceSetting(); return _Device; }
            set { _Device = value; }
        }
        /// <summary>
        /// 系统预设单据类型 
        /// </summary>
        public o.System_Document Document
        {
            get
            {
                if (_doc == null)
                    _doc = new o.System_Document();

                return _doc;
            }
            set { _doc = value; }
        }


        public int ActiveUserID
        {
            // Throws if the active user is null or is not a Users instance.
            get { return ((Users)Global.Config.ActiveUser).UserID; }
        }
        public void RefreshSystem() {
            C.App.RefreshSystem();
            _biz = C.App.oSystem;
            // Goes through the properties rather than the fields, so a missing wrapper is created
            // before it is filled.
            Company.CurrentDatarow = ((Base)_biz.Company).CurrentDataRow;
            Company.CurrentDataTable = ((Base)_biz.Company).CurrentDataTable;

            Device.o = _biz.Device;
            // Resets the document to the parameterless Document() result, which undoes any earlier
            // SetDocument switch.
            Document.o = _biz.Document();
        }
        /// <summary>
        /// 切换单据类型，SettingID = CarService.C.App.Setting.eDocument
        /// </summary>
        /// <param name="SettingID">CarService.C.App.Setting.eDocument.对应单据类型</param>
        public o.System_Document SetDocument(CarService.C.App.Setting.eDocument SettingID)
        {
            Document.o = _biz.Document(SettingID);
            // Returning _doc is safe because the Document getter above has already created it.
            return _doc;
        }
        /// <summary>
        /// 获取当前单据类型的预定义单据号码
        /// </summary>
        public string SetDocumentAutoCode()
        {
            // Passes null to GetAutoCode on the parameterless Document() result, not on the
            // Document wrapper's value.
            return _biz.Document().GetAutoCode(null);
        }

        [ComVisible(true)]
        [Guid("D3A62589-DBA1-4CDA-A8A1-D257EC845012")]
        public interface _SystemSetting
        {
            /// <summary>
            /// Early-bound COM clients call through these DispIds, so renumbering them can break
            /// those clients.
            /// </summary>
            [DispId(1)]
            o.System_Company Company { get; set; }
            [DispId(2)]
            o.DeviceSetting Device { get; set; }
            [DispId(3)]
            o.System_Document Document { get; set; }
            [DispId(4)]
            int ActiveUserID { get; }
            [DispId(5)]
            void RefreshSystem();
            [DispId(6)]
            o.System_Document SetDocument(CarService.C.App.Setting.eDocument SettingID);
            [DispId(7)]
            string SetDocumentAutoCode();
        }
       
    }
}
