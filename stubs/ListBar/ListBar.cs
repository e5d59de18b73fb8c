// Stand-in for the vbAccelerator ListBar control (vbAccelerator.Components.ListBarControl), outside code
// that no package registry serves. A plain side bar with only the members frmMain uses: groups with a
// header, items as buttons with the image of their index, Enabled, Remove, and the ItemClicked event.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace vbAccelerator.Components.ListBarControl
{
    /// <summary>
    /// Lays the groups out top to bottom in a scrolling panel: each group is a bold label, and each
    /// item is a flat button with its caption under the large-list image of its index. A click on a
    /// button raises ItemClicked with that item, and every Add, Remove or Enabled change rebuilds
    /// all the controls.
    /// </summary>
    public enum ListBarDrawStyle { ListBarDrawStyleNormal, ListBarDrawStyleOfficeXP }

    public delegate void ItemClickedEventHandler(object sender, ItemClickedEventArgs e);

    public class ItemClickedEventArgs : EventArgs
    {
        public ItemClickedEventArgs(ListBarItem item) { Item = item; }
        public ListBarItem Item { get; }
    }

    public class ListBar : FlowLayoutPanel
    {
        public ListBar()
        {
            FlowDirection = FlowDirection.TopDown;
            WrapContents = false;
            AutoScroll = true;
            Groups = new ListBarGroupCollection(this);
        }

        public ListBarGroupCollection Groups { get; }
        public bool AllowDragGroups { get; set; }
        public bool AllowDragItems { get; set; }
        public bool SelectOnMouseDown { get; set; }
        public ListBarDrawStyle DrawStyle { get; set; }
        public ImageList LargeImageList { get; set; }
        public ImageList SmallImageList { get; set; }
        public ToolTip ToolTip { get; set; }
        public event ItemClickedEventHandler ItemClicked;

        /// <summary>Lays the groups and their items out again after a change.</summary>
        internal void Rebuild()
        {
            SuspendLayout();
            Controls.Clear();
            int width = Math.Max(ClientSize.Width - SystemInformation.VerticalScrollBarWidth, 60);
            foreach (ListBarGroup g in Groups)
            {
                Controls.Add(new Label { Text = g.Caption, Width = width, Height = 24, TextAlign = ContentAlignment.MiddleLeft, Font = new Font(Font, FontStyle.Bold) });
                foreach (ListBarItem item in g.Items)
                {
                    var b = new Button { Text = item.Caption, Width = width, Height = 48, Enabled = item.Enabled, FlatStyle = FlatStyle.Flat, TextImageRelation = TextImageRelation.ImageAboveText };
                    if (LargeImageList != null && item.ImageIndex < LargeImageList.Images.Count) b.Image = LargeImageList.Images[item.ImageIndex];
                    ListBarItem clicked = item;
                    b.Click += (s, e) => ItemClicked?.Invoke(this, new ItemClickedEventArgs(clicked));
                    Controls.Add(b);
                }
            }
            ResumeLayout();
        }
    }

    public class ListBarGroupCollection : List<ListBarGroup>
    {
        readonly ListBar owner;
        internal ListBarGroupCollection(ListBar owner) { this.owner = owner; }

        public ListBarGroup Add(string caption)
        {
            var g = new ListBarGroup(owner, caption);
            base.Add(g);
            owner.Rebuild();
            return g;
        }

        public ListBarGroup this[string key] => this.FirstOrDefault(g => g.Key == key);
    }

    public class ListBarGroup
    {
        internal ListBarGroup(ListBar owner, string caption) { Caption = caption; Items = new ListBarItemCollection(owner); }
        public string Caption { get; }
        public string Key { get; set; }
        public ListBarItemCollection Items { get; }
    }

    public class ListBarItemCollection : List<ListBarItem>
    {
        readonly ListBar owner;
        internal ListBarItemCollection(ListBar owner) { this.owner = owner; }

        public ListBarItem Add(string caption, int imageIndex)
        {
            var item = new ListBarItem(owner, caption, imageIndex);
            base.Add(item);
            owner.Rebuild();
            return item;
        }

        /// <summary>Removes the item; an item already gone (null) is passed over.</summary>
        public new void Remove(ListBarItem item)
        {
            if (item != null && base.Remove(item)) owner.Rebuild();
        }

        public ListBarItem this[string key] => this.FirstOrDefault(i => i.Key == key);
    }

    public class ListBarItem
    {
        readonly ListBar owner;
        bool enabled = true;
        internal ListBarItem(ListBar owner, string caption, int imageIndex) { this.owner = owner; Caption = caption; ImageIndex = imageIndex; }
        public string Caption { get; }
        public int ImageIndex { get; }
        public string Key { get; set; }
        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; owner.Rebuild(); }
        }
    }
}
