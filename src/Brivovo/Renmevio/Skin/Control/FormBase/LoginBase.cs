/*
 * Base of the login window: a subclass supplies the controls and the product code, and this class
 * wires them to the services registered in ServiceHelper. OnLoad attaches the button handlers,
 * fills the server list and restores the values saved under the product code. OnShown then logs in
 * at once if auto-login was restored. Login checks the fields, asks IServerInfo synchronously, and
 * on acceptance saves the values and closes with OK. InitSkinDll collects skin settings from files
 * in IApp.SkinDir and passes each one to DoWork.
 */
#region
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using Microsoft.Win32;
using Brivovo.Renmevio.Core.Control;
using Brivovo.Renmevio.Core.Server;
using Brivovo.Renmevio.Core.Service;
using Brivovo.Renmevio.Skin.Base;
#endregion

namespace Brivovo.Renmevio.Skin.Control.FormBase
{
    /// <summary>
    /// 登录窗体基类：皮肤加载、关于窗体和登录
    /// </summary>
    public abstract class LoginBase : ControlBase, ISkinImageHelper
    {
        #region 变量

        /// <summary>
        /// Ends in a backslash so that the product code can be appended directly as the last key
        /// name.
        /// </summary>
        private const string LoginKey = @"Software\RENMEVIO\研发辅助系统\";
        private AboutForm _aboutForm;

        #endregion

        #region 子类需要提供的值

        protected abstract PictureBox AboutBase { get; }

        public abstract TextEdit UsernameText { get; }

        public abstract TextEdit PasswordText { get; }

        public abstract BaseButton LoginButton { get; }

        /// <summary>
        /// 取消按钮，没有时为 null
        /// </summary>
        public new abstract BaseButton CancelButton { get; }

        public abstract LabelControl InfoLabel { get; }

        public abstract ProgressBarControl ProgressBar { get; }

        public abstract ComboBoxEdit ServerSelectComboBox { get; }

        public abstract CheckEdit AutoLoginCheckEdit { get; }

        public abstract CheckEdit SavePasswordCheckEdit { get; }

        /// <summary>
        /// 产品编号，登录信息按它保存
        /// </summary>
        protected abstract string GetProductCode();

        /// <summary>
        /// 加载皮肤的一项：sender 为要设置的对象，o 为它的值
        /// </summary>
        protected abstract void DoWork(object sender, object o);

        #endregion

        public Icon GetIcon()
        {
            return this.Icon;
        }

        #region 关于

        /// <summary>
        /// 单击 AboutBase 显示关于窗体
        /// </summary>
        protected void InitAboutBase()
        {
            AboutBase.Click += AboutBase_Click;
        }

        private void AboutBase_Click(object sender, EventArgs e)
        {
            if (_aboutForm == null) _aboutForm = new AboutForm();
            _aboutForm.Show();
        }

        #endregion

        #region 皮肤

        /// <summary>
        /// 加载皮肤：ini 中的皮肤名称（SkinName=）和皮肤 DLL（SkinDll=），xml 中各面板（Panel 的 Name 和 Image）
        /// 的图片，逐项交给 DoWork，进度条随之前进
        /// </summary>
        protected void InitSkinDll(string ini, string xml, DefaultLookAndFeel lookAndFeel)
        {
            string skinDir = ServiceHelper.GetService<IApp>().SkinDir;
            List<object[]> items = new List<object[]>();
            foreach (string line in File.ReadAllLines(Path.Combine(skinDir, ini)))
            {
                // The count of 2 keeps any later '=' in the value, so SkinName=a=b gives the value
                // a=b. Lines without '=' and other names are skipped, and repeated names are all
                // kept in file order.
                string[] pair = line.Split(new[] { '=' }, 2);
                if (pair.Length < 2) continue;
                string name = pair[0].Trim(), value = pair[1].Trim();
                // For SkinDll, Path.Combine returns an absolute value unchanged, so the DLL can
                // sit outside the skin folder.
                if (name == "SkinName")
                    items.Add(new object[] { lookAndFeel, value });
                else if (name == "SkinDll")
                    items.Add(new object[] { typeof(LoginBase).Assembly, Path.Combine(skinDir, value) });
            }

            XmlDocument doc = new XmlDocument();
            doc.Load(Path.Combine(skinDir, xml));
            foreach (XmlElement panel in doc.GetElementsByTagName("Panel"))
            {
                // Searches nested controls for the Panel's Name and keeps only PanelControls; a
                // Name with no such control adds nothing.
                foreach (PanelControl control in Controls.Find(panel.GetAttribute("Name"), true).OfType<PanelControl>())
                    items.Add(new object[] { control, panel.GetAttribute("Image") });
            }

            // One step per item: SkinName plus three matching panels gives Maximum 4, and the four
            // Position++ calls fill the bar.
            ProgressBar.Properties.Maximum = items.Count;
            ProgressBar.Visible = true;
            foreach (object[] item in items)
            {
                DoWork(item[0], item[1]);
                ProgressBar.Position++;
            }
            ProgressBar.Visible = false;
        }

