// Stand-in for DevExpress XtraLayout: a LayoutControl is a panel that places each item's Control at the
// item's bounds, stretched with the panel; only the members IxvoDex uses.
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraLayout
{
    public class LayoutControl : Panel, ISupportInitialize
    {
        private const int Indent = 10;
        private LayoutControlGroup root;

        public LayoutControlGroup Root
        {
            get { return root; }
            set
            {
                root = value;
                PerformLayout();
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            PerformLayout();
        }

        /// <summary>
        /// Only the root's direct LayoutControlItems are placed, scaled from the root's design
        /// size. Nested groups and empty space are skipped, and no item Text is drawn as a label.
        /// DevExpress lays out the whole item tree and shows each visible item's Text as a caption.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            if (root == null || root.Size.Width <= 2 * Indent || root.Size.Height <= 2 * Indent)
            {
                return;
            }
            var scaleX = (ClientSize.Width - 2f * Indent) / (root.Size.Width - 2 * Indent);
            var scaleY = (ClientSize.Height - 2f * Indent) / (root.Size.Height - 2 * Indent);
            foreach (var item in root.Items.OfType<LayoutControlItem>().Where(i => i.Control != null))
            {
                if (item.Control.Parent != this)
                {
                    Controls.Add(item.Control);
                }
                item.Control.Bounds = new Rectangle(Indent + (int)(item.Location.X * scaleX), Indent + (int)(item.Location.Y * scaleY),
                    (int)(item.Size.Width * scaleX), (int)(item.Size.Height * scaleY));
            }
        }
    }

    public class BaseLayoutItem : Component, ISupportInitialize
    {
        public string Name { get; set; } = "";

        public string Text { get; set; } = "";

        public string CustomizationFormText { get; set; } = "";

        public Point Location { get; set; }

        public Size Size { get; set; }

        public Size TextSize { get; set; }

        public bool TextVisible { get; set; } = true;

        public bool AllowHotTrack { get; set; } = true;

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class LayoutControlItem : BaseLayoutItem
    {
        public Control Control { get; set; }

        public int TextToControlDistance { get; set; }
    }

    public class EmptySpaceItem : BaseLayoutItem
    {
    }

    public class LayoutControlGroup : BaseLayoutItem
    {
        public LayoutGroupItemCollection Items { get; } = new LayoutGroupItemCollection();

        public bool GroupBordersVisible { get; set; } = true;

        public DefaultBoolean EnableIndentsWithoutBorders { get; set; } = DefaultBoolean.Default;
    }

    public class LayoutGroupItemCollection : Collection<BaseLayoutItem>
    {
        public void AddRange(BaseLayoutItem[] items)
        {
            foreach (var item in items)
            {
                Add(item);
            }
        }
    }
}
