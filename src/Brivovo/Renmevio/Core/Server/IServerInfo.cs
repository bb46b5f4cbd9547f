namespace Brivovo.Renmevio.Core.Server
{
    /// <summary>
    /// 登录服务器信息
    /// </summary>
    public interface IServerInfo
    {
        /// <summary>
        /// 登录服务器列表，每项为 host:port
        /// </summary>
        string[] GetServers();

        /// <summary>
        /// 向服务器验证用户名和密码；未通过时 message 为原因
        /// </summary>
        bool Login(string server, string userName, string password, out string message);

        /// <summary>
        /// 显示网络设置
        /// </summary>
        void NetSettingShow();
    }
}
