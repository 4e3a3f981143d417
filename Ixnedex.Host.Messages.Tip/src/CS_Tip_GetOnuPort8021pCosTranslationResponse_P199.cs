/*
 * Holds the reply to message 199, which reads the 802.1p CoS translation tables of one ONU port,
 * and a descriptor that presents that message to the framework. The response goes on the wire as a
 * port label, one reserved byte, a one-byte table count and then each table in turn. Pack, Unpack
 * and GetByteLength all follow that layout, so they must change together. The descriptor's field
 * classes read and write values on whichever related get or set message they are handed. Its
 * converters turn this response into a message 200 set request, and a get request into a set
 * response.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.IO;

using Ixnedex.Host.MessageFramework;
using Utilities;

using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip.Structures;

#endregion

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Message 199 - GetOnuPort8021pCosTranslation.
	/// ONU で 802.1p CoS 変換テーブルを管理します. 
	/// Manage ONU port 802.1p CoS translation. 
	/// </summary>
	/// <remarks>
	/// 
	///     Get ONU Port 802.1p CoS Translation
	///     Manage ONU port 802.1p CoS Translation
	/// 
	/// </remarks>
	public sealed class GetOnuPort8021pCosTranslationResponse
		: PackableBase, IMessageResponse, IEquatable<GetOnuPort8021pCosTranslationResponse>
	{
		#region 内部フィールド

		/// <summary>
		/// ONU port to manage
		/// </summary>
		PortLabel onuPort;
		/// <summary>
		/// Reserved field -- do not set
		/// </summary>
		byte reserved;
		/// <summary>
		/// Priority mapping tables
		/// </summary>
		BoundedList<OnuPortCosTable> tables;

		#endregion 内部フィールド

		#region コンストラクタ

		/// <summary>
		/// Create a <see cref="GetOnuPort8021pCosTranslationResponse"/>.
		/// </summary>
		public GetOnuPort8021pCosTranslationResponse()
		{
			// Every field is set here, and the OnuPort and Tables setters refuse null, so both
			// references stay non-null for the object's life. Pack, Equals and Clone rely on this.
			onuPort = new PortLabel();
			reserved = 0;
			// The bounds of this first list become the fixed bounds that the Tables setter checks
			// every replacement list against.
			tables = new BoundedList<OnuPortCosTable>();
		}

		#endregion コンストラクタ

		#region プロパティ

		/// <summary>
		/// Gets or sets the ONU Port To Manage.  
		/// ONU port to manage
		/// </summary>
		public PortLabel OnuPort
		{
			get
			{
				return onuPort;
			}
			set
			{
				// Null is refused because Pack, Unpack, Equals, Clone and GetByteLength call
				// OnuPort members with no null check of their own.
				if (value == null)
					throw new ArgumentNullException();
				onuPort = value;
			}
		}

		/// <summary>
		/// Gets or sets the Reserved.  
		/// Reserved field -- do not set
		/// </summary>
		public byte Reserved
		{
			get
			{
				return reserved;
			}
			set
			{
				// No range check is made, so any byte value is stored and later packed as is.
				reserved = value;
			}
		}

		/// <summary>
		/// Gets the Tables Count.  
		/// Number of elements in Tables
		/// </summary>
		public byte TablesCount
		{
			get
			{
				// Narrowing keeps only the low eight bits of Count, so 3 tables give 3 and 256
				// would give 0. This byte is the count that Pack writes ahead of the tables.
				return (byte) Tables.Count;
			}
		}

		/// <summary>
		/// Gets or sets the Tables.  
		/// Priority mapping tables
		/// </summary>
		public BoundedList<OnuPortCosTable> Tables
		{
			get
			{
				return tables;
			}
			set
			{
				// A replacement list must have the same MinimumEntries and MaximumEntries as the
				// current one, so the bounds set by the constructor carry through every swap. This
				// includes the swaps made by Clone and ToSetRequest.
				if (value == null)
					throw new ArgumentNullException();
				if (value.MinimumEntries != tables.MinimumEntries || value.MaximumEntries != tables.MaximumEntries)
					throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
				tables = value;
			}
		}

		#endregion プロパティ

		#region IMessagePart メンバ

		/// <summary>
		/// 固有の Message ID を取得します. 
		/// Gets the unique message id. 
		/// </summary>
		ushort IMessagePart.MessageID
		{
			get
			{
				// This must match the descriptor's MessageID of 199, since both identify the same
				// message.
				return 199;
			}
		}

		#endregion IMessagePart メンバ

		#region IEquatable メンバ

		/// <summary>
		/// オブジェクトの現在のインスタンスが、同じ型の別のオブジェクトと等しいかどうかを判断します. 
		/// Determines whether the current instance of the object is equal to another object of the same type. 
		/// </summary>
		/// <param name="other">A object to compare with this object.</param>
		/// <returns>
		/// true if the current object is equal to the <paramref name="other"/> parameter;
		/// otherwise, false.
		/// </returns>
		public bool Equals(GetOnuPort8021pCosTranslationResponse other)
		{
			// A null argument gives false rather than an exception. The port, the reserved byte
			// and then the table entries are compared through EntriesEqual, and any mismatch falls
			// through to false.
			if (other == null)
				return false;
			if (OnuPort.Equals(other.OnuPort))
				if (Reserved.Equals(other.Reserved))
					if (Tables.EntriesEqual(other.Tables))
						return true;
			return false;
		}

		#endregion IEquatable メンバ

		#region 交換メソッド

		/// <summary>
		/// Pack this message into a binary data stream.
		/// </summary>
		/// <param name="writer">The <see cref="System.IO.BinaryWriter"/> to pack the message into.</param>
		public override void Pack(System.IO.BinaryWriter writer)
		{
			// This order is the wire layout: port label, reserved byte, count byte, then each
			// table back to back. Unpack reads the fields in exactly this order.
			OnuPort.Pack(writer);
			writer.Write(Reserved);
			writer.Write(TablesCount);
			for (int i = 0; i < Tables.Count; i++)
				Tables[i].Pack(writer);
		}
		/// <summary>
		/// Unpack this message from a binary data stream.
		/// </summary>
		/// <param name="reader">The <see cref="System.IO.BinaryReader"/> to unpack the message from.</param>
		public override void Unpack(System.IO.BinaryReader reader)
		{
			// The existing PortLabel object is filled in place rather than replaced.
			OnuPort.Unpack(reader);
			Reserved = reader.ReadByte();
			// The count arrives as a single byte, so a message can announce from 0 to 255 tables.
			int commonCounter1 = reader.ReadByte();
			// Clearing first means unpacking into a reused object replaces its old tables instead
			// of appending to them.
			Tables.Clear();
			// With a count byte of 2, the loop creates, unpacks and adds two tables, each
			// consuming its own bytes, and stops once Count reaches 2. With a count of 0 it does
			// not run.
			while (Tables.Count < commonCounter1)
			{
				OnuPortCosTable commonElement1 = new OnuPortCosTable();
				commonElement1.Unpack(reader);
				Tables.Add(commonElement1);
			}
		}
		/// <summary>
		/// Get the total byte length of the packed data for this object.
		/// </summary>
		/// <returns>Total byte length of this part.</returns>
		public int GetByteLength()
		{
			// The total is the port label's length plus one reserved byte, one count byte and each
			// table's length. For example, a 4-byte label with two 3-byte tables gives 4 + 1 + 1 +
			// 6 = 12, which must equal what Pack writes.
			int length = 0;
			length += OnuPort.GetByteLength();
			length += sizeof(byte);
			length += sizeof(byte);
			for (int i = 0; i < Tables.Count; i++)
				length += Tables[i].GetByteLength();
			return length;
		}

		/// <summary>
		/// Perform a (deep) copy of this object.
		/// </summary>
		/// <returns>A (deep) copy of this object.</returns>
		public GetOnuPort8021pCosTranslationResponse Clone()
		{
			// A fresh instance receives cloned copies of the port and the table list. The Tables
			// setter accepts the cloned list only if its bounds match those of the new instance's
			// default list.
			GetOnuPort8021pCosTranslationResponse clone = new GetOnuPort8021pCosTranslationResponse();
			clone.OnuPort = OnuPort.Clone();
			clone.Reserved = Reserved;
			clone.Tables = Tables.Clone();
			return clone;
		}
		/// <summary>
		/// Perform a (deep) copy of this object.
		/// </summary>
		/// <returns>A (deep) copy of this object.</returns>
		object ICloneable.Clone()
		{
			// The untyped interface call forwards to the typed Clone, so both give the same copy.
			return Clone();
		}

		#endregion 交換メソッド

		#region 変換メソッド

		/// <summary>
		/// Construct a new <see cref="SetOnuPort8021pCosTranslationRequest"/> based on the values of this <see cref="GetOnuPort8021pCosTranslationResponse"/>.
		/// </summary>
		/// <returns>New <see cref="SetOnuPort8021pCosTranslationRequest"/>.</returns>
		public SetOnuPort8021pCosTranslationRequest ToSetRequest()
		{
			// The port, reserved byte and tables are copied into a message 200 set request, whose
			// fields use the same layout. Read tables can therefore be written back, and the port
			// and list are cloned so that the two messages share no objects.
			SetOnuPort8021pCosTranslationRequest request = new SetOnuPort8021pCosTranslationRequest();
			request.OnuPort = OnuPort.Clone();
			request.Reserved = Reserved;
			request.Tables = Tables.Clone();
			return request;
		}

		#endregion 変換メソッド
	}

	/// <summary>
	/// Describes message 199 to the framework: its request and response types, names, category,
	/// converters and the field descriptors used to read and edit message values generically.
	/// </summary>
	internal sealed class GetOnuPort8021pCosTranslationDescriptor
		: MessageDescriptor
	{
		#region 内部クラス

		/// <summary>
		/// ONU port to manage
		/// </summary>
		private class OnuPortIDFieldDescriptor
			: FieldDescriptor<PortLabel>
		{
			/// <inheritdoc/>
			public override string ShortName
			{
				get { return "OnuPort"; }
			}
			/// <inheritdoc/>
			public override string LongName
			{
				get { return "ONU Port"; }
			}
			/// <inheritdoc/>
			public override string Description
			{
				get { return "ONU port to manage"; }
			}

			/// <inheritdoc/>
			public override PortLabel GetValue(object parent)
			{
				// The four message types that carry an OnuPort are checked in turn, and the first
				// match supplies the value. A null parent throws ArgumentNullException, and any
				// other type throws ArgumentException.
				if (parent == null)
					throw new ArgumentNullException("parent");
				if (
					parent is GetOnuPort8021pCosTranslationRequest &&
					typeof(GetOnuPort8021pCosTranslationRequest).IsAssignableFrom(parent.GetType())
				)
				{
					return ((GetOnuPort8021pCosTranslationRequest)parent).OnuPort;
				}
				if (
					parent is GetOnuPort8021pCosTranslationResponse &&
					typeof(GetOnuPort8021pCosTranslationResponse).IsAssignableFrom(parent.GetType())
				)
				{
					return ((GetOnuPort8021pCosTranslationResponse)parent).OnuPort;
				}
				if (
					parent is SetOnuPort8021pCosTranslationRequest &&
					typeof(SetOnuPort8021pCosTranslationRequest).IsAssignableFrom(parent.GetType())
				)
				{
					return ((SetOnuPort8021pCosTranslationRequest)parent).OnuPort;
				}
				if (
					parent is SetOnuPort8021pCosTranslationResponse &&
					typeof(SetOnuPort8021pCosTranslationResponse).IsAssignableFrom(parent.GetType())
				)
				{
					return ((SetOnuPort8021pCosTranslationResponse)parent).OnuPort;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}
			/// <inheritdoc/>
			public override void SetValue(object parent, PortLabel value)
			{
				// Assignment goes through each message's OnuPort setter, so a null value throws
				// ArgumentNullException there rather than in this method.
				if (parent == null)
					throw new ArgumentNullException("parent");
				if (
					parent is GetOnuPort8021pCosTranslationRequest &&
					typeof(GetOnuPort8021pCosTranslationRequest).IsAssignableFrom(parent.GetType())
				)
				{
					((GetOnuPort8021pCosTranslationRequest)parent).OnuPort = value;
					return;
				}
				if (
					parent is GetOnuPort8021pCosTranslationResponse &&
					typeof(GetOnuPort8021pCosTranslationResponse).IsAssignableFrom(parent.GetType())
				)
				{
					((GetOnuPort8021pCosTranslationResponse)parent).OnuPort = value;
					return;
				}
				if (
					parent is SetOnuPort8021pCosTranslationRequest &&
					typeof(SetOnuPort8021pCosTranslationRequest).IsAssignableFrom(parent.GetType())
				)
				{
					((SetOnuPort8021pCosTranslationRequest)parent).OnuPort = value;
					return;
				}
				if (
					parent is SetOnuPort8021pCosTranslationResponse &&
					typeof(SetOnuPort8021pCosTranslationResponse).IsAssignableFrom(parent.GetType())
				)
				{
					((SetOnuPort8021pCosTranslationResponse)parent).OnuPort = value;
					return;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}
		/// <summary>
		/// Reserved field -- do not set
		/// </summary>
		private class ReservedResponseFieldDescriptor
			: FieldDescriptor<byte>
		{
			/// <inheritdoc/>
			public override string ShortName
			{
				get { return "Reserved"; }
			}
			/// <inheritdoc/>
			public override string LongName
			{
				get { return "Reserved"; }
			}
			/// <inheritdoc/>
			public override string Description
			{
				get { return "Reserved field -- do not set"; }
			}

			/// <inheritdoc/>
			public override byte GetValue(object parent)
			{
				// Only the get response and the set request carry the reserved byte, so only those
				// two parent types are accepted.
				if (parent == null)
					throw new ArgumentNullException("parent");
				if (
					parent is GetOnuPort8021pCosTranslationResponse &&
					typeof(GetOnuPort8021pCosTranslationResponse).IsAssignableFrom(parent.GetType())
				)
				{
					return ((GetOnuPort8021pCosTranslationResponse)parent).Reserved;
				}
				if (
					parent is SetOnuPort8021pCosTranslationRequest &&
					typeof(SetOnuPort8021pCosTranslationRequest).IsAssignableFrom(parent.GetType())
				)
				{
					return ((SetOnuPort8021pCosTranslationRequest)parent).Reserved;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}
			/// <inheritdoc/>
			public override void SetValue(object parent, byte value)
			{
				if (parent == null)
					throw new ArgumentNullException("parent");
				if (
					parent is GetOnuPort8021pCosTranslationResponse &&
					typeof(GetOnuPort8021pCosTranslationResponse).IsAssignableFrom(parent.GetType())
				)
				{
					((GetOnuPort8021pCosTranslationResponse)parent).Reserved = value;
					return;
				}
				if (
					parent is SetOnuPort8021pCosTranslationRequest &&
					typeof(SetOnuPort8021pCosTranslationRequest).IsAssignableFrom(parent.GetType())
				)
				{
					((SetOnuPort8021pCosTranslationRequest)parent).Reserved = value;
					return;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}
		/// <summary>
		/// Number of elements in Tables
		/// </summary>
		private class TablesCountResponseFieldDescriptor
			: FieldDescriptor<byte>
		{
			/// <inheritdoc/>
			public override string ShortName
			{
				get { return "TablesCount"; }
			}
			/// <inheritdoc/>
			public override string LongName
			{
				get { return "Tables Count"; }
			}
			/// <inheritdoc/>
			public override string Description
			{
				get { return "Number of elements in Tables"; }
			}

			/// <inheritdoc/>
			public override bool CanSetValue
			{
				// The count is derived from Tables, so it is read-only and has no SetValue
				// override. It changes only when the Tables list itself changes.
				get { return false; }
			}

			/// <inheritdoc/>
			public override byte GetValue(object parent)
			{
				if (parent == null)
					throw new ArgumentNullException("parent");
				if (
					parent is GetOnuPort8021pCosTranslationResponse &&
					typeof(GetOnuPort8021pCosTranslationResponse).IsAssignableFrom(parent.GetType())
				)
				{
					return ((GetOnuPort8021pCosTranslationResponse)parent).TablesCount;
				}
				if (
					parent is SetOnuPort8021pCosTranslationRequest &&
					typeof(SetOnuPort8021pCosTranslationRequest).IsAssignableFrom(parent.GetType())
				)
				{
					return ((SetOnuPort8021pCosTranslationRequest)parent).TablesCount;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}
		/// <summary>
		/// Priority mapping tables
		/// </summary>
		private class TablesResponseFieldDescriptor
			: FieldDescriptor<BoundedList<OnuPortCosTable>>
		{
			/// <inheritdoc/>
			public override string ShortName
			{
				get { return "Tables"; }
			}
			/// <inheritdoc/>
			public override string LongName
			{
				get { return "Tables"; }
			}
			/// <inheritdoc/>
			public override string Description
			{
				get { return "Priority mapping tables"; }
			}

			/// <inheritdoc/>
			public override IListFieldInfo GetListInfo()
			{
				// The list is tied to its count descriptor, with null passed for the other three
				// arguments.
				return new ListFieldInfo<OnuPortCosTable>(null, null, new TablesCountResponseFieldDescriptor(), null);
			}
			/// <inheritdoc/>
			public override BoundedList<OnuPortCosTable> GetValue(object parent)
			{
				if (parent == null)
					throw new ArgumentNullException("parent");
				if (
					parent is GetOnuPort8021pCosTranslationResponse &&
					typeof(GetOnuPort8021pCosTranslationResponse).IsAssignableFrom(parent.GetType())
				)
				{
					return ((GetOnuPort8021pCosTranslationResponse)parent).Tables;
				}
				if (
					parent is SetOnuPort8021pCosTranslationRequest &&
					typeof(SetOnuPort8021pCosTranslationRequest).IsAssignableFrom(parent.GetType())
				)
				{
					return ((SetOnuPort8021pCosTranslationRequest)parent).Tables;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}
			/// <inheritdoc/>
			public override void SetValue(object parent, BoundedList<OnuPortCosTable> value)
			{
				if (parent == null)
					throw new ArgumentNullException("parent");
				// Assigning through the Tables setter means a list with different entry bounds
				// throws ArgumentException, just as a direct assignment would.
				if (
					parent is GetOnuPort8021pCosTranslationResponse &&
					typeof(GetOnuPort8021pCosTranslationResponse).IsAssignableFrom(parent.GetType())
				)
				{
					((GetOnuPort8021pCosTranslationResponse)parent).Tables = value;
					return;
				}
				if (
					parent is SetOnuPort8021pCosTranslationRequest &&
					typeof(SetOnuPort8021pCosTranslationRequest).IsAssignableFrom(parent.GetType())
				)
				{
					((SetOnuPort8021pCosTranslationRequest)parent).Tables = value;
					return;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		#endregion 内部クラス

		#region プロパティ

		/// <inheritdoc/>
		public override Type RequestType
		{
			get { return typeof(GetOnuPort8021pCosTranslationRequest); }
		}
		/// <inheritdoc/>
		public override Type ResponseType
		{
			get { return typeof(GetOnuPort8021pCosTranslationResponse); }
		}
		/// <inheritdoc/>
		public override ushort MessageID
		{
			get { return 199; }
		}
		/// <inheritdoc/>
		public override string ShortName
		{
			get { return "GetOnuPort8021pCosTranslation"; }
		}
		/// <inheritdoc/>
		public override string LongName
		{
			get { return "Get ONU Port 802.1p CoS Translation"; }
		}
		/// <inheritdoc/>
		public override string Description
		{
			get { return "Manage ONU port 802.1p CoS Translation"; }
		}
		/// <inheritdoc/>
		public override ICategory Category
		{
			// The framework groups this message under port management.
			get { return Categories.PortManagement; }
		}

		/// <inheritdoc/>
		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				#region Static MessageConverters Instantiation

				// A single converter maps a get request to a message 200 set response, carrying
				// the request's port over through the static ToSetResponse.
				return new IMessageConverter[] {
					new MessageConverter<GetOnuPort8021pCosTranslationRequest, SetOnuPort8021pCosTranslationResponse>(
						"To Set ONU Port 802.1p CoS Translation Response",
						200,
						new MessagePartConverter<GetOnuPort8021pCosTranslationRequest, SetOnuPort8021pCosTranslationResponse>(ToSetResponse)
					),
				};

				#endregion Static MessageConverters Instantiation
			}
		}
		/// <inheritdoc/>
		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				#region Static MessageConverters Instantiation

				// A single converter maps this response to a message 200 set request, so tables
				// that were read can be resent as a write.
				return new IMessageConverter[] {
					new MessageConverter<GetOnuPort8021pCosTranslationResponse, SetOnuPort8021pCosTranslationRequest>(
						"To Set ONU Port 802.1p CoS Translation Request",
						200,
						new MessagePartConverter<GetOnuPort8021pCosTranslationResponse, SetOnuPort8021pCosTranslationRequest>(ToSetRequest)
					),
				};

				#endregion Static MessageConverters Instantiation
			}
		}

		/// <summary>
		/// These static wrappers give the instance conversion methods the one-argument shape that
		/// MessagePartConverter takes.
		/// </summary>
		static SetOnuPort8021pCosTranslationResponse ToSetResponse(GetOnuPort8021pCosTranslationRequest source)
		{
			return source.ToSetResponse();
		}
		static SetOnuPort8021pCosTranslationRequest ToSetRequest(GetOnuPort8021pCosTranslationResponse source)
		{
			return source.ToSetRequest();
		}

		/// <inheritdoc/>
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			#region Static FieldDescriptors Instantiation

			// All four fields are listed in wire order: port, reserved byte, count, then tables.
			return new IFieldDescriptor[] {
				new OnuPortIDFieldDescriptor(),
				new ReservedResponseFieldDescriptor(),
				new TablesCountResponseFieldDescriptor(),
				new TablesResponseFieldDescriptor(),
			};

			#endregion Static FieldDescriptors Instantiation
		}
		/// <inheritdoc/>
		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			#region Static FieldDescriptors Instantiation

			// OnuPort is the only identifying field. The set request's SendResult likewise
			// compares only OnuPort between request and response, and throws
			// IDFieldMismatchException when they differ.
			return new IFieldDescriptor[] {
				new OnuPortIDFieldDescriptor(),
			};

			#endregion Static FieldDescriptors Instantiation
		}
		/// <inheritdoc/>
		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			#region Static FieldDescriptors Instantiation

			// The request side exposes only the port, which is the sole field the get request is
			// read through here.
			return new IFieldDescriptor[] {
				new OnuPortIDFieldDescriptor(),
			};

			#endregion Static FieldDescriptors Instantiation
		}
		/// <inheritdoc/>
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			#region Static FieldDescriptors Instantiation

			// The response exposes the same four fields as GetAllFields, in the same wire order.
			return new IFieldDescriptor[] {
				new OnuPortIDFieldDescriptor(),
				new ReservedResponseFieldDescriptor(),
				new TablesCountResponseFieldDescriptor(),
				new TablesResponseFieldDescriptor(),
			};

			#endregion Static FieldDescriptors Instantiation
		}

		#endregion プロパティ
	}
}
