/*
 * Holds a folder's integer id and its name as a data object. Only setting FolderName raises
 * PropertyChanged; changes to FolderID are not announced.
 */
namespace meltaRo.DataClass
{
	using System;
	using System.Runtime.CompilerServices;
	using System.ComponentModel;

	public partial class FolderData : IDisposable, INotifyPropertyChanged
	{
		private string folderName;
		private int folderId;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Dispose()
		{
		}

		[Category]
		public int FolderID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.folderId;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.folderId = value;
			}
		}

		[Category]
		public String FolderName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.folderName;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.folderName = value;
				// Fires on every assignment, even when the name is unchanged, and only when a
				// handler is attached.
				if (this.PropertyChanged != null)
				{
					// The property name in the event arguments is looked up from ResourceStrings
					// by numeric id through GetLocalizedText.
					this.PropertyChanged(this, new PropertyChangedEventArgs((string)FolderData.GetLocalizedText(13246)));
				}
			}
		}

		public event PropertyChangedEventHandler PropertyChanged;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public FolderData()
		{
			// The name starts as an empty string, not null.
			this.folderName = "";
			InitializeInstance(this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetLocalizedText(int id)
		{
			return ResourceStrings.GetString(id);
		}
	}
}
