/*
 * Stores a gallery file's name, an integer order and a ViewFile string as a plain data holder. It
 * has no change notification, so bindings see no updates when these values are set.
 */
namespace meltaRo.DataClass
{
	using System;
	using System.Runtime.CompilerServices;

	public partial class GalleryFileData : IDisposable
	{
		private string fileName;
		private int fileOrder;
		private string viewFile;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Dispose()
		{
		}

		public string FileName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.fileName;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.fileName = value;
			}
		}

		public int FileOrder
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.fileOrder;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.fileOrder = value;
			}
		}

		public string ViewFile
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.viewFile;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.viewFile = value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public GalleryFileData()
		{
			// No field gets a value here, so FileName and ViewFile start as null and FileOrder
			// starts at zero before InitializeInstance runs.
			InitializeInstance(this);
		}
	}
}
