// Stand-in for DevExpress.Utils and DevExpress.XtraEditors.Controls: only the members the project
// calls. An appearance shows its colours, font and image on the WinForms control that owns it.
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False, Default }

    public enum HorzAlignment { Near, Far }

    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseFont { get; set; }
        public bool UseImage { get; set; }
    }

    public class AppearanceObject
    {
        private readonly Control _owner;
        private Image _image;

        public AppearanceObject(Control owner)
        {
            _owner = owner;
            Options = new AppearanceOptions();
        }

        public AppearanceOptions Options { get; private set; }

        public Color BackColor
        {
            get { return _owner.BackColor; }
            set { _owner.BackColor = value; }
        }

        public Color ForeColor
        {
            get { return _owner.ForeColor; }
            set { _owner.ForeColor = value; }
        }

        public Font Font
        {
            get { return _owner.Font; }
            set { _owner.Font = value; }
        }

        /// <summary>A button shows the image beside its text; any other control as its background.</summary>
        public Image Image
        {
            get { return _image; }
            set
            {
                _image = value;
                ButtonBase button = _owner as ButtonBase;
                if (button != null) button.Image = value;
                else _owner.BackgroundImage = value;
            }
        }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { Default, NoBorder, Simple }

    public enum ButtonPredefines { Combo }

    /// <summary>The ComboBox that stands for a combo editor draws its own drop-down button.</summary>
    public class EditorButton
    {
        public EditorButton(ButtonPredefines kind)
        {
        }
    }
}
