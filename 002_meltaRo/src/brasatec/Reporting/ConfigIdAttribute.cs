/*
 * Attribute whose constructor accepts a ulong id, runs the startup warm-up through
 * EnsureInitialized, and then calls InitializeAttribute on itself.
 */
using System;
namespace Reporting {
internal sealed partial class AesCipherHelper  {
internal partial class ConfigIdAttribute : System.Attribute
 {
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public ConfigIdAttribute (
ulong id 
) 
{
EnsureInitialized();
InitializeAttribute(this );
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void EnsureInitialized() {
Startup.Bootstrapper.WarmUp();
}
}}
}
