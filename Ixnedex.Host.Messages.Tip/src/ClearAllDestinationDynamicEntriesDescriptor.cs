/*
 * Supplies the message framework with metadata for message 472: its request and response types,
 * names, category, and the fields used to read and write message contents generically. A caller
 * takes fields from GetAllFields, GetIDFields, GetRequestFields or GetResponseFields, then calls
 * each field's GetValue or SetValue on a request or response instance. Here the single field,
 * DestID, appears in all four lists and is reached the same way on both message classes.
 */
using Ixnedex.Host.MessageFramework;
using System.Collections.Generic;
using System;

namespace Ixnedex.Host.Messages.Tip
{
	//
	// This file defines the MessageDescriptor and its FieldDescriptors for ClearAllDestinationDynamicEntries messages.
	//

	sealed class ClearAllDestinationDynamicEntriesDescriptor : MessageDescriptor
	{
		public override Type RequestType
		{
			get { return typeof(ClearAllDestinationDynamicEntriesRequest); }
		}

		public override Type ResponseType
		{
			get { return typeof(ClearAllDestinationDynamicEntriesResponse); }
		}

		public override UInt16 MessageID
		{
			get { return 472; }
		}

		public override string ShortName
		{
			get { return "ClearAllDestinationDynamicEntries"; }
		}

		public override string LongName
		{
			get { return "Clear All Destination Dynamic Entries"; }
		}

		public override string Description
		{
			get { return "Clear all dynamic entries for a destination"; }
		}

		public override ICategory Category
		{
			get { return Categories.Classification; }
		}

		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				// Empty: no conversions to other message types are offered for requests, and the
				// response side is empty as well.
				return new IMessageConverter[]
					{
					};
			}
		}

		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				return new IMessageConverter[]
					{
					};
			}
		}

		/// <summary>
		/// Each call builds new descriptor instances, so callers get a fresh array every time.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[]
				{
					new DestIDIDFieldDescriptor(),
				};
		}
		/// <summary>
		/// DestID is listed as the ID field as well as a request and response field.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			return new IFieldDescriptor[]
				{
					new DestIDIDFieldDescriptor(),
				};
		}
		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[]
				{
					new DestIDIDFieldDescriptor(),
				};
		}
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[]
				{
					new DestIDIDFieldDescriptor(),
				};
		}

		/// <summary>
		/// Reads and writes DestID as a UInt16 on either message class and rejects any other object
		/// type.
		/// </summary>
		private class DestIDIDFieldDescriptor : FieldDescriptor<UInt16>
		{
			public override string ShortName
			{
				get { return "DestID"; }
			}
			public override string LongName
			{
				get { return "Dest I D"; }
			}
			public override string Description
			{
				get { return "Target destination ID"; }
			}

			/// <summary>
			/// Checks the request type first, then the response type, and IsAssignableFrom lets a
			/// subclass of either match. Null throws ArgumentNullException; any other type throws
			/// ArgumentException.
			/// </summary>
			public override UInt16 GetValue(object parent)
			{
				if (parent == null)
					throw new ArgumentNullException("parent");
				if (parent != null && typeof(ClearAllDestinationDynamicEntriesRequest).IsAssignableFrom(parent.GetType())) // appease compiler warnings *and* add sanity checking
					return ((ClearAllDestinationDynamicEntriesRequest)parent).DestID;
				if (parent != null && typeof(ClearAllDestinationDynamicEntriesResponse).IsAssignableFrom(parent.GetType())) // appease compiler warnings *and* add sanity checking
					return ((ClearAllDestinationDynamicEntriesResponse)parent).DestID;
				throw new ArgumentException("parent was not of correct type for this field");
			}

			/// <summary>
			/// Checks types in the same order as GetValue. The value is written straight through
			/// with no range check, so any UInt16 from 0 to 65535 is stored.
			/// </summary>
			public override void SetValue(object parent, UInt16 value)
			{
				if (parent == null)
					throw new ArgumentNullException("parent");
				if (parent != null && typeof(ClearAllDestinationDynamicEntriesRequest).IsAssignableFrom(parent.GetType())) // appease compiler warnings *and* add sanity checking
					((ClearAllDestinationDynamicEntriesRequest)parent).DestID = value;
				else if (parent != null && typeof(ClearAllDestinationDynamicEntriesResponse).IsAssignableFrom(parent.GetType())) // appease compiler warnings *and* add sanity checking
					((ClearAllDestinationDynamicEntriesResponse)parent).DestID = value;
				else
					throw new ArgumentException("parent was not of correct type for this field");
			}
		}
	}
}
