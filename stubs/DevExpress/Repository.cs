// Stand-in for DevExpress.XtraEditors.Repository: the Properties objects of the editors, which
// hand each setting on to the WinForms control that owns them.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem : ISupportInitialize
    {
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        private readonly TextBox _owner;

        public RepositoryItemTextEdit(TextBox owner)
        {
            _owner = owner;
        }

        /// <summary>
        /// Only stored here. In DevExpress this setting decides whether the user can clear the
        /// editor to a null value.
        /// </summary>
        public DefaultBoolean AllowNullInput { get; set; }

        public char PasswordChar
        {
            get { return _owner.PasswordChar; }
            set { _owner.PasswordChar = value; }
        }
    }

    public class RepositoryItemComboBox : RepositoryItem
    {
        private readonly ComboBox _owner;

        public RepositoryItemComboBox(ComboBox owner)
        {
            _owner = owner;
            Buttons = new List<EditorButton>();
        }

        /// <summary>
        /// Buttons added here are only kept, and the ComboBox draws its own drop-down. In
        /// DevExpress, each EditorButton in this collection is shown on the editor.
        /// </summary>
        public List<EditorButton> Buttons { get; private set; }

        public ComboBox.ObjectCollection Items
        {
            get { return _owner.Items; }
        }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        private readonly CheckBox _owner;

        public RepositoryItemCheckEdit(CheckBox owner)
        {
            _owner = owner;
            Appearance = new AppearanceObject(owner);
        }

        public AppearanceObject Appearance { get; private set; }

        public string Caption
        {
            get { return _owner.Text; }
            set { _owner.Text = value; }
        }

        public HorzAlignment GlyphAlignment
        {
            get { return _owner.CheckAlign == ContentAlignment.MiddleRight ? HorzAlignment.Far : HorzAlignment.Near; }
            set { _owner.CheckAlign = value == HorzAlignment.Far ? ContentAlignment.MiddleRight : ContentAlignment.MiddleLeft; }
        }
    }

    public class RepositoryItemProgressBar : RepositoryItem
    {
        private readonly ProgressBar _owner;

        public RepositoryItemProgressBar(ProgressBar owner)
        {
            _owner = owner;
        }

        public int Maximum
        {
            get { return _owner.Maximum; }
            set { _owner.Maximum = value; }
        }
    }
}
