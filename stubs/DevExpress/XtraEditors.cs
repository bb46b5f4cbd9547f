// Stand-in for DevExpress.XtraEditors: thin subclasses of the WinForms controls with only the
// members the project calls, each doing its work on the WinForms control it extends.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public enum ImageLocation { Default, MiddleLeft }

    public class XtraForm : Form
    {
        public XtraForm()
        {
            Appearance = new AppearanceObject(this);
        }

        public AppearanceObject Appearance { get; private set; }

        public Image BackgroundImageStore
        {
            get { return BackgroundImage; }
            set { BackgroundImage = value; }
        }

        public ImageLayout BackgroundImageLayoutStore
        {
            get { return BackgroundImageLayout; }
            set { BackgroundImageLayout = value; }
        }
    }

    public class LabelControl : Label
    {
        public LabelControl()
        {
            Appearance = new AppearanceObject(this);
        }

        public AppearanceObject Appearance { get; private set; }

        /// <summary>Sizes the label to its text before the change is announced.</summary>
        protected override void OnTextChanged(EventArgs e)
        {
            Size = GetPreferredSize(Size.Empty);
            base.OnTextChanged(e);
        }
    }

    public class TextEdit : TextBox
    {
        public TextEdit()
        {
            Properties = new RepositoryItemTextEdit(this);
        }

        public RepositoryItemTextEdit Properties { get; private set; }

        /// <summary>
        /// Only stored here. In DevExpress this setting decides whether the control shows tooltips.
        /// </summary>
        public bool ShowToolTips { get; set; }

        public event EventHandler EditValueChanged;

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (EditValueChanged != null) EditValueChanged(this, e);
        }
    }

    public class ComboBoxEdit : ComboBox
    {
        public ComboBoxEdit()
        {
            Properties = new RepositoryItemComboBox(this);
        }

        public RepositoryItemComboBox Properties { get; private set; }
    }

    public class CheckEdit : CheckBox
    {
        public CheckEdit()
        {
            Properties = new RepositoryItemCheckEdit(this);
        }

        public RepositoryItemCheckEdit Properties { get; private set; }
    }

    public class BaseButton : Button
    {
        public BaseButton()
        {
            Appearance = new AppearanceObject(this);
        }

        public AppearanceObject Appearance { get; private set; }

        public BorderStyles ButtonStyle
        {
            get { return FlatStyle == FlatStyle.Flat ? BorderStyles.Simple : BorderStyles.Default; }
            set { FlatStyle = value == BorderStyles.Default ? FlatStyle.Standard : FlatStyle.Flat; }
        }
    }

    public class SimpleButton : BaseButton
    {
        public bool AutoWidthInLayoutControl { get; set; }

        public ImageLocation ImageLocation
        {
            get { return ImageAlign == ContentAlignment.MiddleLeft ? ImageLocation.MiddleLeft : ImageLocation.Default; }
            set { ImageAlign = value == ImageLocation.MiddleLeft ? ContentAlignment.MiddleLeft : ContentAlignment.MiddleCenter; }
        }
    }

    public class PanelControl : Panel, ISupportInitialize
    {
        public PanelControl()
        {
            Appearance = new AppearanceObject(this);
        }

        public AppearanceObject Appearance { get; private set; }

        public new BorderStyles BorderStyle
        {
            get { return base.BorderStyle == System.Windows.Forms.BorderStyle.None ? BorderStyles.NoBorder : BorderStyles.Simple; }
            set { base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; }
        }

        /// <summary>The image drawn in the panel's content area.</summary>
        public Image ContentImage
        {
            get { return BackgroundImage; }
            set { BackgroundImage = value; }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class ProgressBarControl : ProgressBar
    {
        public ProgressBarControl()
        {
            Properties = new RepositoryItemProgressBar(this);
        }

        public RepositoryItemProgressBar Properties { get; private set; }

        /// <summary>
        /// Only stored here, and the bar's border does not change. In DevExpress this property sets
        /// the border drawn around the bar.
        /// </summary>
        public BorderStyles BorderStyle { get; set; }

        public int Position
        {
            get { return Value; }
            set { Value = value; }
        }
    }
}