        #endregion

        #region 登录

        /// <summary>
        /// 连接按钮，填入服务器列表，恢复上次保存的登录信息
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            LoginButton.Click += LoginButton_Click;
            if (CancelButton != null) CancelButton.Click += CancelButton_Click;
            FillServers();
            // OpenSubKey gives null when nothing was saved for this product, and the fields then
            // keep their designer values.
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(LoginKey + GetProductCode()))
            {
                if (key != null)
                {
                    // A missing value gives null, which Convert.ToString turns into an empty
                    // string. Password is missing after a login with both boxes unchecked.
                    UsernameText.Text = Convert.ToString(key.GetValue("UserName"));
                    PasswordText.Text = Convert.ToString(key.GetValue("Password"));
                    // Login stored these booleans with SetValue, which writes them as the strings
                    // True or False. Convert.ToBoolean parses those back, and a missing value
                    // gives false.
                    SavePasswordCheckEdit.Checked = Convert.ToBoolean(key.GetValue("SavePassword", false));
                    AutoLoginCheckEdit.Checked = Convert.ToBoolean(key.GetValue("AutoLogin", false));
                }
            }
            base.OnLoad(e);
        }

        /// <summary>
        /// 保存了自动登录时，窗体显示后即登录
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            if (AutoLoginCheckEdit.Checked) Login();
        }

        private void LoginButton_Click(object sender, EventArgs e)
        {
            Login();
        }

        private void CancelButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void FillServers()
        {
            ServerSelectComboBox.Properties.Items.Clear();
            ServerSelectComboBox.Properties.Items.AddRange(ServiceHelper.GetService<IServerInfo>().GetServers());
            // Needs at least one item: GetServers gives localhost:8085 when nothing is saved, and
            // the settings dialog refuses an empty list.
            ServerSelectComboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// 向所选服务器验证用户名和密码；通过后保存登录信息并以 OK 关闭窗体，否则在 InfoLabel 显示原因
        /// </summary>
        private void Login()
        {
            // Only empty strings are refused, so spaces count as input. Both checks run before any
            // request is sent.
            if (UsernameText.Text.Length == 0)
            {
                InfoLabel.Text = "请输入用户名";
                return;
            }
            if (PasswordText.Text.Length == 0)
            {
                InfoLabel.Text = "请输入密码";
                return;
            }

            // 网络设置可能已改过服务器列表
            FillServers();
            LoginButton.Enabled = false;
            ProgressBar.Visible = true;
            // The Login call below blocks this thread until the reply arrives, so Refresh paints
            // the disabled button and the bar now.
            Refresh();
            string message;
            // FillServers has just reset the selection to index 0, so this is the first listed
            // server.
            bool accepted = ServiceHelper.GetService<IServerInfo>().Login(ServerSelectComboBox.Text, UsernameText.Text, PasswordText.Text, out message);
            LoginButton.Enabled = true;
            ProgressBar.Visible = false;
            if (!accepted)
            {
                InfoLabel.Text = message;
                return;
            }

            // Reached only after acceptance. The user name is always kept, and the password is
            // kept whenever either box is checked, since auto-login needs it; DeleteValue with
            // false does not throw when no password was saved.
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(LoginKey + GetProductCode()))
            {
                key.SetValue("UserName", UsernameText.Text);
                key.SetValue("SavePassword", SavePasswordCheckEdit.Checked);
                key.SetValue("AutoLogin", AutoLoginCheckEdit.Checked);
                if (SavePasswordCheckEdit.Checked || AutoLoginCheckEdit.Checked)
                    key.SetValue("Password", PasswordText.Text);
                else
                    key.DeleteValue("Password", false);
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        #endregion
    }
}
