/*
 * Treats the description passed to the constructor as a resource key and, on the first read of
 * Description, replaces it with the string looked up under that key in one resource manager shared
 * by all instances.
 */
using System;
using System.ComponentModel;
using System.Resources;
using System.Threading;
[AttributeUsage(AttributeTargets.All)]
internal class DevExpressXpfControlsLocalizedDescriptionAttribute : DescriptionAttribute {
    static ResourceManager rm;
    bool loaded;
    public DevExpressXpfControlsLocalizedDescriptionAttribute(string name)
        : base(name) {
    }
    public override string Description {
        get {
            if (!loaded) {
                // Set before the lookup, so each instance looks up at most once.
                loaded = true;
                if (rm == null) {
                    Monitor.Enter(typeof(DevExpressXpfControlsLocalizedDescriptionAttribute));
                    try {
                        // Checked again inside the lock so that concurrent first reads create only
                        // one manager.
                        if (rm == null)
                            rm = new global::System.Resources.ResourceManager("DevExpress.Xpf.Controls.Descriptions", 
                                typeof(DevExpressXpfControlsLocalizedDescriptionAttribute).Assembly);
                    }
                    finally { Monitor.Exit(typeof(DevExpressXpfControlsLocalizedDescriptionAttribute)); }
                }
                // At this point base.Description still returns the key.
                DescriptionValue = rm.GetString(base.Description);
            }
            return base.Description;
        }
    }
}
