// Stand-in for DevExpress XtraEditors forms, buttons, labels and panels: built on WinForms; only the
// members IxvoDex uses.
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// A form that raises Load once, as on .NET: Mono raises it again each time the window is made
    /// anew (e.g. when ShowInTaskbar changes).
    /// </summary>
    public class XtraForm : Form
    {
        private bool loaded;

        protected override void OnLoad(EventArgs e)
        {
            if (loaded)
            {
                return;
            }
            loaded = true;
            base.OnLoad(e);
        }
    }

    /// <summary>
    /// The box is a window made on the caller's thread, and WinForms gives that thread a
    /// synchronization context with it. The thread's own context is put back when the box closes:
    /// on a pool thread (a handler's delegate started with BeginInvoke) Mono would keep the box's
    /// context after the work, and Mono's web requests then post their continuations to it, where
    /// nothing runs them, so that a service call made later waits for its timeout.
    /// </summary>
    public static class XtraMessageBox
    {
        public static DialogResult Show(string text)
        {
            return KeepContext(() => MessageBox.Show(text));
        }

        public static DialogResult Show(string text, string caption)
        {
            return KeepContext(() => MessageBox.Show(text, caption));
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons)
        {
            return KeepContext(() => MessageBox.Show(text, caption, buttons));
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return KeepContext(() => MessageBox.Show(text, caption, buttons, icon));
        }

        private static DialogResult KeepContext(Func<DialogResult> show)
        {
            var context = SynchronizationContext.Current;
            try
            {
                return show();
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(context);
            }
        }
    }

    /// <summary>
    /// Base of the stand-in controls: most of them host one WinForms control that fills them.
    /// </summary>
    public class BaseControl : Control
    {
        internal Control Inner { get; private set; }

        internal void SetInner(Control control)
        {
            if (Inner != null)
            {
                Controls.Remove(Inner);
                Inner.Dispose();
            }
            Inner = control;
            if (control != null)
            {
                SetStyle(ControlStyles.Selectable, false);
                control.Dock = DockStyle.Fill;
                control.ContextMenuStrip = ContextMenuStrip;
                Controls.Add(control);
                Controls.SetChildIndex(control, 0);
            }
        }

        protected override void OnContextMenuStripChanged(EventArgs e)
        {
            base.OnContextMenuStripChanged(e);
            if (Inner != null)
            {
                Inner.ContextMenuStrip = ContextMenuStrip;
            }
        }
    }

    public class BaseStyleControl : BaseControl
    {
        public BaseStyleControl()
        {
            Appearance = new AppearanceObject();
            Appearance.Changed += () =>
            {
                if (Appearance.Options.UseForeColor)
                {
                    base.ForeColor = Appearance.ForeColor;
                }
                if (Appearance.Options.UseBackColor)
                {
                    base.BackColor = Appearance.BackColor;
                }
            };
        }

        public AppearanceObject Appearance { get; }

        public override Color ForeColor
        {
            get { return base.ForeColor; }
            set { Appearance.ForeColor = value; }
        }
    }

    public enum ImageLocation
    {
        Default,
        MiddleCenter,
        MiddleLeft
    }

    public class SimpleButton : BaseStyleControl
    {
        private ImageLocation imageLocation;

        public SimpleButton()
        {
            var button = CreateButton();
            button.Click += (s, e) => OnClick(e);
            SetInner(button);
            ImageLocation = ImageLocation.Default;
        }

        private ButtonBase Button
        {
            get { return (ButtonBase)Inner; }
        }

        public Image Image
        {
            get { return Button.Image; }
            set { Button.Image = value; }
        }

        public int ImageIndex { get; set; } = -1;

        public ImageLocation ImageLocation
        {
            get { return imageLocation; }
            set
            {
                imageLocation = value;
                Button.ImageAlign = value == ImageLocation.MiddleCenter ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleLeft;
                Button.TextImageRelation = value == ImageLocation.MiddleCenter ? TextImageRelation.Overlay : TextImageRelation.ImageBeforeText;
            }
        }

        internal virtual ButtonBase CreateButton()
        {
            return new Button { UseVisualStyleBackColor = true };
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Button.Text = Text;
        }
    }

    /// <summary>
    /// A button that stays pressed while Checked; each click toggles it.
    /// </summary>
    public class CheckButton : SimpleButton
    {
        public event EventHandler CheckedChanged;

        public bool Checked
        {
            get { return ((CheckBox)Inner).Checked; }
            set { ((CheckBox)Inner).Checked = value; }
        }

        internal override ButtonBase CreateButton()
        {
            var box = new CheckBox
            {
                Appearance = System.Windows.Forms.Appearance.Button,
                TextAlign = ContentAlignment.MiddleCenter,
                UseVisualStyleBackColor = true
            };
            box.CheckedChanged += (s, e) => CheckedChanged?.Invoke(this, e);
            return box;
        }
    }

    /// <summary>
    /// A transparent label that widens to its text.
    /// </summary>
    public class LabelControl : BaseStyleControl
    {
        public LabelControl()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.Selectable, false);
            BackColor = Color.Transparent;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Size = TextRenderer.MeasureText(Text, Font);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var color = Enabled ? ForeColor : SystemColors.GrayText;
            TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, color, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
        }
    }

    public class PanelControl : Panel, System.ComponentModel.ISupportInitialize
    {
        public PanelControl()
        {
            BorderStyle = BorderStyle.FixedSingle;
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class XtraScrollableControl : Panel
    {
        public XtraScrollableControl()
        {
            AutoScroll = true;
        }
    }
}
