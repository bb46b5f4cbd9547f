/*
 * Keeps the login server list as a multi-string value under the current user's registry key, and
 * checks a login by posting the user and password form fields to the server's /login address.
 * GetServers falls back to one default server, and the settings dialog writes the list back
 * through SaveServers.
 */
using System;
using System.Collections.Specialized;
using System.Net;
using System.Text;
using Microsoft.Win32;

namespace Brivovo.Renmevio.Core.Server
{
    /// <summary>
    /// 登录服务器信息：服务器列表保存在注册表中，登录以 HTTP POST 发送到 http://server/login
    /// </summary>
    public class ServerInfo : IServerInfo
    {
        private const string NetSettingKey = @"Software\RENMEVIO\研发辅助系统\NetSetting";
        private const string DefaultServer = "localhost:8085";

        public string[] GetServers()
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(NetSettingKey))
            {
                // A value of another registry kind is not a string[], so it is treated as unsaved
                // as well.
                string[] servers = key == null ? null : key.GetValue("Servers") as string[];
                return servers ?? new[] { DefaultServer };
            }
        }

        /// <summary>
        /// 保存服务器列表
        /// </summary>
        public void SaveServers(string[] servers)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(NetSettingKey))
            {
                key.SetValue("Servers", servers, RegistryValueKind.MultiString);
            }
        }

        public bool Login(string server, string userName, string password, out string message)
        {
            NameValueCollection values = new NameValueCollection();
            values.Add("user", userName);
            values.Add("password", password);
            // Only connection failures and malformed addresses become false with a message; any
            // other exception reaches the caller.
            try
            {
                using (WebClient client = new WebClient())
                {
                    message = Encoding.UTF8.GetString(client.UploadValues("http://" + server + "/login", values));
                }
            }
            catch (Exception ex) when (ex is WebException || ex is UriFormatException)
            {
                message = "无法连接服务器：" + ex.Message;
                return false;
            }
            // Only a reply body of exactly OK is accepted. Any other body, such as the server's
            // refusal text, is left in message.
            return message == "OK";
        }

        public void NetSettingShow()
        {
            using (NetSettingForm form = new NetSettingForm(this))
            {
                form.ShowDialog();
            }
        }
    }
}
