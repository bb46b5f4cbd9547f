/*
 * Starts the program: it registers the App and ServerInfo services, runs the login window as the
 * main form, and returns 0 if the window closed with OK, otherwise 1.
 */
using System;
using System.Windows.Forms;
using Brivovo.Renmevio.Core.Control;
using Brivovo.Renmevio.Core.Server;
using Brivovo.Renmevio.Core.Service;
using Brivovo.Renmevio.Skin;

public static class Program
{
    /// <summary>
    /// 显示登录窗体；登录成功返回 0，否则返回 1
    /// </summary>
    [STAThread]
    public static int Main()
    {
        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);
        NorvotiaLoginForm form = CreateLoginForm();
        Application.Run(form);
        return form.DialogResult == DialogResult.OK ? 0 : 1;
    }

    /// <summary>
    /// 注册应用程序和服务器信息，创建登录窗体作为主窗体
    /// </summary>
    public static NorvotiaLoginForm CreateLoginForm()
    {
        IApp app = new App();
        // Registered before the form is created, since LoginBase reads both services from
        // ServiceHelper.
        ServiceHelper.AddService<IApp>(app);
        ServiceHelper.AddService<IServerInfo>(new ServerInfo());
        NorvotiaLoginForm form = new NorvotiaLoginForm();
        app.MainForm = form;
        return form;
    }
}
