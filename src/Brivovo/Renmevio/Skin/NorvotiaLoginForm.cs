/*
 * Builds a borderless, skinned login window and hands its designer-created controls to the
 * LoginBase class through property overrides. The constructor applies the skin, builds the
 * controls, loads images from the skin directory through Common.GetImage, adds a drop shadow to
 * the window class, and shows InfoNotice.html if it exists. The three mouse handlers share the
 * drag fields to move the form. A Setting picture sits over the login button and forwards its
 * clicks to it. The button's Enabled state is copied to that picture and to the network-settings
 * label. DoWork carries out skin work items for the base class's progress handling.
 */
#region

using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using Brivovo.Renmevio.Core.Control;
using Brivovo.Renmevio.Core.Server;
using Brivovo.Renmevio.Core.Service;
using Brivovo.Renmevio.Skin;
using Brivovo.Renmevio.Skin.Control;
using Brivovo.Renmevio.Skin.Control.FormBase;

#endregion

namespace Brivovo.Renmevio.Skin
{
    public class NorvotiaLoginForm : LoginBase
    {
        #region 变量

        /// <summary>
        /// Cached IApp service; the App property fills it on first read.
        /// </summary>
        private IApp _iApp;
        /// <summary>
        /// Cursor position in client coordinates at mouse press; MouseMove subtracts the current
        /// position from it to get the drag offset.
        /// </summary>
        private int _mouseDownY;
        private int _mouseDownX;
        /// <summary>
        /// True between MouseDown and MouseUp on the form's own surface; events on child controls
        /// do not set it.
        /// </summary>
        private bool _mouseDownMoveForm;
        /// <summary>
        /// Passed as the third argument to every three-argument Common.GetImage call in this form.
        /// </summary>
        private string NetcenterDeclarationStr = "VKjfeDASddfiamshdjd8923S!-";

        #endregion

        /// <summary>
        /// Win32 class-style access, used in the constructor to add the shadow bit to this window's
        /// class.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SetClassLong", CharSet = CharSet.Auto)]
        public static extern int SetClassLong(IntPtr hwnd, int nIndex, int dwNewLong);

        [DllImport("user32.dll", EntryPoint = "GetClassLong", CharSet = CharSet.Auto)]
        public static extern int GetClassLong(IntPtr hwnd, int nIndex);

        #region 窗体初始化以及银行个性化设置

        /// <summary>
        /// The order matters: App is usable before InitializeComponent only because it resolves
        /// lazily, and InitializeCustomCode must follow InitializeComponent because it writes to
        /// LoginBtn and Setting, which are null until then.
        /// </summary>
        public NorvotiaLoginForm()
        {
            //设置皮肤加载皮肤文件
            App.SetSkin(@"Finaskin_blue.xml");
            InitializeComponent();

            //初始化DLL
            #region 加载需要皮肤加载表

            DevExpress.Skins.SkinManager.Default.RegisterAssembly(typeof (DevExpress.UserSkins.OfficeSkins).Assembly);
            InitSkinDll("melmetiadevexpresswin.ini", "FormLogin.xml", defaultLookAndFeel1);

            #endregion

            InitializeCustomCode();

            #region 窗体阴影

            // Reading the current class style and OR-ing in the shadow bit keeps the existing
            // style bits. Reading this.Handle creates the window handle here.
            const int gclpStyle = (-26);

            //添加窗体阴影
            SetClassLong(this.Handle, gclpStyle, GetClassLong(this.Handle, gclpStyle) | 0X20000);

            #endregion

            //设置图标
            try
            {
                this.Icon = Icon.ExtractAssociatedIcon(Path.Combine(App.SkinDir, "appicon.ico"));
            }
            catch (Exception ex)
            {
                // A missing or unreadable icon file does not stop construction; the exception text
                // goes into the form's Text instead.
                this.Text = ex.ToString();
            }
            InfoLabel.BackColor = Color.Transparent;

            string filepath = Path.Combine(App.SkinDir, "InfoNotice.html");

            // When the notice file is absent, the browser stays blank over panelTop.
            if (File.Exists(filepath)) InfoBrowser.Navigate(filepath);
        }

