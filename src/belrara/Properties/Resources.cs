/*
 * The project's resource class (belrara.Properties). The pages read their texts from the product's
 * resource file through Installation; this class only gives the standard access to the assembly's
 * own resource set.
 */
using System.Globalization;
using System.Resources;

namespace belrara.Properties
{
    internal class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new ResourceManager("belrara.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static CultureInfo Culture { get; set; }
    }
}
