using DevExpress.XtraEditors;

namespace Brivovo.Renmevio.Core.Control
{
    /// <summary>
    /// 窗体基类
    /// </summary>
    public class ControlBase : XtraForm
    {
    }
}
