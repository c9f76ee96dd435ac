/*
 * Holds the identity, type, name and ordering values of a folder page as a plain data object.
 * KeyID and ParentID are stored as strings, while FolderPageID and FolderPageOrder are integers.
 * Of all the setters, only FolderPageName raises PropertyChanged, so listeners bound to any other
 * property are not told of changes.
 */
namespace meltaRo.DataClass
{
	using System;
	using System.Runtime.CompilerServices;
	using System.ComponentModel;

	public partial class FolderPageData : IDisposable, INotifyPropertyChanged
	{
		private string folderPageName;
		private string keyId;
		private string parentId;
		/// <summary>
		/// Holds the enum's zero value until it is set.
		/// </summary>
		private FolderPageTypes folderPageType;
		private int folderPageId;
		private int folderPageOrder;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Dispose()
		{
		}

		public string KeyID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.keyId;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.keyId = value;
			}
		}

		public string ParentID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.parentId;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.parentId = value;
			}
		}

		public FolderPageTypes FolderPageType
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.folderPageType;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.folderPageType = value;
			}
		}

		public int FolderPageID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.folderPageId;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.folderPageId = value;
			}
		}

		public String FolderPageName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.folderPageName;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.folderPageName = value;
				// Fires on every assignment, including one that repeats the current name, and only
				// when a handler is attached.
				if (this.PropertyChanged != null)
				{
					// The event's property name comes from ResourceStrings through
					// GetLocalizedText and is cast to string.
					this.PropertyChanged(this, new PropertyChangedEventArgs((string)FolderPageData.GetLocalizedText(127820)));
				}
			}
		}

		public int FolderPageOrder
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.folderPageOrder;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.folderPageOrder = value;
			}
		}

		public event PropertyChangedEventHandler PropertyChanged;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public FolderPageData()
		{
			// The page name starts as an empty string, while KeyID and ParentID stay null until
			// assigned.
			this.folderPageName = "";
			InitializeInstance(this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetLocalizedText(int id)
		{
			return ResourceStrings.GetString(id);
		}
	}
}
