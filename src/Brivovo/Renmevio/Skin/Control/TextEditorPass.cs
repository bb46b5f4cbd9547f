using DevExpress.XtraEditors;

namespace Brivovo.Renmevio.Skin.Control
{
    /// <summary>
    /// 密码输入框
    /// </summary>
    public class TextEditorPass : TextEdit
    {
    }
}
