/*
 * Holds the main form and the skin image folder, which SetSkin takes from the Folder attribute of
 * a skin XML file in the program's Skins folder.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Brivovo.Renmevio.Core.Control;

/// <summary>
/// 应用程序：主窗体与当前皮肤
/// </summary>
public class App : IApp
{
    public Form MainForm { get; set; }

    public string SkinDir { get; private set; }

    /// <summary>
    /// 读取程序目录下 Skins 中的皮肤文件；皮肤目录是它的 Folder 所指的 Skins 子目录
    /// </summary>
    public void SetSkin(string skinFile)
    {
        string skins = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Skins");
        XmlDocument doc = new XmlDocument();
        // If the file is missing or not valid XML, Load throws and SkinDir keeps its old value.
        doc.Load(Path.Combine(skins, skinFile));
        SkinDir = Path.Combine(skins, doc.DocumentElement.GetAttribute("Folder"));
    }
}
