/*
 * An about dialog that fills its labels from the registry when it loads and hides itself instead
 * of closing when the user dismisses it. On Load, ReadProjectFile first takes a version string
 * from the Version attribute of the root element of an XML file in the startup folder and stores
 * it in m_Version. GetAssemblyValue then builds a registry key under HKEY_LOCAL_MACHINE from
 * m_AssemblyProduct and m_Version, so that order matters. The product name and two dates are read
 * this way, the dates are reformatted as year年month月day日, and the results are written into two
 * labels.
 */
#region
using System;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using Microsoft.Win32;
using System.ComponentModel;
using DevExpress.Utils;

using DevExpress.XtraEditors;
#endregion


namespace Brivovo.Renmevio.Skin
{
	/// <summary>
	/// 关于界面类
	/// </summary>
	public class AboutForm : Core.Control.ControlBase
    {
        #region private
        /// <summary>
        /// Last segment of the registry key path in GetAssemblyValue, so it must be set before any
        /// registry read; ReadProjectFile fills it or clears it to empty on failure.
        /// </summary>
        private string m_Version = string.Empty;
        /// <summary>
        /// Product segment of the registry key path, placed just before the version segment.
        /// </summary>
        private string m_AssemblyProduct = "Norvotia";

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControlProduct;
        private DevExpress.XtraEditors.LabelControl labelControlAssemblyCopyRight;
        private DevExpress.XtraEditors.LabelControl labelControlAssemblyCompany;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControlFYI;
        private DevExpress.XtraEditors.LabelControl labelControlVersion;
        private DevExpress.XtraEditors.LabelControl labelControlLastUpDate;
        private DevExpress.XtraEditors.LabelControl labelControlCreateDate;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        #endregion

        #region 构造器
		/// <summary>
		/// 构造器
		/// </summary>
		public AboutForm()
		{
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        #endregion

        private void AboutForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancelling the close and hiding keeps this instance alive, so it can be shown again
            // later; Dispose is not reached through the close button. Any other close, such as the
            // application's exit or a shutdown, goes through.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                this.Hide();
            }
        }

