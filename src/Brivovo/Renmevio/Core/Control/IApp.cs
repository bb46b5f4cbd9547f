using System.Windows.Forms;

namespace Brivovo.Renmevio.Core.Control
{
    /// <summary>
    /// 应用程序接口
    /// </summary>
    public interface IApp
    {
        /// <summary>
        /// 主窗体
        /// </summary>
        Form MainForm { get; set; }

        /// <summary>
        /// 当前皮肤的图片目录
        /// </summary>
        string SkinDir { get; }

        /// <summary>
        /// 加载 Skins 目录下的皮肤文件
        /// </summary>
        void SetSkin(string skinFile);
    }
}
