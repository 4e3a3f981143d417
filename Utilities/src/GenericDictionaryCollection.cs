/*
 * A Dictionary subclass that raises events when items are added, changed, removed or cleared, plus
 * the event-argument classes that carry the affected pair and the kind of change. Each mutating
 * member hides its base counterpart with new and does the base work under a private lock. It then
 * calls an On... method, which raises the specific event and then CollectionModified, unless
 * SuppressEvents has been called and ResumeEvents has not. Because these members hide rather than
 * override, calls made through a Dictionary or interface reference raise no events.
 */
#region Using Directives
using System;
using System.Collections.Generic;
#endregion

namespace Utilities
{
	/// <summary>
	/// Provides the necessary infrastructure to enable us to track modifications of a dictionary collection.
	/// </summary>
	[Serializable()]
	public class DictionaryItemEventArgs<TKey, TValue> : EventArgs
	{
		#region Fields
		private Pair<TKey, TValue> item;
		#endregion

		#region Constructors

		public DictionaryItemEventArgs(Pair<TKey, TValue> item)
			: base()
		{
			this.item = item;
		}
		#endregion

		#region Properties


		public Pair<TKey, TValue> Item
		{
			get
			{
				return this.item;
			}
		}


		#endregion
	}

	/// <summary>
	/// Adds the kind of change. For Cleared and ItemRemoved, the pair passed in is null.
	/// </summary>
	[Serializable()]
	public class DictionaryModificationEventArgs<TKey, TValue> : DictionaryItemEventArgs<TKey, TValue>
	{
		private DictionaryModification modification;
		public DictionaryModificationEventArgs(DictionaryModification modification, Pair<TKey, TValue> item)
			: base(item)
		{
			this.modification = modification;
		}

		public DictionaryModification Modification
		{
			get
			{
				return this.modification;
			}
		}
	}

	public class DictionaryWithEvents<TKey, TValue> : Dictionary<TKey, TValue>
	{
		#region Fields

		/// <summary>
		/// Guards only the base mutations done in these members; reads take no lock.
		/// </summary>
		private Object syncRoot = new object();
		/// <summary>
		/// While this is true, every On... method returns without raising anything, and changes
		/// made meanwhile are not replayed by ResumeEvents.
		/// </summary>
		private bool suppressEvents;

		#endregion

		#region Events

		public event EventHandler<DictionaryModificationEventArgs<TKey, TValue>> CollectionModified;

		public event EventHandler Cleared;

		public event EventHandler<DictionaryItemEventArgs<TKey, TValue>> ItemAdded;

		public event EventHandler<DictionaryItemEventArgs<TKey, TValue>> ItemModified;

		public event EventHandler ItemRemoved;

		#endregion

		#region Properties

		protected bool EventsSuppressed
		{
			get
			{
				return this.suppressEvents;
			}
		}

		#endregion

		#region Constructors

		public DictionaryWithEvents()
		{
		}

		#endregion

		#region Public Members

		public virtual new TValue this[TKey key]
		{
			get
			{
				return base[key];
			}

			set
			{
				lock (this.syncRoot)
				{
					bool areEqual = false;

					// Reading base[key] first means that setting a key that is not present throws
					// KeyNotFoundException instead of adding it.
					TValue oldValue = base[key];
					// Setting an equal value, such as 5 over 5, leaves the dictionary untouched
					// and raises nothing. A null value counts as equal only to null.
					if (value == null)
						areEqual = (oldValue == null);
					else
						areEqual = value.Equals(oldValue);

					if (!areEqual)
					{
						base[key] = value;
						// The events are raised while the lock is still held.
						OnItemModified(new DictionaryItemEventArgs<TKey, TValue>(new Pair<TKey, TValue>(key, value)));
					}
				}
			}
		}


		public virtual new void Add(TKey key, TValue value)
		{
			lock (this.syncRoot)
			{
				base.Add(key, value);
			}
			// Raised after the lock is released, and only if base.Add did not throw on a duplicate
			// key.
			OnItemAdded(new DictionaryItemEventArgs<TKey, TValue>(new Pair<TKey, TValue>(key, value)));
		}


		public virtual new void Clear()
		{
			lock (this.syncRoot)
			{
				base.Clear();
			}
			OnCleared(EventArgs.Empty);
		}


		public virtual new bool Remove(TKey key)
		{
			bool retVal;
			lock (this.syncRoot)
			{
				retVal = base.Remove(key);
			}
			// Removing a missing key returns false without raising ItemRemoved. Handlers get no
			// indication of which key went.
			if (retVal)
			{
				OnItemRemoved(EventArgs.Empty);
			}
			return retVal;
		}

		public void SuppressEvents()
		{
			this.suppressEvents = true;
		}


		public void ResumeEvents()
		{
			this.suppressEvents = false;
		}


		#endregion

		#region Virtual Methods

		protected virtual void OnCollectionModified(DictionaryModificationEventArgs<TKey, TValue> e)
		{
			if (!this.suppressEvents)
			{
				if (CollectionModified != null)
					CollectionModified(this, e);
			}
		}


		protected virtual void OnItemModified(DictionaryItemEventArgs<TKey, TValue> e)
		{
			if (!this.suppressEvents)
			{
				if (ItemModified != null)
					ItemModified(this, e);
				// The specific event fires first, then CollectionModified with the same pair.
				OnCollectionModified(new DictionaryModificationEventArgs<TKey, TValue>(DictionaryModification.ItemModified, e.Item));
			}
		}


		protected virtual void OnItemAdded(DictionaryItemEventArgs<TKey, TValue> e)
		{
			if (!this.suppressEvents)
			{
				if (ItemAdded != null)
					ItemAdded(this, e);
				OnCollectionModified(new DictionaryModificationEventArgs<TKey, TValue>(DictionaryModification.ItemAdded, e.Item));
			}
		}


		protected virtual void OnCleared(EventArgs e)
		{
			if (!this.suppressEvents)
			{
				if (Cleared != null)
					Cleared(this, e);
				// There is no single item here, so CollectionModified handlers see a null Item.
				OnCollectionModified(new DictionaryModificationEventArgs<TKey, TValue>(DictionaryModification.Cleared, null));
			}
		}


		protected virtual void OnItemRemoved(EventArgs e)
		{
			if (!this.suppressEvents)
			{
				if (ItemRemoved != null)
					ItemRemoved(this, e);
				OnCollectionModified(new DictionaryModificationEventArgs<TKey, TValue>(DictionaryModification.ItemRemoved, null));
			}
		}

		#endregion
	}
}
