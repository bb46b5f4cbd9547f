/*
 * A dialog for editing the login servers, one host:port per line. It opens with ServerInfo's
 * current list; on OK it saves the trimmed, non-empty lines through ServerInfo.SaveServers and
 * closes with OK.
 */
#region
using System;
using System.Linq;
using System.Windows.Forms;
#endregion

namespace Brivovo.Renmevio.Core.Server
{
    /// <summary>
    /// 网络设置界面类：编辑登录服务器列表，每行一个 host:port
    /// </summary>
    public class NetSettingForm : Core.Control.ControlBase
    {
        #region private
        private readonly ServerInfo m_ServerInfo;

        private System.Windows.Forms.TextBox textServers;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        #endregion

        #region 构造器
        /// <summary>
        /// 构造器
        /// </summary>
        public NetSettingForm(ServerInfo serverInfo)
        {
            InitializeComponent();
            m_ServerInfo = serverInfo;
            // Shows the default localhost:8085 when nothing has been saved yet.
            this.textServers.Lines = serverInfo.GetServers();
        }
        #endregion

        private void btnOK_Click(object sender, EventArgs e)
        {
            // 空行不保存；一个服务器也没有时不保存，窗体保持打开
            string[] servers = this.textServers.Lines.Select(line => line.Trim()).Where(line => line.Length > 0).ToArray();
            if (servers.Length == 0)
            {
                // The refusal is shown in the title bar, and the dialog stays open.
                this.Text = "网络设置：请至少填写一个服务器";
                return;
            }
            m_ServerInfo.SaveServers(servers);
            // This closes the modal dialog. Cancel closes it through its own DialogResult, without
            // saving.
            this.DialogResult = DialogResult.OK;
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.textServers = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // textServers
            // 
            this.textServers.Location = new System.Drawing.Point(12, 12);
            this.textServers.Multiline = true;
            this.textServers.Name = "textServers";
            this.textServers.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textServers.Size = new System.Drawing.Size(276, 120);
            this.textServers.TabIndex = 0;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(132, 145);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(213, 145);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取消";
            // 
            // NetSettingForm
            // 
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(300, 180);
            this.Controls.Add(this.textServers);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NetSettingForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "网络设置";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
