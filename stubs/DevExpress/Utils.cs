// Stand-in for DevExpress written on plain WinForms: DevExpress.Utils, the look settings the designers
// assign. They are kept as plain values and otherwise ignored (looks only).
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum FormatType { None, Numeric, DateTime, Custom }

    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseFont { get; set; }
    }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
    }

    public class AppearanceObject
    {
        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
        public Font Font { get; set; }
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();
    }

    public class SerializableAppearanceObject : AppearanceObject { }

    /// <summary>The display format of a grid column; FormatString is a composite format such as "{0:N2}".</summary>
    public class FormatInfo
    {
        public string FormatString { get; set; } = "";
        public FormatType FormatType { get; set; }
    }

    public class KeyShortcut
    {
        public KeyShortcut(Keys key) { Key = key; }
        public Keys Key { get; }
    }
}
