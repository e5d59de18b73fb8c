/*
 * Shows a profit-and-loss grid filtered by customer name, income type and an optional date range.
 * BtnSearch_Click packs the filters into a dictionary and starts the BackgroundWorker bw.
 * Bw_DoWork passes them to Report.ProfitAndLost. Bw_RunWorkerCompleted binds the first table of
 * the returned DataSet to the grid and updates the record count. BtnPrint_Click prints the second
 * table of that same DataSet, with a description of the active filters.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Drarivan.C;
using Drarivan.C.DataObject;
using Drarivan.C.Global;
using Drarivan.C.Utility;
using Drarivan.C.Utility.Popup;
using static Drarivan.C.Utility.UI;
using CarService.C.DataObject;

namespace CarService.C
{
  public partial class uReportProfitAndLost : uReport
  {
    KeyEventArgs _e;
    /// <summary>
    /// Holds the label's original text, captured on the first completed search, so later searches
    /// reformat from that template rather than from already-formatted text.
    /// </summary>
    string _recordsFormat;

    public uReportProfitAndLost()
      : base()
    {
      InitializeComponent();
      SetCaption();
    }

    void SetCaption()
    {
      if (Config.Language == Config.eLanguage.English)
      {
        Tag = "Profit and Loss";
      }
    }


    void load()
    {
      // With AutoSearch on, a search starts at once; otherwise the controls are enabled for a
      // manual search.
      if (App.oSystem.Company.AutoSearch)
        BtnSearch_Click(null, null);
      else
        EnableControl(true);

      DisableControl();
    }

    public void Keydown(KeyEventArgs e)
    {
      base.OnKeyDown(e);
    }

    void DisableControl()
    {
      if (ParentForm == null)
      {
      }

      foreach (DataGridViewColumn item in grid.Columns)
      {
        item.SortMode = DataGridViewColumnSortMode.NotSortable;
      }

      base.DisableControl();
    }

    void EnableControl(bool IsEnabled)
    {
      // Convert.ToBoolean of the row count is true for any nonzero value, so Print is enabled only
      // when the grid has rows (for example, 0 rows gives false).
      btnPrint.Enabled = Convert.ToBoolean(grid.RowCount);
      base.EnableControl(IsEnabled);
    }



    void Bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {

      // On failure the error goes only to the console, the controls are re-enabled, and the grid
      // keeps its previous data.
      if (e.Error != null)
      {
        Console.WriteLine(e.Error.Message);
        EnableControl(true);
        return;
      }

      grid.AutoGenerateColumns = false;
      DataSet ds = (DataSet)e.Result;
      grid.DataSource = ds;
      grid.DataMember = ds.Tables[0].TableName;

      EnableControl(true);
      if (_recordsFormat == null) _recordsFormat = lblRecords.Text;
      lblRecords.Text = string.Format(_recordsFormat, grid.Rows.Count);
    }

    private void Txt_KeyDown(Object sender, KeyEventArgs e)
    {
      _e = e;
    }

    private void Txt_KeyPress(Object sender, KeyPressEventArgs e)
    {
    }

    void UReportProfitAndLost_Load(Object sender, EventArgs e)
    {
      uDate.UsedCheckDate = true;
      uDate.Checked = true;


      // Defaults the range to the past year up to now, replacing the designer dates.
      uDate.DateStart = System.DateTime.Now.AddYears(-1);
      uDate.DateEnd = System.DateTime.Now;



      try
      {
        App.Combo.Load(cboIncomeType, typeof(App.Setting.eIncomeType), true);

        load();
      }
      catch (Exception ex)
      {
        Console.WriteLine(ex.Message);
      }
    }

    void BtnSearch_Click(object sender, EventArgs e)
    {
      // Ignores clicks while a search is still running, so only one search runs at a time.
      if (bw.IsBusy) return;

      // Keys are the control names, which Bw_DoWork reads back. DateEnd is moved to the last
      // second of its day (for example, 11 Jan becomes 11 Jan 23:59:59), so the whole end date is
      // included.
      Dictionary<String, Object> obj = new Dictionary<String, Object>()
			{
				{ txtCustomerName.Name, txtCustomerName.Text },
        { "Checked",uDate.Checked},
				{ "DateStart",uDate.DateStart.Date},
				{ "DateEnd",uDate.DateEnd.Date.AddDays(1).AddSeconds(-1)},
        {cboIncomeType.Name,cboIncomeType.SelectedValue}
			};


      EnableControl(false);
      bw.RunWorkerAsync(obj);
      obj = null;

    }

    void Bw_DoWork(Object sender, DoWorkEventArgs e)
    {
      Dictionary<String, Object> obj = (Dictionary<String, Object>)e.Argument;

      var _sql = new CarService.C.Biz.Report();
      e.Result = _sql.ProfitAndLost(obj[txtCustomerName.Name],
    obj["Checked"],
    obj["DateStart"],
    obj["DateEnd"],
    obj[cboIncomeType.Name],
    false);

      _sql = null;
    }

    void BtnPrint_Click(Object sender, EventArgs e)
    {
      // Requires a completed search, since the grid's DataSource must be the DataSet; table 1 is
      // renamed "Print" for the report.
      DataTable dt = ((DataSet)grid.DataSource).Tables[1];
      dt.TableName = "Print";

      var _o = new PrintObject.Report(this, dt);
      string split = "";
      langauge _lang = App.Language;
      db _db = _lang.DB;

      // Each active filter is appended with " | " before it, except the first, which gets an empty
      // separator. With a customer and a date range, the result is "customer : X | range : start
      // to end".
      if (txtCustomerName.Text != "")
      {
        _o.Description.Append(split).Append(_db.GetString("ชื่อลูกค้า")).Append(" : ").Append(txtCustomerName.Text);
        split = " | ";
      }

      if (cboIncomeType.Text != "")
      {
        _o.Description.Append(split).Append(_lang.GetString("ประเภทรายรับ")).Append(" : ").Append(cboIncomeType.Text);
        split = " | ";
      }
      if (uDate.Checked)
      {
        _o.Description.Append(split).Append(_lang.GetString("ช่วงวันที่")).Append(" : ").Append(uDate.DateStart.Date.ToLongDateString()).Append(_lang.GetString(" ถึง ")).Append(uDate.DateEnd.Date.ToLongDateString());
      }

      _o.Print(chkPreview.Checked);
      _o = null;
    }
  }
}
