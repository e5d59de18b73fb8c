using Global = Drarivan.C.Global;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Drarivan.C;

namespace CarService.C
{
    /// <summary>
    /// Shared part of the advanced search panels: one labelled box a row; the read-only boxes mirror the
    /// list's own filters, the editable boxes are the extra criteria. Search closes with OK; cancel clears
    /// the extra criteria and still closes with OK, so the list searches again without them.
    /// </summary>
    public class uSearchPanel : uSearch
    {
        private readonly List<TextBox> _criteria = new List<TextBox>();
        private int _top;

        protected uSearchPanel(string Caption, string EnglishCaption, int Top = 12)
        {
            _top = Top;
            Font = new Font("Tahoma", 10F);
            Name = GetType().Name;
            Tag = Global.Config.Language == Global.Config.eLanguage.Thai ? Caption : EnglishCaption;
            btnSearch.Click += delegate { ParentForm.DialogResult = DialogResult.OK; };
            btnCancel.Click += delegate
            {
                foreach (TextBox t in _criteria) t.Text = "";
                ParentForm.DialogResult = DialogResult.OK;
            };
            Load += delegate { DisableControl(); };
        }

        public void Keydown(KeyEventArgs e)
        {
            OnKeyDown(e);
        }

        /// <summary>
        /// The extra criteria keyed by the control names, the keys the Biz AdvanceSearch methods read;
        /// a box left empty is left out.
        /// </summary>
        internal Dictionary<string, object> dicAdvSearch
        {
            get
            {
                Dictionary<string, object> dic = new Dictionary<string, object>();
                foreach (TextBox t in _criteria)
                    if (t.Text != "") dic.Add(t.Name, t.Text);
                return dic;
            }
        }

        /// <summary>
        /// Adds the next row, its label and the control, and moves the buttons and the panel's foot under it.
        /// </summary>
        protected T Row<T>(string Caption, T ctl) where T : Control
        {
            Fields.Add(this, Caption, ctl, 12, 130, _top, 250);
            _top += 30;
            // The size first: the buttons are anchored and would move with it.
            Size = new Size(395, _top + 50);
            btnSearch.Location = new Point(205, _top + 12);
            btnCancel.Location = new Point(300, _top + 12);
            return ctl;
        }

        /// <summary>
        /// A read-only box showing one of the list's own filters.
        /// </summary>
        protected TextBox Mirror(string Caption, string Name)
        {
            return Row(Caption, new TextBox { Name = Name, BorderStyle = BorderStyle.FixedSingle, BackColor = Color.LightCoral, ReadOnly = true });
        }

        /// <summary>
        /// An extra criterion: goes into dicAdvSearch and is cleared by cancel.
        /// </summary>
        protected TextBox Criterion(string Caption, string Name)
        {
            TextBox t = Row(Caption, new TextBox { Name = Name, BorderStyle = BorderStyle.FixedSingle });
            _criteria.Add(t);
            return t;
        }
    }
}
