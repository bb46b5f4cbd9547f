/*
 * Keeps one shared instance per type in a static dictionary for the whole process. GetService
 * gives default when nothing is registered.
 */
using System;
using System.Collections.Generic;

namespace Brivovo.Renmevio.Core.Service
{
    /// <summary>
    /// 服务注册与查找
    /// </summary>
    public static class ServiceHelper
    {
        private static readonly Dictionary<Type, object> Services = new Dictionary<Type, object>();

        /// <summary>
        /// 注册服务
        /// </summary>
        public static void AddService<T>(T service)
        {
            // The key is T, not the runtime type, and a second registration replaces the first.
            Services[typeof(T)] = service;
        }

        /// <summary>
        /// 获取服务，未注册时返回 null
        /// </summary>
        public static T GetService<T>()
        {
            object service;
            return Services.TryGetValue(typeof(T), out service) ? (T)service : default(T);
        }
    }
}
