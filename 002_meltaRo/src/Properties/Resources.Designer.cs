using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Globalization;
using System.ComponentModel;
using System.Resources;

namespace meltaRo.Properties
{
    [DebuggerNonUserCode]
    [GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    internal class Resources
    {
        private static object _resourceMan;
        //
        // 요약:
        //     Returns the cached ResourceManager instance used by this class.
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(_resourceMan, null))
                {
                    _resourceMan = new ResourceManager("meltaRo.Properties.Resources", typeof(Resources).Assembly);
                }
                return (ResourceManager)_resourceMan;
            }
        }

        private static object _resourceCulture;

        internal static CultureInfo GetResourceCulture()
        {
            return (CultureInfo)_resourceCulture;
        }

        internal static void SetResourceCulture(object value)
        {
            _resourceCulture = value;
        }

        internal Resources()
        {
        }

        //
        // 요약:
        //     Looks up the query that reads the project preferences.
        internal static string SQL_SELECT_PREFERENCES
        {
            get
            {
                return ResourceManager.GetString("SQL_SELECT_PREFERENCES", GetResourceCulture());
            }
        }
    }
}
