/*
 * Loads an image from the current skin's directory by joining the file name onto the folder that
 * an IApp reports; the one-argument overload looks that IApp up through ServiceHelper.
 */
using System.Drawing;
using System.IO;
using Brivovo.Renmevio.Core.Control;
using Brivovo.Renmevio.Core.Service;

namespace Brivovo.Renmevio.Skin
{
    /// <summary>
    /// 皮肤图片
    /// </summary>
    public static class Common
    {
        /// <summary>
        /// 从皮肤目录读取图片
        /// </summary>
        /// <param name="name">图片文件名</param>
        /// <param name="app">提供皮肤目录的应用程序</param>
        /// <param name="declaration">调用窗体的声明串</param>
        public static Image GetImage(string name, IApp app, string declaration)
        {
            // If name is a rooted path, Path.Combine returns it unchanged and SkinDir is ignored.
            return Image.FromFile(Path.Combine(app.SkinDir, name));
        }

        /// <summary>
        /// 从已注册应用程序的皮肤目录读取图片
        /// </summary>
        public static Image GetImage(string name)
        {
            // The declaration argument is passed as null.
            return GetImage(name, ServiceHelper.GetService<IApp>(), null);
        }
    }
}
