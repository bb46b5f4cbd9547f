// Stand-in for DevExpress.LookAndFeel, DevExpress.Skins and DevExpress.UserSkins: skins are not
// painted; the skin name and the registered skin assemblies are kept.
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;

namespace DevExpress.LookAndFeel
{
    public class UserLookAndFeel
    {
        /// <summary>The look and feel of the whole application.</summary>
        public static readonly UserLookAndFeel Default = new UserLookAndFeel();

        public string SkinName { get; set; }
    }

    /// <summary>Sets the application's look and feel from the form it is placed on.</summary>
    public class DefaultLookAndFeel : Component
    {
        public DefaultLookAndFeel(IContainer container)
        {
            container.Add(this);
        }

        public UserLookAndFeel LookAndFeel
        {
            get { return UserLookAndFeel.Default; }
        }
    }
}

namespace DevExpress.Skins
{
    public class SkinManager
    {
        public static readonly SkinManager Default = new SkinManager();

        private readonly List<Assembly> _assemblies = new List<Assembly>();

        /// <summary>The assemblies whose skins are available.</summary>
        public IList<Assembly> Assemblies
        {
            get { return _assemblies.AsReadOnly(); }
        }

        public void RegisterAssembly(Assembly assembly)
        {
            if (!_assemblies.Contains(assembly)) _assemblies.Add(assembly);
        }
    }
}

namespace DevExpress.UserSkins
{
    /// <summary>Marks the assembly that holds the Office skins.</summary>
    public class OfficeSkins
    {
    }
}