        public IApp App
        {
            // Resolved once through ServiceHelper and reused. If the service returns null, it is
            // looked up again on the next read.
            get { return _iApp ?? (_iApp = ServiceHelper.GetService<IApp>()); }
        }

        public string Imagepath
        {
            get { return this.App.SkinDir; }
        }

        /// <summary>
        /// 个性化设置
        /// </summary>
        private void InitializeCustomCode()
        {
            // The same image goes to BackgroundImage and to Appearance.Image, which the designer
            // enables through Appearance.Options.UseImage.
            this.BackgroundImage = global::Brivovo.Renmevio.Skin.Common.GetImage("Finalogin.png",App,NetcenterDeclarationStr);

            this.LoginBtn.Appearance.Image = global::Brivovo.Renmevio.Skin.Common.GetImage("setting.png",App, NetcenterDeclarationStr);
            Setting.Image = global::Brivovo.Renmevio.Skin.Common.GetImage("setting.png", App, NetcenterDeclarationStr);

            this.Appearance.Image = global::Brivovo.Renmevio.Skin.Common.GetImage("Finalogin.png", App, NetcenterDeclarationStr);
        }

        #region 基类需要初始化的值

        /// <summary>
        /// These overrides give the base class the designer-created controls it drives. Each
        /// returns a field set in InitializeComponent, so it is null if read before that runs.
        /// </summary>
        protected override PictureBox AboutBase
        {
            get { return showAbout; }
        }

        public override TextEdit UsernameText
        {
            get { return LoginName; }
        }

        public override TextEdit PasswordText
        {
            get { return LoginPassword; }
        }

        public override BaseButton LoginButton
        {
            get { return LoginBtn; }
        }

        public override BaseButton CancelButton
        {
            // This layout has no cancel button.
            get { return null; }
        }

        public override LabelControl InfoLabel
        {
            get { return lblInfo; }
        }

        public override ProgressBarControl ProgressBar
        {
            get { return MyProgressBar; }
        }

        public override ComboBoxEdit ServerSelectComboBox
        {
            get { return ServerCombobox; }
        }

        public override CheckEdit AutoLoginCheckEdit
        {
            get { return AutoLogin; }
        }

        public override CheckEdit SavePasswordCheckEdit
        {
            get { return SavePassword; }
        }

        #endregion

        #endregion

        #region 进度条要用到的方法

        /// <summary>
        /// The sender's type chooses the work, and the text of o is the payload: an image name for
        /// a panel, a skin name for DefaultLookAndFeel, or an assembly file path for an Assembly
        /// sender.
        /// </summary>
        protected override void DoWork(object sender, object o)
        {
            try
            {
                // The panel and look-and-feel checks match the exact runtime type, so subclasses
                // of these types do nothing; any Assembly (its runtime type is a subclass) marks a
                // skin dll. Any exception is swallowed, leaving the target unchanged.
                if (sender.GetType() == typeof(PanelControl))
                {
                    (sender as PanelControl).ContentImage = global::Brivovo.Renmevio.Skin.Common.GetImage(o.ToString());
                }
                if (sender.GetType() == typeof(DefaultLookAndFeel))
                {
                    (sender as DevExpress.LookAndFeel.DefaultLookAndFeel).LookAndFeel.SkinName = o.ToString();
                }
                if (sender is Assembly)
                {
                    // The incoming Assembly only selects this case. It is replaced by the assembly
                    // loaded from the path, and that one is registered.
                    sender = Assembly.LoadFrom(o.ToString());
                    SkinManager.Default.RegisterAssembly(sender as Assembly);
                }
            }
            catch { }
        }

        #endregion

