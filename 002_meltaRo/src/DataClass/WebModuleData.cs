/*
 * Describes a web browser element: its ID, name, page, transition, position, and the IDs of the
 * linked web element and its home, back, forward, refresh, scroll and keyboard buttons. Properties
 * read and write private fields declared at the end of the class. The name and position setters
 * invoke a field-backed PropertyChanged event, whose add and remove accessors update the field
 * with a compare-and-swap retry loop. The property-name arguments for those notifications come
 * from LookupString by numeric ID.
 */
using System;
using System.ComponentModel;
using System.Threading;

namespace meltaRo.DataClass
{
	public class WebModuleData : IDisposable, INotifyPropertyChanged
	{
		public void Dispose()
		{
		}

		/// <summary>
		/// A parameterless Category places the identity properties in the attribute's default
		/// category.
		/// </summary>
		[Category]
		public int WebModuleID
		{
			get
			{
				return this.webModuleId;
			}
			set
			{
				this.webModuleId = value;
			}
		}

		[Category]
		public string WebModuleName
		{
			get
			{
				return this.webModuleName;
			}
			// Assigns the value, then invokes the propertyChanged field directly; the custom event
			// accessors below only manage subscriptions and are not involved in raising the event.
			set
			{
				this.webModuleName = value;
				if (this.propertyChanged != null)
				{
					this.propertyChanged(this, new PropertyChangedEventArgs((string)WebModuleData.LookupString(63986)));
				}
			}
		}

		[Category]
		public int PageID
		{
			get
			{
				return this.pageId;
			}
			set
			{
				this.pageId = value;
			}
		}

		[Category]
		public int TransitionID
		{
			get
			{
				return this.transitionId;
			}
			set
			{
				this.transitionId = value;
			}
		}

		/// <summary>
		/// 组件关联 IDs link this module to its web element and control buttons. They are plain ints
		/// and are not validated here.
		/// </summary>
		[Category("组件关联")]
		public int WebID
		{
			get
			{
				return this.webId;
			}
			set
			{
				this.webId = value;
			}
		}

		[Category("组件关联")]
		public int HomeButtonID
		{
			get
			{
				return this.homeButtonId;
			}
			set
			{
				this.homeButtonId = value;
			}
		}

		[Category("组件关联")]
		public int GoBackButtonID
		{
			get
			{
				return this.goBackButtonId;
			}
			set
			{
				this.goBackButtonId = value;
			}
		}

		[Category("组件关联")]
		public int GoForwardButtonID
		{
			get
			{
				return this.goForwardButtonId;
			}
			set
			{
				this.goForwardButtonId = value;
			}
		}

		[Category("组件关联")]
		public int RefreshButtonID
		{
			get
			{
				return this.refreshButtonId;
			}
			set
			{
				this.refreshButtonId = value;
			}
		}

		[Category("组件关联")]
		public int ScrollUpButtonID
		{
			get
			{
				return this.scrollUpButtonId;
			}
			set
			{
				this.scrollUpButtonId = value;
			}
		}

		[Category("组件关联")]
		public int ScrollDownButtonID
		{
			get
			{
				return this.scrollDownButtonId;
			}
			set
			{
				this.scrollDownButtonId = value;
			}
		}

		[Category("组件关联")]
		public int KeyboardButtonID
		{
			get
			{
				return this.keyboardButtonId;
			}
			set
			{
				this.keyboardButtonId = value;
			}
		}

		[Category("位置")]
		public double WebModuleLeft
		{
			get
			{
				return this.webModuleLeft;
			}
			// Stores the coordinate, then notifies with a name fetched by LookupString;
			// WebModuleTop does the same with its own ID.
			set
			{
				this.webModuleLeft = value;
				if (this.propertyChanged != null)
				{
					this.propertyChanged(this, new PropertyChangedEventArgs((string)WebModuleData.LookupString(64016)));
				}
			}
		}

		[Category("位置")]
		public double WebModuleTop
		{
			get
			{
				return this.webModuleTop;
			}
			set
			{
				this.webModuleTop = value;
				if (this.propertyChanged != null)
				{
					this.propertyChanged(this, new PropertyChangedEventArgs((string)WebModuleData.LookupString(64046)));
				}
			}
		}

		/// <summary>
		/// Each pass snapshots the field, builds a combined delegate, and CompareExchange stores it
		/// only if the field still holds the snapshot. If another thread changed the field in
		/// between, CompareExchange returns that newer delegate, which differs from the snapshot,
		/// and the loop retries from it. This way concurrent subscriptions do not overwrite each
		/// other.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged
		{
			add
			{
				PropertyChangedEventHandler propertyChangedEventHandler = this.propertyChanged;
				PropertyChangedEventHandler propertyChangedEventHandler2;
				do
				{
					propertyChangedEventHandler2 = propertyChangedEventHandler;
					// Delegate.Combine with a null snapshot simply returns value, so the first
					// subscription needs no separate case.
					PropertyChangedEventHandler value2 = (PropertyChangedEventHandler)Delegate.Combine(propertyChangedEventHandler2, value);
					propertyChangedEventHandler = Interlocked.CompareExchange<PropertyChangedEventHandler>(ref this.propertyChanged, value2, propertyChangedEventHandler2);
				}
				while (propertyChangedEventHandler != propertyChangedEventHandler2);
			}
			// The same retry loop as add, using Delegate.Remove. Removing a handler that is not
			// subscribed leaves the list as it was, and removing the last handler leaves the field
			// null.
			remove
			{
				PropertyChangedEventHandler propertyChangedEventHandler = this.propertyChanged;
				PropertyChangedEventHandler propertyChangedEventHandler2;
				do
				{
					propertyChangedEventHandler2 = propertyChangedEventHandler;
					PropertyChangedEventHandler value2 = (PropertyChangedEventHandler)Delegate.Remove(propertyChangedEventHandler2, value);
					propertyChangedEventHandler = Interlocked.CompareExchange<PropertyChangedEventHandler>(ref this.propertyChanged, value2, propertyChangedEventHandler2);
				}
				while (propertyChangedEventHandler != propertyChangedEventHandler2);
			}
		}

		/// <summary>
		/// Starts the name as "" so a new instance's WebModuleName is empty rather than null; all
		/// other fields keep their defaults.
		/// </summary>
		public WebModuleData()
		{
			this.webModuleName = "";
		}

		/// <summary>
		/// Fetches a resource string by ID from ResourceStrings.GetString. It is returned as
		/// object, so the notifying setters cast it to string.
		/// </summary>
		internal static object LookupString(int e)
		{
			return ResourceStrings.GetString(e);
		}

		private string webModuleName;

		private double webModuleLeft;

		private double webModuleTop;

		private int webModuleId;

		private int pageId;

		private int transitionId;

		private int webId;

		private int homeButtonId;

		private int goBackButtonId;

		private int goForwardButtonId;

		private int refreshButtonId;

		private int scrollUpButtonId;

		private int scrollDownButtonId;

		private int keyboardButtonId;

		/// <summary>
		/// NonSerialized applies to this backing field, so subscribed handlers are left out when
		/// the object goes through runtime serialization.
		/// </summary>
		[NonSerialized]
		private PropertyChangedEventHandler propertyChanged;
	}
}
