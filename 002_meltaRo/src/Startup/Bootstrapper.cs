using System.Runtime.CompilerServices;

namespace Startup
{
	internal sealed class Bootstrapper
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void WarmUp()
		{
		}

		private static bool isInitialized = false;
	}
}