        /// <summary>
        /// 窗体移动方法
        /// </summary>
        private void NorvotiaLoginForm_MouseMove(object sender, MouseEventArgs e)
        {
            if (_mouseDownMoveForm)
            {
                // Example: press at X=100, move event at X=110 gives Left = Left - (100 - 110) =
                // Left + 10. The form follows the cursor and keeps the same client offset.
                Left = Left - (_mouseDownX - e.X);
                Top = Top - (_mouseDownY - e.Y);
            }
        }

        /// <summary>
        /// 窗体鼠标按下事件
        /// </summary>
        private void NorvotiaLoginForm_MouseDown(object sender, MouseEventArgs e)
        {
            _mouseDownMoveForm = true;
            _mouseDownX = e.X;
            _mouseDownY = e.Y;
        }

        /// <summary>
        /// 窗体鼠标弹起事件
        /// </summary>
        private void NorvotiaLoginForm_MouseUp(object sender, MouseEventArgs e)
        {
            _mouseDownMoveForm = false;
        }

        private void closeForm_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void LoginBtn_MouseDown(object sender, MouseEventArgs e)
        {
            // Gray 88 is the normal and hover shade, and 145 is set on click. A click on the
            // form's surface restores 88.
            LoginBtn.Appearance.BackColor = Color.FromArgb(88, 88, 88);
        }

        private void LoginBtn_Click(object sender, EventArgs e)
        {
            LoginBtn.Appearance.BackColor = Color.FromArgb(145, 145, 145);
        }

        private void LoginBtn_MouseEnter(object sender, EventArgs e)
        {
            // Setting's MouseEnter and MouseLeave are also wired here, so the sender may be
            // Setting or LoginBtn, and the Enabled test uses whichever raised the event.
            LoginBtn.Appearance.BackColor = Color.FromArgb(88, 88, 88);

            // The image only changes while the control is enabled, so the dimmed image set by
            // LoginBtn_EnabledChanged is not overwritten.
            if ((File.Exists(Path.Combine(App.SkinDir, "login_white.png"))) && (sender as System.Windows.Forms.Control).Enabled)
                Setting.Image = global::Brivovo.Renmevio.Skin.Common.GetImage(@"login_blue.png", App, NetcenterDeclarationStr);
        }

        private void NorvotiaLoginForm_MouseClick(object sender, MouseEventArgs e)
        {
            LoginBtn.Appearance.BackColor = Color.FromArgb(88, 88, 88);
        }

        private void LoginBtn_MouseLeave(object sender, EventArgs e)
        {
            // This restores the normal image only when login_blue.png exists in the skin directory
            // and the sender is enabled.
            if ((File.Exists(Path.Combine(App.SkinDir, "login_blue.png"))) && (sender as System.Windows.Forms.Control).Enabled)
                Setting.Image = global::Brivovo.Renmevio.Skin.Common.GetImage(@"setting.png", App, NetcenterDeclarationStr);
        }

        private void lblsetBase_MouseEnter(object sender, EventArgs e)
        {
            // A new Font is built each time because Font styles cannot be changed in place; name
            // and size are kept.
            lblsetBase.Font = new Font(lblsetBase.Font.Name, lblsetBase.Font.Size, FontStyle.Underline);
        }

        private void lblsetBase_MouseLeave(object sender, EventArgs e)
        {
            lblsetBase.Font = new Font(lblsetBase.Font.Name, lblsetBase.Font.Size, FontStyle.Regular);
        }

        /// <summary>
        /// 进行网络设置
        /// </summary>
        private void lblsetBase_Click(object sender, EventArgs e)
        {
            // The IServerInfo service is looked up on each click and shows the network settings.
            IServerInfo serverInfo = ServiceHelper.GetService<IServerInfo>();
            serverInfo.NetSettingShow();
        }

