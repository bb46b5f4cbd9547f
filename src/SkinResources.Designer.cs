[System.Diagnostics.DebuggerNonUserCode]
[System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
internal sealed class SkinResources
{
    private static System.Resources.ResourceManager resourceMan_;
    private static System.Globalization.CultureInfo resourceCulture_;
    internal SkinResources()
    {
    }
}
