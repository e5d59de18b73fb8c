using Global = Drarivan.C.Global;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Drarivan.C;

namespace CarService.C
{
    /// <summary>
    /// Shared part of the edit panels for one record: save checks the fields (CheckData throws with the
    /// message to show), saves them in one transaction (SaveData) and closes the window with OK.
    /// </summary>
    public abstract class uEditData : uEdit
    {
        protected uEditData(string Caption, string EnglishCaption, int Width, int Height)
        {
            Font = new Font("Tahoma", 10F);
            Name = GetType().Name;
            Tag = Global.Config.Language == Global.Config.eLanguage.Thai ? Caption : EnglishCaption;
            Size = new Size(Width, Height);
            btnSave.Location = new Point(Width - 190, Height - 38);
            btnCancel.Location = new Point(Width - 95, Height - 38);
            btnSave.Click += btnSave_Click;
            Load += delegate { DisableControl(); };
        }

        protected abstract void CheckData();

        protected abstract void SaveData(IDbTransaction Trans);

        public void Keydown(KeyEventArgs e)
        {
            OnKeyDown(e);
        }

        /// <summary>
        /// Throws when a record other than the edited one (EditedID) already holds Value in Column; Caption
        /// names the field in the message.
        /// </summary>
        protected static void CheckUnique<T>(T Found, string Column, string Value, Func<T, int> ID, int EditedID, string Caption) where T : Drarivan.C.DataObject.Base
        {
            Found.drSearch[Column] = Value;
            Found.Load(Found.drSearch);
            if (Found.CurrentDataTable.Rows.Count > 0 && ID(Found) != EditedID)
                throw new Exception(Message.Duplicate(App.Language.DB.GetString(Caption)).NewDataAgain);
        }

        /// <summary>
        /// Shows in each box the record's column of the box's name without "txt".
        /// </summary>
        protected static void LoadText(Drarivan.C.DataObject.Base o, TextBox[] Boxes)
        {
            foreach (TextBox t in Boxes) t.Text = (string)o.GetValue(t.Name.Substring(3));
        }

        /// <summary>
        /// Puts each box's text into the record's column of the box's name without "txt".
        /// </summary>
        protected static void SaveText(Drarivan.C.DataObject.Base o, TextBox[] Boxes)
        {
            foreach (TextBox t in Boxes) o.CurrentDataRow[t.Name.Substring(3)] = t.Text;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                CheckData();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Global.Config.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            App.DB.BeginTransaction();
            try
            {
                SaveData(App.DB.GetActiveTransaction());
                MessageBox.Show(Message.Save.Complete, Global.Config.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                ParentForm.DialogResult = DialogResult.OK;
                ParentForm.Close();
            }
            catch (Exception ex)
            {
                App.DB.RollbackTransaction();
                MessageBox.Show(Message.Save.Error.BecauseOf(ex.Message), Global.Config.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