        /// <summary>
        /// 设置图片更改暗淡
        /// </summary>
        private void LoginBtn_EnabledChanged(object sender, EventArgs e)
        {
            //如果按钮可用性改变为false 那么将显示暗淡的图片 反之
            Setting.Enabled = (sender as SimpleButton).Enabled;
            // The network-settings link follows the login button, so server settings cannot be
            // opened while a login is disabled or in progress.
            lblsetBase.Enabled = Setting.Enabled;

            if (Setting.Enabled)
                Setting.Image = global::Brivovo.Renmevio.Skin.Common.GetImage(@"setting.png", App, NetcenterDeclarationStr);
            else
                Setting.Image = global::Brivovo.Renmevio.Skin.Common.GetImage(@"login_dimatu.png", App, NetcenterDeclarationStr);
        }

        private void LoginPassword_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void Setting_Click(object sender, EventArgs e)
        {
            // Setting covers the button's area and lies in front of it, so clicks on the picture
            // are forwarded to the button.
            LoginBtn.PerformClick();
        }

        /// <summary>
        /// 标签居中显示
        /// </summary>
        private void lblInfo_TextChanged(object sender, EventArgs e)
        {
            // Centers the label on the form width. Example: form width 680 and label width 200
            // give Left = 240.
            lblInfo.Left = (this.Width - lblInfo.Width)/2;
        }

        private void LoginPassword1_TextChanged(object sender, EventArgs e)
        {
            // The hidden plain TextBox copies its text into LoginPassword on every change, so the
            // base class reads the value from LoginPassword.
            LoginPassword.Text = LoginPassword1.Text;
        }

        private void LoginPassword_EnabledChanged(object sender, EventArgs e)
        {
            // Keeps the hidden box's Enabled state matched to the visible password editor.
            LoginPassword1.Enabled = (sender as TextEdit).Enabled;
        }

        private void LoginPassword_EditValueChanged(object sender, EventArgs e)
        {

        }

        protected override string GetProductCode()
        {
            // Fixed product code returned to the base class.
            return "20130910";
        }

        private void NorvotiaLoginForm_Load(object sender, EventArgs e)
        {
            // This runs on Load rather than in the constructor, after the designer has created
            // showAbout, which AboutBase returns.
            InitAboutBase();
        }

