namespace Bootstrap
{
    /// <summary>
    /// The obfuscator's start-up hook that ElementStore calls; nothing to warm up here.
    /// </summary>
    internal static class Bootstrapper
    {
        internal static void Warmup()
        {
        }
    }
}
