using System;
using PCSC.Iso7816;

namespace IDCard
{
  /// <summary>
  /// Supplies the APDU byte arrays used to read a Thai national ID card over PC/SC.
  /// </summary>
  internal interface IAPDU_THAILAND_IDCARD
  {
    /// <summary>
    /// Ack ว่าดึงข้อมูลเรียบร้อยแล้ว จะใส่ Apdu นี้เพิ่มลงไป
    /// </summary>
    /// <returns></returns>
    Byte[] APDU_GET_RESPONSE();

    /// <summary>
    /// DF Application ID
    /// โหมดส่ง AID อันไหนไป บัตรล่ะเป็นการบอกว่าจะคืนข้อมูลอะไรกลับไป
    /// </summary>
    Byte[] AID_MOI { get; set; }

    #region Apdu's for Select

    /// <summary>
    /// Select Application ID (Select AID)
    /// Header ในส่วนของคำสั่ง Select จะเป็น 00 A4 04 00
    /// *ต้องใส่ AID Lenght บอกไว้ด้วย (10h หรือ 16)
    /// </summary>
    /// <param name="AID">Application ID ที่ต้องการ</param>
    /// <returns></returns>
    Byte[] APDU_SELECT(Byte[] AID);
    /// <summary>
    /// Elementary File : Citizen identify Number
    /// </summary>
    Byte[] EF_CID { get; set; }
    /// <summary>
    /// Elementary File : all Thai Info
    /// </summary>
    Byte[] EF_PERSON_INFO { get; set; }
    /// <summary>
    /// Elementary File : Citizen's Address
    /// </summary>
    Byte[] EF_ADDRESS { get; set; }
    /// <summary>
    /// Elementary File : Card Issue Date & Card Expirs Date
    /// </summary>
    Byte[] EF_CARD_ISSUE_EXPIRE { get; set; }
    /// <summary>
    /// Elementary File : Card Issuer
    /// </summary>
    Byte[] EF_CARD_ISSUER { get; set; }
    /// <summary>
    /// Elementary File : Citizen's Photo
    /// </summary>
    Byte[][] EF_CARD_PHOTO { get; set; }
    #endregion
  }
}
