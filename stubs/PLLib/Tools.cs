// Stand-in for PLLib.Tools, the pendant maker's helper library, which is not to be had: only the
// resource manager that the dialog creates.
using System;
using System.ComponentModel;
using System.Reflection;

namespace PLLib.Tools
{
    // The type's resources from the calling assembly where that holds them, else from the own assembly.
    public class CustomComponentRM : ComponentResourceManager
    {
        public CustomComponentRM(Assembly callingAssembly, Assembly ownAssembly, Type type) : base(type)
        {
            if (callingAssembly != null && callingAssembly.GetManifestResourceInfo(type.FullName + ".resources") != null)
                MainAssembly = callingAssembly;
            else
                MainAssembly = ownAssembly;
        }
    }
}
