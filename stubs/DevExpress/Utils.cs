// Stand-in for DevExpress.Utils: appearance and format settings; only the members IxvoDex uses.
using System;
using System.Drawing;

namespace DevExpress.Utils
{
    public enum DefaultBoolean
    {
        True,
        False,
        Default
    }

    public enum FormatType
    {
        None,
        Numeric,
        DateTime,
        Custom
    }

    public enum WordWrap
    {
        Default,
        Wrap,
        NoWrap
    }

    public class FormatInfo
    {
        public FormatType FormatType { get; set; }
    }

    /// <summary>
    /// Colours of a control, a grid row and so on; setting a colour switches its Use option on.
    /// </summary>
    public class AppearanceObject
    {
        private Color backColor;
        private Color foreColor;

        public AppearanceObject()
        {
            Options = new AppearanceOptions(this);
            TextOptions = new TextOptions();
        }

        internal event Action Changed;

        public Color BackColor
        {
            get { return backColor; }
            set
            {
                backColor = value;
                Options.UseBackColor = true;
            }
        }

        public Color ForeColor
        {
            get { return foreColor; }
            set
            {
                foreColor = value;
                Options.UseForeColor = true;
            }
        }

        public AppearanceOptions Options { get; }

        public TextOptions TextOptions { get; }

        internal void OnChanged()
        {
            Changed?.Invoke();
        }
    }

    public class AppearanceOptions
    {
        private readonly AppearanceObject owner;
        private bool useBackColor;
        private bool useForeColor;

        internal AppearanceOptions(AppearanceObject owner)
        {
            this.owner = owner;
        }

        public bool UseBackColor
        {
            get { return useBackColor; }
            set
            {
                useBackColor = value;
                owner.OnChanged();
            }
        }

        public bool UseForeColor
        {
            get { return useForeColor; }
            set
            {
                useForeColor = value;
                owner.OnChanged();
            }
        }

        public bool UseTextOptions { get; set; }
    }

    public class TextOptions
    {
        public WordWrap WordWrap { get; set; }
    }
}

// Namespaces that IxvoDex names only in using directives: an internal anchor makes each exist.
namespace DevExpress.Data
{
    internal static class NamespaceAnchor
    {
    }
}

namespace DevExpress.Data.Filtering
{
    internal static class NamespaceAnchor
    {
    }
}

namespace DevExpress.LookAndFeel
{
    internal static class NamespaceAnchor
    {
    }
}

namespace DevExpress.Skins
{
    internal static class NamespaceAnchor
    {
    }
}

namespace DevExpress.UserSkins
{
    internal static class NamespaceAnchor
    {
    }
}

namespace DevExpress.Utils.Menu
{
    internal static class NamespaceAnchor
    {
    }
}

namespace DevExpress.XtraEditors.DXErrorProvider
{
    internal static class NamespaceAnchor
    {
    }
}

namespace DevExpress.XtraGrid.Menu
{
    internal static class NamespaceAnchor
    {
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    internal static class NamespaceAnchor
    {
    }
}

namespace DevExpress.XtraGrid.Views.Layout
{
    internal static class NamespaceAnchor
    {
    }
}

namespace DevExpress.XtraLayout.Utils
{
    internal static class NamespaceAnchor
    {
    }
}

namespace DevExpress.XtraPrinting
{
    internal static class NamespaceAnchor
    {
    }
}

namespace DevExpress.XtraSplashScreen
{
    internal static class NamespaceAnchor
    {
    }
}

namespace DevExpress.XtraTab
{
    internal static class NamespaceAnchor
    {
    }
}