        /// <summary>
        /// 获取版本号
        /// </summary>
        private void ReadProjectFile()
        {
            try
            {
                // The file is parsed as XML, so content that is not well-formed XML makes Load
                // throw, and the catch clears the version.
                string file = Path.Combine(System.Windows.Forms.Application.StartupPath, "Properties/Resources.Designer.cs");
                XmlDocument doc = new XmlDocument();
                // When the file is absent nothing is assigned, and m_Version keeps whatever value
                // it already held.
                if (File.Exists(file))
                {
                    doc.Load(file);
                    if (doc != null)
                    {
                        XmlNode classElement = doc.DocumentElement;
                        // This throws when the root element has no Version attribute. The catch
                        // below then clears m_Version.
                        m_Version = classElement.Attributes["Version"].Value;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure to load or parse the file leaves the version empty; the dialog
                // still shows.
                m_Version = string.Empty;
            }
        }

        /// <summary>
        /// 获取指定注册表项中的值
        /// </summary>
        /// <param name="name">名称</param>
        /// <returns></returns>
        private string GetAssemblyValue(string name)
        {
            try 
            {
                string values = string.Empty;
                // With product P and version V this gives Software\…\P\V, which is then placed
                // under SOFTWARE or SOFTWARE\Wow6432Node below.
                string subKeyName = string.Format(@"Software\RENMEVIO\研发辅助系统\{0}\{1}", m_AssemblyProduct, m_Version);
                RegistryKey hklm = Registry.LocalMachine;
                if (IntPtr.Size == 4)
                {
                    // In a 32-bit process, IntPtr.Size is 4, so the key path is built under
                    // Wow6432Node. subKeyName has no leading backslash, so the separator is
                    // written after Wow6432Node.
                    // OpenSubKey returns null when the key is absent, so GetValue throws here; the
                    // catch below then turns that into an empty string.
                    using (RegistryKey regKey = hklm.OpenSubKey(@"SOFTWARE\Wow6432Node\" + subKeyName))
                        values = Convert.ToString(regKey.GetValue(name));
                }
                else if (IntPtr.Size == 8)
                {
                    // In a 64-bit process the path goes straight under SOFTWARE; a pointer size
                    // other than 4 or 8 skips both branches and returns empty.
                    using (RegistryKey regKey = hklm.OpenSubKey(@"SOFTWARE\" + subKeyName))
                        values = Convert.ToString(regKey.GetValue(name));
                }
                // A missing value name makes GetValue return null, which Convert.ToString turns
                // into an empty string, so callers get empty rather than null on every path.
                return values;
            }
            catch (System.Exception ex)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// 从注册表读取版本号
        /// </summary>
        /// <returns></returns>
        private void CalculateVersion()
        {
            try
            {
                string name = "AssemblyLastUpdatedDate";
                // The lookup builds its key from the current m_Version, so the key path uses the
                // version held before this call, and the result then replaces it.
                m_Version = GetAssemblyValue(name);
            }
            catch (System.Exception ex)
            {
                m_Version = string.Empty;
            }
        }

        private void AboutForm_Load(object sender, EventArgs e)
        {
            try
            {
                // ReadProjectFile must come before the GetAssemblyValue calls below because they
                // build their key from m_Version.
                ReadProjectFile();
            }
            catch (System.Exception)
            {
                return;
            }

            Core.Control.IApp app = Core.Service.ServiceHelper.GetService<Core.Control.IApp>();

            // The icon is replaced only when the main form implements ISkinImageHelper; otherwise
            // the designer setting stays.
            Base.ISkinImageHelper skinHelper = app.MainForm as Base.ISkinImageHelper;
            if (skinHelper != null)
            {
                this.Icon = skinHelper.GetIcon();
            }

            string strAssemblyProduct = string.Empty;
            string strAssemblyCreateDate = string.Empty;
            string strAssemblyLastUpdatedDate = string.Empty;

            // Each call reopens the key; a missing key or value yields an empty string, not an
            // exception.
            strAssemblyProduct = GetAssemblyValue("AssemblyProduct");
            strAssemblyLastUpdatedDate = GetAssemblyValue("AssemblyLastUpdatedDate");
            strAssemblyCreateDate = GetAssemblyValue("AssemblyCreateDate");

            try
            {
                // An empty string from a missing registry value makes Convert.ToDateTime throw,
                // which sends control to the catch; parsing follows the current culture.
                DateTime createDate = Convert.ToDateTime(strAssemblyCreateDate);

                DateTime lastUpdatedDate = Convert.ToDateTime(strAssemblyLastUpdatedDate);

                // For example, 2010-09-15 becomes "2010年9月15日", with no zero padding.
                strAssemblyCreateDate = createDate.Year.ToString() + "年" + createDate.Month.ToString() +
                                       "月" + createDate.Day.ToString() + "日";

                strAssemblyLastUpdatedDate = lastUpdatedDate.Year.ToString() + "年" + lastUpdatedDate.Month.ToString() +
                      "月" + lastUpdatedDate.Day.ToString() + "日";
            }
            catch (System.Exception ex)
            {
                // A failure in either parse ends up here; if the last-updated parse failed, its
                // string still holds the raw registry text, and the label shows it unformatted.
                strAssemblyCreateDate = string.Empty;
            }

            // A non-empty create date means both parses succeeded. In that branch, the LastUpdated
            // label shows the formatted last-updated date.
            if (strAssemblyCreateDate != string.Empty)
            {
                // labelControlVersion receives the product name, and the version text set in the
                // designer stays unchanged.
                this.labelControlVersion.Text = "产    品：  " + strAssemblyProduct;
                this.labelControlLastUpDate.Text = "LastUpdated：  " + strAssemblyLastUpdatedDate;
            }
            else
            {
                this.labelControlVersion.Text = "产    品：  " + strAssemblyProduct;
                this.labelControlLastUpDate.Text = "LastUpdated：  " + strAssemblyLastUpdatedDate;

            }
        }

        #region Component Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The base call runs in every case and disposes the child label controls held in
            // Controls.
            base.Dispose(disposing);
        }


        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControlProduct = new DevExpress.XtraEditors.LabelControl();
            this.labelControlAssemblyCopyRight = new DevExpress.XtraEditors.LabelControl();
            this.labelControlAssemblyCompany = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControlFYI = new DevExpress.XtraEditors.LabelControl();
            this.labelControlVersion = new DevExpress.XtraEditors.LabelControl();
            this.labelControlLastUpDate = new DevExpress.XtraEditors.LabelControl();
            this.labelControlCreateDate = new DevExpress.XtraEditors.LabelControl();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(213, 137);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(52, 14);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "产品版本: ";
            // 
            // labelControlProduct
            // 
            this.labelControlProduct.Location = new System.Drawing.Point(257, 32);
            this.labelControlProduct.Name = "labelControlProduct";
            this.labelControlProduct.Size = new System.Drawing.Size(0, 14);
            this.labelControlProduct.TabIndex = 2;
            // 
            // labelControlAssemblyCopyRight
            // 
            this.labelControlAssemblyCopyRight.Location = new System.Drawing.Point(22, 208);
            this.labelControlAssemblyCopyRight.Name = "labelControlAssemblyCopyRight";
            this.labelControlAssemblyCopyRight.Size = new System.Drawing.Size(304, 14);
            this.labelControlAssemblyCopyRight.TabIndex = 3;
            this.labelControlAssemblyCopyRight.Text = "1997-2011 示例软件集团 版权所有";
            // 
            // labelControlAssemblyCompany
            // 
            this.labelControlAssemblyCompany.Location = new System.Drawing.Point(22, 232);
            this.labelControlAssemblyCompany.Name = "labelControlAssemblyCompany";
            this.labelControlAssemblyCompany.Size = new System.Drawing.Size(329, 14);
            this.labelControlAssemblyCompany.TabIndex = 4;
            this.labelControlAssemblyCompany.Text = "示例软件集团 http://www.vendor.example";
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(233, 163);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(34, 14);
            this.labelControl5.TabIndex = 5;
            this.labelControl5.Text = "      修改期: ";
            // 
            // labelControlFYI
            // 
            this.labelControlFYI.Appearance.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.labelControlFYI.Location = new System.Drawing.Point(22, 102);
            this.labelControlFYI.Name = "labelControlFYI";
            this.labelControlFYI.Size = new System.Drawing.Size(96, 18);
            this.labelControlFYI.TabIndex = 7;
            this.labelControlFYI.Text = "辅助开发系统";
            // 
            // labelControlVersion
            // 
            this.labelControlVersion.Location = new System.Drawing.Point(22, 137);
            this.labelControlVersion.Name = "labelControlVersion";
            this.labelControlVersion.Size = new System.Drawing.Size(0, 14);
            this.labelControlVersion.TabIndex = 8;
            // 
            // labelControlLastUpDate
            // 
            this.labelControlLastUpDate.Location = new System.Drawing.Point(22, 163);
            this.labelControlLastUpDate.Name = "labelControlLastUpDate";
            this.labelControlLastUpDate.Size = new System.Drawing.Size(0, 14);
            this.labelControlLastUpDate.TabIndex = 9;
            // 
            // labelControlCreateDate
            // 
            this.labelControlCreateDate.Location = new System.Drawing.Point(271, 163);
            this.labelControlCreateDate.Name = "labelControlCreateDate";
            this.labelControlCreateDate.Size = new System.Drawing.Size(129, 14);
            this.labelControlCreateDate.TabIndex = 10;
            this.labelControlCreateDate.Text = "2010年9月15日";
            // 
            // labelControl10
            // 
            this.labelControl10.Location = new System.Drawing.Point(271, 137);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(98, 14);
            this.labelControl10.TabIndex = 11;
            this.labelControl10.Text = "1.0.1.0";
            // 
            // AboutForm
            // 
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImageLayoutStore = System.Windows.Forms.ImageLayout.Stretch;
            this.BackgroundImageStore = global::SkinResources.about;
            this.ClientSize = new System.Drawing.Size(412, 272);
            this.Controls.Add(this.labelControl10);
            this.Controls.Add(this.labelControlCreateDate);
            this.Controls.Add(this.labelControlLastUpDate);
            this.Controls.Add(this.labelControlVersion);
            this.Controls.Add(this.labelControlFYI);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.labelControlAssemblyCompany);
            this.Controls.Add(this.labelControlAssemblyCopyRight);
            this.Controls.Add(this.labelControlProduct);
            this.Controls.Add(this.labelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "AboutForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "关于";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AboutForm_FormClosing);
            this.Load += new System.EventHandler(this.AboutForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }


        #endregion

    }
}
