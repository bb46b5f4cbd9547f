/*
 * Gives callers a window's icon; LoginBase returns its form Icon.
 */
using System.Drawing;

namespace Brivovo.Renmevio.Skin.Base
{
    /// <summary>
    /// 提供皮肤图标的窗体
    /// </summary>
    public interface ISkinImageHelper
    {
        Icon GetIcon();
    }
}
