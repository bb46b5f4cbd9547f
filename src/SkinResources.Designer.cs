[System.Diagnostics.DebuggerNonUserCode]
[System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
internal sealed class SkinResources
{
    private static System.Resources.ResourceManager resourceMan_;
    private static System.Globalization.CultureInfo resourceCulture_;
    internal SkinResources()
    {
    }

    internal static System.Resources.ResourceManager ResourceManager
    {
        get
        {
            if (resourceMan_ == null)
            {
                resourceMan_ = new System.Resources.ResourceManager("Norvotia.SkinResources", typeof(SkinResources).Assembly);
            }
            return resourceMan_;
        }
    }

    internal static System.Drawing.Bitmap about
    {
        get { return (System.Drawing.Bitmap)ResourceManager.GetObject("about", resourceCulture_); }
    }

    internal static System.Drawing.Image GetAboutImage()
    {
        return (System.Drawing.Image)ResourceManager.GetObject("aboutButton", resourceCulture_);
    }

    internal static System.Drawing.Image GetCloseImage()
    {
        return (System.Drawing.Image)ResourceManager.GetObject("close", resourceCulture_);
    }

    internal static System.Drawing.Image GetSettingImage()
    {
        return (System.Drawing.Image)ResourceManager.GetObject("setting", resourceCulture_);
    }

    internal static System.Drawing.Image GetCheckBoxBackground()
    {
        return (System.Drawing.Image)ResourceManager.GetObject("checkBox", resourceCulture_);
    }
}
