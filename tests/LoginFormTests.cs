/*
 * Drives the login window end to end. Each test builds it through Program.CreateLoginForm, acts
 * through its controls by name, and checks the form, the registry or the sign-in server's answer.
 * The registry keys and Application.OpenForms are shared, so tests run one at a time. The
 * constructor clears the saved settings, and Dispose closes every form, stops the server process
 * and clears both registry trees. Modal dialogs are answered from a timer that fires inside their
 * message loop.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using Brivovo.Renmevio.Core.Server;
using Brivovo.Renmevio.Skin;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.XtraEditors;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The login window built as Program builds it, driven through its own controls.
/// </summary>
public class LoginFormTests : IDisposable
{
    private const string SavedKey = @"Software\RENMEVIO";
    /// <summary>
    /// A LocalMachine key where the tests write the product details that the about window is
    /// expected to show.
    /// </summary>
    private const string AboutKey = @"SOFTWARE\Software\RENMEVIO\研发辅助系统\Norvotia";
    private Process _server;

    public LoginFormTests()
    {
        // With no saved key, GetServers gives the default localhost:8085 and no login values are
        // restored.
        Registry.CurrentUser.DeleteSubKeyTree(SavedKey, false);
    }

    public void Dispose()
    {
        // ToList copies the forms first, because disposing a form removes it from OpenForms during
        // the loop.
        foreach (Form form in Application.OpenForms.Cast<Form>().ToList()) form.Dispose();
        if (_server != null) _server.Kill();
        Registry.CurrentUser.DeleteSubKeyTree(SavedKey, false);
        Registry.LocalMachine.DeleteSubKeyTree(AboutKey, false);
    }

    private static NorvotiaLoginForm ShowLoginForm()
    {
        NorvotiaLoginForm form = Program.CreateLoginForm();
        form.Show();
        // Shown is posted as a message after Load, so DoEvents lets it run, and auto-login starts
        // there.
        Application.DoEvents();
        return form;
    }

    private static void Click(Form form, string name)
    {
        Raise(form, name, "OnClick");
    }

    /// <summary>Raises events on a control of the form as the mouse does, through its On... methods.</summary>
    private static void Raise(Form form, string name, params string[] methods)
    {
        // Find searches nested controls, and [0] throws when no control has that name.
        System.Windows.Forms.Control control = form.Controls.Find(name, true)[0];
        // The On... methods are protected, so reflection is used to reach them from outside the
        // control.
        foreach (string method in methods)
            typeof(System.Windows.Forms.Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(control, new object[] { EventArgs.Empty });
    }

    private static void LogIn(NorvotiaLoginForm form, string user, string password)
    {
        form.UsernameText.Text = user;
        form.PasswordText.Text = password;
        // The tests expect a click on the control named Setting to start the login.
        Click(form, "Setting");
    }

    private static int FreePort()
    {
        // Port 0 lets the system pick a free loopback port, which is released again before it is
        // returned.
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }

    /// <summary>Starts the sign-in stand-in with its sample accounts and returns its host:port.</summary>
    private string StartServer()
    {
        int port = FreePort();
        _server = Process.Start(new ProcessStartInfo("mono", "SignInServer.exe " + port + " accounts.txt")
        {
            WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory,
            RedirectStandardOutput = true,
            UseShellExecute = false
        });
        // Blocks until the server prints its first line, which it writes only after its listener
        // has started, so no login is sent before the server listens.
        _server.StandardOutput.ReadLine();
        return "localhost:" + port;
    }

    /// <summary>Runs the network settings dialog from the login window's link, typing text and clicking a button.</summary>
    private static Form EditServers(Form loginForm, string text, params string[] buttons)
    {
        Form dialog = null;
        // ShowDialog blocks the click below until the dialog closes, so the dialog is worked from
        // this timer, which fires inside the dialog's message loop. Stopping the timer first makes
        // it act only once.
        Timer timer = new Timer { Interval = 50 };
        timer.Tick += delegate
        {
            timer.Stop();
            dialog = Application.OpenForms.OfType<NetSettingForm>().Single();
            dialog.Controls["textServers"].Text = text;
            // Buttons are clicked in the given order, for example btnOK and then btnCancel to
            // close after a refused list.
            foreach (string button in buttons) ((Button)dialog.Controls[button]).PerformClick();
        };
        timer.Start();
        Click(loginForm, "lblsetBase");
        return dialog;
    }

    [Fact]
    public void StartAppliesTheSkin()
    {
        NorvotiaLoginForm form = ShowLoginForm();

        Assert.Equal("Office 2010 Blue", UserLookAndFeel.Default.SkinName);
        Assert.NotNull(((PanelControl)form.Controls.Find("panelBack", true)[0]).ContentImage);
        Assert.Equal(form.ClientSize, form.BackgroundImage.Size);
        Assert.False(form.ProgressBar.Visible);

        PictureBox setting = (PictureBox)form.Controls.Find("Setting", true)[0];
        Image image = setting.Image;
        // Expects a mouse enter and leave over LoginBtn to leave Setting with a different image
        // object.
        Raise(form, "LoginBtn", "OnMouseEnter", "OnMouseLeave");
        Assert.NotSame(image, setting.Image);
    }

    [Fact]
    public void SkinDllNamedInTheIniIsRegistered()
    {
        string ini = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Skins", "blue", "melmetiadevexpresswin.ini");
        string skin = File.ReadAllText(ini);
        Assembly dll = typeof(Assert).Assembly;
        try
        {
            // dll.Location is absolute, and Path.Combine in InitSkinDll returns it unchanged, so
            // the assembly's own path reaches DoWork.
            File.AppendAllText(ini, "SkinDll=" + dll.Location + Environment.NewLine);
            Program.CreateLoginForm();
            Assert.Contains(dll, SkinManager.Default.Assemblies);
        }
        finally
        {
            // Restores the ini even when the assert fails, so later tests read the original file.
            File.WriteAllText(ini, skin);
        }
    }

    [Fact]
    public void AcceptedLoginClosesWithOkAndIsFilledInAtNextStart()
    {
        new ServerInfo().SaveServers(new[] { StartServer() });
        NorvotiaLoginForm form = ShowLoginForm();
        form.SavePasswordCheckEdit.Checked = true;
        LogIn(form, "zhangsan", "123456");

        Assert.Equal(DialogResult.OK, form.DialogResult);
        Assert.False(form.Visible);

        // A second form reads what Login wrote. Because Save password was checked, the password
        // was kept too.
        NorvotiaLoginForm next = ShowLoginForm();
        Assert.Equal("zhangsan", next.UsernameText.Text);
        Assert.Equal("123456", next.PasswordText.Text);
        Assert.True(next.SavePasswordCheckEdit.Checked);
        Assert.True(next.Visible);
    }

    [Fact]
    public void PasswordIsForgottenWithoutSavePassword()
    {
        new ServerInfo().SaveServers(new[] { StartServer() });
        // Neither box is checked, so Login deletes Password, and the next form gets
        // Convert.ToString(null), an empty string.
        LogIn(ShowLoginForm(), "zhangsan", "123456");

        NorvotiaLoginForm next = ShowLoginForm();
        Assert.Equal("zhangsan", next.UsernameText.Text);
        Assert.Equal("", next.PasswordText.Text);
    }

    [Fact]
    public void SavedAutoLoginLogsInAtNextStart()
    {
        new ServerInfo().SaveServers(new[] { StartServer() });
        NorvotiaLoginForm form = ShowLoginForm();
        form.AutoLoginCheckEdit.Checked = true;
        LogIn(form, "lisi", "654321");

        // AutoLogin was saved together with the password, so the next form logs in from OnShown
        // during ShowLoginForm's DoEvents.
        NorvotiaLoginForm next = ShowLoginForm();
        Assert.Equal(DialogResult.OK, next.DialogResult);
    }

    [Fact]
    public void RefusedLoginShowsTheServerMessageAndStaysOpen()
    {
        new ServerInfo().SaveServers(new[] { StartServer() });
        NorvotiaLoginForm form = ShowLoginForm();
        LogIn(form, "zhangsan", "wrong");

        Assert.Equal("用户名或密码错误", form.InfoLabel.Text);
        Assert.True(form.Visible);
        Assert.True(form.LoginButton.Enabled);
        // Login writes the registry only after an accepted reply, so no key is expected here.
        Assert.Null(Registry.CurrentUser.OpenSubKey(@"Software\RENMEVIO\研发辅助系统\20130910"));
    }

    [Fact]
    public void EmptyFieldsAreNotSentAndAnUnreachableServerIsReported()
    {
        // Nothing listens on a released port, so the login's connection fails with a WebException.
        new ServerInfo().SaveServers(new[] { "localhost:" + FreePort() });
        NorvotiaLoginForm form = ShowLoginForm();

        LogIn(form, "", "123456");
        Assert.Equal("请输入用户名", form.InfoLabel.Text);
        LogIn(form, "zhangsan", "");
        Assert.Equal("请输入密码", form.InfoLabel.Text);
        LogIn(form, "zhangsan", "123456");
        Assert.StartsWith("无法连接服务器", form.InfoLabel.Text);
    }

    [Fact]
    public void ServersSavedInNetworkSettingsAreTheOnesTheLoginUses()
    {
        string server = StartServer();
        NorvotiaLoginForm form = ShowLoginForm();
        // The text splits into an empty line, the server and two more empty lines. The empty ones
        // are dropped, so exactly one server is saved.
        EditServers(form, "\r\n" + server + "\r\n\r\n", "btnOK");
        LogIn(form, "zhangsan", "123456");

        // Login refills the list from the registry, so the combo holds only the saved server.
        Assert.Equal(new object[] { server }, form.ServerSelectComboBox.Properties.Items.Cast<object>());
        Assert.Equal(DialogResult.OK, form.DialogResult);
    }

    [Fact]
    public void AnEmptyServerListIsRefusedAndTheOldListStays()
    {
        // The text splits into a space and an empty line, both empty once trimmed, so OK is
        // refused and Cancel then closes the dialog.
        Form dialog = EditServers(ShowLoginForm(), " \r\n", "btnOK", "btnCancel");

        Assert.Contains("请至少填写一个服务器", dialog.Text);
        // Nothing was saved and the constructor cleared the key, so the default server comes back.
        Assert.Equal(new[] { "localhost:8085" }, new ServerInfo().GetServers());
    }

    [Fact]
    public void AboutPictureShowsProductAndLastUpdatedDateFromTheRegistry()
    {
        // Expects a parseable date in long Chinese form, and any other text to be shown unchanged.
        Assert.Equal("LastUpdated：  2013年9月10日", AboutLastUpdated("2013-09-10"));
        Assert.Equal("LastUpdated：  not a date", AboutLastUpdated("not a date"));
    }

    [Fact]
    public void AboutNeitherEndsTheApplicationNorHoldsItsExit()
    {
        string folder = Path.Combine(Application.StartupPath, "Properties");
        string source = Path.Combine(folder, "Resources.Designer.cs");
        Directory.CreateDirectory(folder);
        File.WriteAllText(source, "internal class Resources { }");
        try
        {
            NorvotiaLoginForm form = ShowLoginForm();
            Click(form, "showAbout");
            Assert.True(form.Visible);

            AboutForm about = Application.OpenForms.OfType<AboutForm>().Single();
            // A user close is expected to be cancelled and to hide the window instead, while a
            // close from Application.Exit goes through.
            Assert.True(CloseCancelled(about, CloseReason.UserClosing));
            Assert.False(about.Visible);
            Assert.False(CloseCancelled(about, CloseReason.ApplicationExitCall));
        }
        finally
        {
            File.Delete(source);
            Directory.Delete(folder);
        }
    }

    private static bool CloseCancelled(Form form, CloseReason reason)
    {
        // Cancel starts as false, so a true result means a FormClosing handler cancelled the
        // close.
        FormClosingEventArgs e = new FormClosingEventArgs(reason, false);
        typeof(Form).GetMethod("OnFormClosing", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { e });
        return e.Cancel;
    }

    private static string AboutLastUpdated(string lastUpdated)
    {
        // The same spelling as AboutForm, trailing backslash included: Mono caches a key per path.
        using (RegistryKey key = Registry.LocalMachine.CreateSubKey(AboutKey + @"\"))
        {
            key.SetValue("AssemblyProduct", "研发辅助系统");
            key.SetValue("AssemblyCreateDate", "2010-09-15");
            key.SetValue("AssemblyLastUpdatedDate", lastUpdated);
        }
        NorvotiaLoginForm form = ShowLoginForm();
        Click(form, "showAbout");
        AboutForm about = Application.OpenForms.OfType<AboutForm>().Single(f => f.Visible);
        Assert.Equal("产    品：  研发辅助系统", about.Controls["labelControlVersion"].Text);
        string text = about.Controls["labelControlLastUpDate"].Text;
        // Disposed here so that the second call finds only its own about window.
        about.Dispose();
        return text;
    }
}