        #region Windows 窗体设计器生成的代码

        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            // components holds defaultLookAndFeel1, so disposing it releases the look-and-feel
            // component too.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Controls added earlier sit higher in the z-order. Setting therefore covers LoginBtn and
        /// btnLoginBack, and panelBack, added last, lies behind everything.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.LoginName = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.lblInfo = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.LoginPassword = new Brivovo.Renmevio.Skin.Control.TextEditorPass();
            this.ServerCombobox = new DevExpress.XtraEditors.ComboBoxEdit();
            this.defaultLookAndFeel1 = new DevExpress.LookAndFeel.DefaultLookAndFeel(this.components);
            this.lblWarning = new DevExpress.XtraEditors.LabelControl();
            this.panelBack = new DevExpress.XtraEditors.PanelControl();
            this.panelTop = new DevExpress.XtraEditors.PanelControl();
            this.showAbout = new System.Windows.Forms.PictureBox();
            this.closeForm = new System.Windows.Forms.PictureBox();
            this.InfoBrowser = new System.Windows.Forms.WebBrowser();
            this.lblsetBase = new System.Windows.Forms.Label();
            this.LoginBtn = new DevExpress.XtraEditors.SimpleButton();
            this.btnLoginBack = new System.Windows.Forms.Button();
            this.Setting = new System.Windows.Forms.PictureBox();
            this.AutoLogin = new DevExpress.XtraEditors.CheckEdit();
            this.SavePassword = new DevExpress.XtraEditors.CheckEdit();
            this.LoginPassword1 = new System.Windows.Forms.TextBox();
            this.MyProgressBar = new DevExpress.XtraEditors.ProgressBarControl();
            ((System.ComponentModel.ISupportInitialize)(this.LoginName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LoginPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ServerCombobox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelBack)).BeginInit();
            this.panelBack.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelTop)).BeginInit();
            this.panelTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.showAbout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.closeForm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Setting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AutoLogin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SavePassword.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // LoginName
            // 
            this.LoginName.Location = new System.Drawing.Point(164, 329);
            this.LoginName.Name = "LoginName";
            this.LoginName.Size = new System.Drawing.Size(90, 21);
            this.LoginName.TabIndex = 1;
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.ForeColor = System.Drawing.Color.Transparent;
            this.labelControl1.Appearance.Options.UseForeColor = true;
            this.labelControl1.Location = new System.Drawing.Point(150, 355);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(36, 14);
            this.labelControl1.TabIndex = 6;
            this.labelControl1.Text = "用户名";
            this.labelControl1.Visible = false;
            // 
            // lblInfo
            // 
            this.lblInfo.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblInfo.Appearance.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.lblInfo.Appearance.Options.UseBackColor = true;
            this.lblInfo.Appearance.Options.UseForeColor = true;
            this.lblInfo.Location = new System.Drawing.Point(234, 276);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(0, 12);
            this.lblInfo.TabIndex = 7;
            this.lblInfo.TextChanged += new System.EventHandler(this.lblInfo_TextChanged);
            // 
            // MyProgressBar
            // 
            this.MyProgressBar.Width = 680;
            this.MyProgressBar.Height = 5;
            this.MyProgressBar.Location = new System.Drawing.Point(0, 292);
            this.MyProgressBar.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.MyProgressBar.BackColor = this.panelTop.BackColor;
            this.MyProgressBar.Visible = false;
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.ForeColor = System.Drawing.Color.Transparent;
            this.labelControl2.Appearance.Options.UseForeColor = true;
            this.labelControl2.Location = new System.Drawing.Point(150, 356);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(24, 14);
            this.labelControl2.TabIndex = 8;
            this.labelControl2.Text = "密码";
            this.labelControl2.Visible = false;
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.ForeColor = System.Drawing.Color.Transparent;
            this.labelControl3.Appearance.Options.UseForeColor = true;
            this.labelControl3.Location = new System.Drawing.Point(164, 356);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(36, 14);
            this.labelControl3.TabIndex = 9;
            this.labelControl3.Text = "服务器";
            this.labelControl3.Visible = false;
            // 
            // LoginPassword
            // 
            this.LoginPassword.Location = new System.Drawing.Point(304, 329);
            this.LoginPassword.Name = "LoginPassword";
            this.LoginPassword.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.LoginPassword.Properties.PasswordChar = '*';
            this.LoginPassword.ShowToolTips = false;
            this.LoginPassword.Size = new System.Drawing.Size(90, 21);
            this.LoginPassword.TabIndex = 2;
            this.LoginPassword.EditValueChanged += new System.EventHandler(this.LoginPassword_EditValueChanged);
            this.LoginPassword.EnabledChanged += new System.EventHandler(this.LoginPassword_EnabledChanged);
            this.LoginPassword.KeyDown += new System.Windows.Forms.KeyEventHandler(this.LoginPassword_KeyDown);
            // 
            // ServerCombobox
            // 
            this.ServerCombobox.Location = new System.Drawing.Point(121, 353);
            this.ServerCombobox.Name = "ServerCombobox";
            this.ServerCombobox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ServerCombobox.Size = new System.Drawing.Size(100, 21);
            this.ServerCombobox.TabIndex = 12;
            this.ServerCombobox.Visible = false;
            // 
            // defaultLookAndFeel1
            // 
            this.defaultLookAndFeel1.LookAndFeel.SkinName = "Blue";
            // 
            // lblWarning
            // 
            this.lblWarning.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblWarning.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblWarning.Appearance.Options.UseBackColor = true;
            this.lblWarning.Appearance.Options.UseForeColor = true;
            this.lblWarning.Location = new System.Drawing.Point(424, 306);
            this.lblWarning.Name = "lblWarning";
            this.lblWarning.Size = new System.Drawing.Size(145, 14);
            this.lblWarning.TabIndex = 14;
            this.lblWarning.Text = "提示信息";
            this.lblWarning.Visible = false;
            // 
            // panelBack
            // 
            this.panelBack.Appearance.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            this.panelBack.Appearance.Options.UseBackColor = true;
            this.panelBack.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelBack.Controls.Add(this.panelTop);
            this.panelBack.Location = new System.Drawing.Point(0, 4);
            this.panelBack.Name = "panelBack";
            this.panelBack.Size = new System.Drawing.Size(680, 296);
            this.panelBack.TabIndex = 16;
            // 
            // panelTop
            // 
            this.panelTop.Appearance.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            this.panelTop.Appearance.Options.UseBackColor = true;
            this.panelTop.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelTop.Controls.Add(this.showAbout);
            this.panelTop.Controls.Add(this.lblInfo);
            this.panelTop.Controls.Add(this.MyProgressBar);
            this.panelTop.Controls.Add(this.closeForm);
            this.panelTop.Controls.Add(this.InfoBrowser);
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(680, 296);
            this.panelTop.TabIndex = 15;
            // 
            // showAbout
            // 
            this.showAbout.BackColor = System.Drawing.Color.Transparent;
            this.showAbout.Cursor = System.Windows.Forms.Cursors.Hand;
            this.showAbout.Image = global::SkinResources.GetAboutImage();
            this.showAbout.Location = new System.Drawing.Point(11, 7);
            this.showAbout.Name = "showAbout";
            this.showAbout.Size = new System.Drawing.Size(26, 26);
            this.showAbout.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.showAbout.TabIndex = 8;
            this.showAbout.TabStop = false;
            // 
            // closeForm
            // 
            this.closeForm.BackColor = System.Drawing.Color.Transparent;
            this.closeForm.Cursor = System.Windows.Forms.Cursors.Hand;
            this.closeForm.Image = global::SkinResources.GetCloseImage();
            this.closeForm.Location = new System.Drawing.Point(653, 0);
            this.closeForm.Name = "closeForm";
            this.closeForm.Size = new System.Drawing.Size(27, 20);
            this.closeForm.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.closeForm.TabIndex = 0;
            this.closeForm.TabStop = false;
            this.closeForm.Click += new System.EventHandler(this.closeForm_Click);
            // 
            // InfoBrowser
            // 
            this.InfoBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.InfoBrowser.IsWebBrowserContextMenuEnabled = false;
            this.InfoBrowser.Location = new System.Drawing.Point(0, 0);
            this.InfoBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.InfoBrowser.Name = "InfoBrowser";
            this.InfoBrowser.ScrollBarsEnabled = false;
            this.InfoBrowser.Size = new System.Drawing.Size(680, 296);
            this.InfoBrowser.TabIndex = 0;
            // 
            // lblsetBase
            // 
            this.lblsetBase.AutoSize = true;
            this.lblsetBase.BackColor = System.Drawing.Color.Transparent;
            this.lblsetBase.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblsetBase.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblsetBase.Font = new System.Drawing.Font("Tahoma", 9F);
            this.lblsetBase.ForeColor = System.Drawing.Color.White;
            this.lblsetBase.Location = new System.Drawing.Point(53, 331);
            this.lblsetBase.Name = "lblsetBase";
            this.lblsetBase.Size = new System.Drawing.Size(55, 14);
            this.lblsetBase.TabIndex = 21;
            this.lblsetBase.Text = "网络设置";
            this.lblsetBase.Click += new System.EventHandler(this.lblsetBase_Click);
            this.lblsetBase.MouseEnter += new System.EventHandler(this.lblsetBase_MouseEnter);
            this.lblsetBase.MouseLeave += new System.EventHandler(this.lblsetBase_MouseLeave);
            // 
            // LoginBtn
            // 
            this.LoginBtn.Appearance.BackColor = System.Drawing.Color.FromArgb(88, 88, 88);
            this.LoginBtn.Appearance.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LoginBtn.Appearance.Options.UseBackColor = true;
            this.LoginBtn.Appearance.Options.UseFont = true;
            this.LoginBtn.Appearance.Options.UseImage = true;
            this.LoginBtn.AutoWidthInLayoutControl = true;
            this.LoginBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.LoginBtn.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.LoginBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.LoginBtn.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.LoginBtn.Location = new System.Drawing.Point(593, 314);
            this.LoginBtn.Margin = new System.Windows.Forms.Padding(0);
            this.LoginBtn.Name = "LoginBtn";
            this.LoginBtn.Size = new System.Drawing.Size(77, 62);
            this.LoginBtn.TabIndex = 4;
            this.LoginBtn.EnabledChanged += new System.EventHandler(this.LoginBtn_EnabledChanged);
            this.LoginBtn.Click += new System.EventHandler(this.LoginBtn_Click);
            this.LoginBtn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LoginBtn_MouseDown);
            this.LoginBtn.MouseEnter += new System.EventHandler(this.LoginBtn_MouseEnter);
            this.LoginBtn.MouseLeave += new System.EventHandler(this.LoginBtn_MouseLeave);
            // 
            // btnLoginBack
            // 
            this.btnLoginBack.BackColor = System.Drawing.Color.Transparent;
            this.btnLoginBack.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnLoginBack.FlatAppearance.BorderSize = 0;
            this.btnLoginBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLoginBack.ForeColor = System.Drawing.Color.Transparent;
            this.btnLoginBack.Location = new System.Drawing.Point(586, 302);
            this.btnLoginBack.Margin = new System.Windows.Forms.Padding(0);
            this.btnLoginBack.Name = "btnLoginBack";
            this.btnLoginBack.Size = new System.Drawing.Size(94, 77);
            this.btnLoginBack.TabIndex = 19;
            this.btnLoginBack.UseVisualStyleBackColor = false;
            // 
            // Setting
            // 
            this.Setting.Image = global::SkinResources.GetSettingImage();
            this.Setting.Location = new System.Drawing.Point(586, 302);
            this.Setting.Name = "Setting";
            this.Setting.Size = new System.Drawing.Size(94, 77);
            this.Setting.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.Setting.TabIndex = 22;
            this.Setting.TabStop = false;
            this.Setting.Click += new System.EventHandler(this.Setting_Click);
            this.Setting.MouseEnter += new System.EventHandler(this.LoginBtn_MouseEnter);
            this.Setting.MouseLeave += new System.EventHandler(this.LoginBtn_MouseLeave);
            // 
            // AutoLogin
            // 
            this.AutoLogin.BackgroundImage = global::SkinResources.GetCheckBoxBackground();
            this.AutoLogin.Location = new System.Drawing.Point(490, 330);
            this.AutoLogin.Name = "AutoLogin";
            this.AutoLogin.Properties.Appearance.ForeColor = System.Drawing.Color.White;
            this.AutoLogin.Properties.Appearance.Options.UseForeColor = true;
            this.AutoLogin.Properties.Caption = string.Empty;
            this.AutoLogin.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.AutoLogin.Size = new System.Drawing.Size(19, 19);
            this.AutoLogin.TabIndex = 18;
            // 
            // SavePassword
            // 
            this.SavePassword.BackgroundImage = global::SkinResources.GetCheckBoxBackground();
            this.SavePassword.Location = new System.Drawing.Point(407, 330);
            this.SavePassword.Name = "SavePassword";
            this.SavePassword.Properties.Appearance.ForeColor = System.Drawing.Color.White;
            this.SavePassword.Properties.Appearance.Options.UseForeColor = true;
            this.SavePassword.Properties.Caption = string.Empty;
            this.SavePassword.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.SavePassword.Size = new System.Drawing.Size(19, 19);
            this.SavePassword.TabIndex = 3;
            // 
            // LoginPassword1
            // 
            this.LoginPassword1.Location = new System.Drawing.Point(304, 306);
            this.LoginPassword1.Name = "LoginPassword1";
            this.LoginPassword1.PasswordChar = '*';
            this.LoginPassword1.ShortcutsEnabled = false;
            this.LoginPassword1.Size = new System.Drawing.Size(90, 22);
            this.LoginPassword1.TabIndex = 23;
            this.LoginPassword1.Visible = false;
            this.LoginPassword1.TextChanged += new System.EventHandler(this.LoginPassword1_TextChanged);
            // 
            // NorvotiaLoginForm
            // 
            this.Appearance.BackColor = System.Drawing.Color.DimGray;
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseImage = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(680, 380);
            this.Controls.Add(this.LoginPassword1);
            this.Controls.Add(this.Setting);
            this.Controls.Add(this.lblsetBase);
            this.Controls.Add(this.LoginBtn);
            this.Controls.Add(this.btnLoginBack);
            this.Controls.Add(this.AutoLogin);
            this.Controls.Add(this.lblWarning);
            this.Controls.Add(this.ServerCombobox);
            this.Controls.Add(this.SavePassword);
            this.Controls.Add(this.LoginPassword);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.LoginName);
            this.Controls.Add(this.panelBack);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "NorvotiaLoginForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "登录";
            this.Load += new System.EventHandler(this.NorvotiaLoginForm_Load);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.NorvotiaLoginForm_MouseClick);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.NorvotiaLoginForm_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.NorvotiaLoginForm_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.NorvotiaLoginForm_MouseUp);
            ((System.ComponentModel.ISupportInitialize)(this.LoginName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LoginPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ServerCombobox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelBack)).EndInit();
            this.panelBack.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelTop)).EndInit();
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.showAbout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.closeForm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Setting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AutoLogin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SavePassword.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.PictureBox closeForm;
        private DevExpress.XtraEditors.TextEdit LoginName;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl lblInfo;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        /// <summary>
        /// Visible password editor exposed as PasswordText. Its Enabled changes are copied to
        /// LoginPassword1.
        /// </summary>
        private Brivovo.Renmevio.Skin.Control.TextEditorPass LoginPassword;
        private DevExpress.XtraEditors.CheckEdit SavePassword;
        private DevExpress.XtraEditors.ComboBoxEdit ServerCombobox;
        private DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeel1;
        private DevExpress.XtraEditors.LabelControl lblWarning;
        private DevExpress.XtraEditors.PanelControl panelTop;
        private System.Windows.Forms.WebBrowser InfoBrowser;
        private DevExpress.XtraEditors.PanelControl panelBack;
        private DevExpress.XtraEditors.CheckEdit AutoLogin;
        private System.Windows.Forms.Button btnLoginBack;
        private DevExpress.XtraEditors.SimpleButton LoginBtn;
        private System.Windows.Forms.PictureBox showAbout;
        private System.Windows.Forms.Label lblsetBase;
        /// <summary>
        /// Picture in front of the login button. Its image switches between setting, hover and
        /// dimmed versions as the button's Enabled state and the mouse change.
        /// </summary>
        private System.Windows.Forms.PictureBox Setting;
        /// <summary>
        /// Hidden box whose text is copied into LoginPassword.
        /// </summary>
        private System.Windows.Forms.TextBox LoginPassword1;
        /// <summary>
        /// Five-pixel bar over the bottom of panelTop. It starts hidden and is exposed to the base
        /// class as ProgressBar.
        /// </summary>
        private DevExpress.XtraEditors.ProgressBarControl MyProgressBar;

        #endregion
    }
}
