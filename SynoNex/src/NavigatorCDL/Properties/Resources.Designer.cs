using System.Resources;

namespace SynoNex.NavigatorCDL.Properties
{
    /// <summary>
    /// The program's shared images (e.g. "expand_down", "expand_up"), looked up by name. The
    /// images are blank placeholders: the .resx holds no entries, so GetObject returns null.
    /// </summary>
    internal class Resources
    {
        static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new ResourceManager("SynoNex.NavigatorCDL.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }
    }
}
