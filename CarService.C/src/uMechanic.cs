/*
 * Edits one mechanic record: the constructor loads a Mechanics object by ID, where 0 means a new
 * record. The Load handler fills the position combo in Garage edition, copies an existing record
 * into the text boxes, and hides the position controls in other editions. BtnSave_Click begins a
 * transaction on App.DB and calls SaveData, which copies the fields back into _o and saves them.
 * On success it closes the parent form with OK; on any exception it rolls back and shows the
 * message.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CarService.C.DataObject;
using Drarivan.C;
using Drarivan.C.DataObject;
using Drarivan.C.Global;
using static Drarivan.C.Utility.UI;
using CarService.C.Biz;

namespace CarService.C
{
  public partial class uMechanic : uEdit
  {

    Mechanics _o;

    /// <summary>
    /// The record is loaded here, before the Load event, so uMechanic_Load can test _o.MechanicID
    /// to choose between editing and creating.
    /// </summary>
    public uMechanic(int MechanicID = 0) : base()
    {
      InitializeComponent();

      _o = new Mechanics();
      _o.Load(MechanicID);
      SetCaption();
    }

    void SetCaption()
    {
      // Tag holds the caption; the designer sets the Thai text, which is replaced for every other
      // language.
      if (Config.Language != Config.eLanguage.TH)
      {
        Tag = "Mechanics";

      }
    }


    public void Keydown(KeyEventArgs e)
    {
      base.OnKeyDown(e);
    }

    void uMechanic_Load(object sender, EventArgs e)
    {

      if (Config.Edition == Config.eEdition.Garage)
      {
        // The combo is filled before LoadData so that setting SelectedValue to PositionID can
        // match an item.
        App.Combo.Load(cboPosition, new EmployeePosition(), eComboList.None);
      }
      if (_o.MechanicID != 0)
      {
        LoadData();
      }

      txtMechanicName.Focus();
      DisableControl();
    }

    void DisableControl()
    {

      if (Config.Edition != Config.eEdition.Garage)
      {
        label5.Visible = false;
        cboPosition.Visible = false;
      }

      base.DisableControl();
    }

    void LoadData()
    {

      txtMechanicName.Text = _o.MechanicName;
      txtCardID.Text = _o.CardID;
      txtAddress.Text = _o.Address;
      txtProvince.Text = _o.Province;
      txtPhoneNo.Text = _o.PhoneNo;

      if (Config.Edition == Config.eEdition.Garage)
        cboPosition.SelectedValue = _o.PositionID;
    }

    void SaveData(IDbTransaction Trans)
    {

      _o.MechanicName = txtMechanicName.Text;
      _o.CardID = txtCardID.Text;
      _o.Address = txtAddress.Text;
      _o.Province = txtProvince.Text;
      _o.PhoneNo = txtPhoneNo.Text;
      // Editions other than Garage always save PositionID 1. In Garage, if no item is selected the
      // cast throws, and BtnSave_Click catches this and rolls back.
      _o.PositionID = 1;

      if (Config.Edition == Config.eEdition.Garage)
        _o.PositionID = (int)cboPosition.SelectedValue;

      // Only a new record (ID 0) has its row added to the current table before Save.
      if (_o.MechanicID == 0)
        _o.CurrentDataTable.Rows.Add(_o.CurrentDataRow);
      _o.Save(Trans);

    }


    void BtnSave_Click(object sender, EventArgs e)
    {
      if (!ValidateData()) return;

      App.DB.BeginTransaction();

      try
      {


        SaveData(App.DB.GetActiveTransaction());


        MessageBox.Show(Message.Save.Complete, Config.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

        // Setting DialogResult to OK tells whoever opened the parent form that the save succeeded.
        ParentForm.DialogResult = DialogResult.OK;
        ParentForm.Close();


      }
      catch (Exception ex)
      {

        App.DB.RollbackTransaction();

        MessageBox.Show(ex.Message, Config.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
      }

    }

    Boolean ValidateData()
    {
      return true;
    }



  }
}
