using System.Drawing;
using System.Windows.Forms;

namespace CarService.C
{
    /// <summary>
    /// Lays out the labelled fields of the search panels, the report filters and the edit panels.
    /// </summary>
    internal static class Fields
    {
        /// <summary>
        /// Adds to Parent the row at Y: the label at LabelX and the control at X.
        /// </summary>
        internal static T Add<T>(Control Parent, string Caption, T ctl, int LabelX, int X, int Y, int Width) where T : Control
        {
            Parent.Controls.Add(new Label { AutoSize = true, Location = new Point(LabelX, Y + 3), Text = Caption });
            ctl.Location = new Point(X, Y);
            ctl.Size = new Size(Width, 24);
            Parent.Controls.Add(ctl);
            return ctl;
        }

        internal static TextBox Add(Control Parent, string Caption, string Name, int LabelX, int X, int Y, int Width)
        {
            return Add(Parent, Caption, new TextBox { Name = Name, BorderStyle = BorderStyle.FixedSingle }, LabelX, X, Y, Width);
        }
    }
}
