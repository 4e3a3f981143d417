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
	/// Message 200 - SetOnuPort8021pCosTranslation.
	/// ONU で 802.1p CoS 変換テーブルを管理します. 
	/// Manage ONU port 802.1p CoS translation. 
	/// </summary>
	/// <remarks>
	/// 
	///     Set ONU Port 802.1p CoS Translation
	///     Manage ONU port 802.1p CoS Translation
	/// 
	/// </remarks>
	public sealed class SetOnuPort8021pCosTranslationRequest
		: PackableBase, IMessageRequest, IEquatable<SetOnuPort8021pCosTranslationRequest>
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
		/// Create a <see cref="SetOnuPort8021pCosTranslationRequest"/>.
		/// </summary>
		public SetOnuPort8021pCosTranslationRequest()
		{
			// This starts with an empty port and an empty table list, so the bounds the Tables
			// setter compares against are the defaults of BoundedList.
			onuPort = new PortLabel();
			reserved = 0;
			tables = new BoundedList<OnuPortCosTable>();
		}
		/// <summary>
		/// Create a <see cref="SetOnuPort8021pCosTranslationRequest"/>.
		/// </summary>
		public SetOnuPort8021pCosTranslationRequest(PortLabel onuPort, byte reserved, IEnumerable<OnuPortCosTable> tables) : this()
		{
			OnuPort = onuPort;
			Reserved = reserved;
			// The tables are added to the existing bounded list rather than replacing it, so the
			// list's bounds stay in force. Passing null for tables ends here, after the port and
			// reserved byte are already set.
			Tables.AddRange(tables);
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
				// This is derived from Tables and is sent as one byte. Keep the list within 0–255
				// entries so Unpack reads the same count back.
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
				if (value == null)
					throw new ArgumentNullException();
				// The list's entry bounds must stay the same as those of the list built in the
				// constructor.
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
				return 200;
			}
		}

		#endregion IMessagePart メンバ

		#region 送信メソッド

		/// <summary>
		/// このリクエストメッセージを送信して、其れに対応するレスポンスを受け取ります. 
		/// 表示用に同じ構造の配列を作成し、それを返します. 
		/// Sends this request message and receives the appropriate response. 
		/// Creates an array with the same structure for display and returns it. 
		/// </summary>
		public SetOnuPort8021pCosTranslationRequest.SendResult Send(OltCommunication olt)
		{
			// A fresh Set response object is passed in for the reply to be unpacked into.
			// SendResult then checks that the reply's port matches.
			return new SetOnuPort8021pCosTranslationRequest.SendResult(olt.Send(this, new SetOnuPort8021pCosTranslationResponse()));
		}
		/// <summary>
		/// このリクエストメッセージを送信して、其れに対応するレスポンスを受け取ります. 
		/// 表示用に同じ構造の配列を作成し、それを返します. 
		/// Sends this request message and receives the appropriate response. 
		/// Creates an array with the same structure for display and returns it. 
		/// </summary>
		public SetOnuPort8021pCosTranslationRequest.SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			return new SetOnuPort8021pCosTranslationRequest.SendResult(olt.Send(this, new SetOnuPort8021pCosTranslationResponse(), timeout));
		}
		/// <summary>
		/// このリクエストメッセージを送信して、其れに対応するレスポンスを受け取ります. 
		/// 表示用に同じ構造の配列を作成し、それを返します. 
		/// Sends this request message and receives the appropriate response. 
		/// Creates an array with the same structure for display and returns it. 
		/// </summary>
		public SetOnuPort8021pCosTranslationRequest.SendResult Send(OltCommunication olt, int timeoutMs)
		{
			return new SetOnuPort8021pCosTranslationRequest.SendResult(olt.Send(this, new SetOnuPort8021pCosTranslationResponse(), timeoutMs));
		}

		/// <summary>
		/// 送信結果. 
		/// Transmission result. 
		/// </summary>
		public sealed class SendResult
			: OltCommunicationLib.SendMessageResponse
		{
			#region コンストラクタ

			internal SendResult(OltCommunicationLib.SendMessageResponse result)
				: base(result)
			{
				// The port check only runs on success, so failed sends never throw here. A reply
				// for a different port throws IDFieldMismatchException.
				if (IsSuccess && !Request.OnuPort.Equals(Response.OnuPort))
					throw new IDFieldMismatchException(string.Format("ID field mismatch! OnuPort value was {0}, is now {1}", Request.OnuPort, Response.OnuPort));
			}

			#endregion コンストラクタ

			#region プロパティ

			/// <inheritdoc cref="OltCommunicationLib.SendMessageResponse.Request"/>
			/// <remarks>
			/// リクエスト. 
			/// Request. 
			/// </remarks>
			public new SetOnuPort8021pCosTranslationRequest Request { get { return (SetOnuPort8021pCosTranslationRequest)base.Request; } }

			/// <inheritdoc cref="OltCommunicationLib.SendMessageResponse.Response"/>
			/// <remarks>
			/// レスポンス. 
			/// Response. 
			/// </remarks>
			public new SetOnuPort8021pCosTranslationResponse Response { get { return (SetOnuPort8021pCosTranslationResponse)base.Response; } }

			#endregion プロパティ
		}

		#endregion 送信メソッド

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
		public bool Equals(SetOnuPort8021pCosTranslationRequest other)
		{
			if (other == null)
				return false;
			// The equality rule is the same as the Get response's: port, then Reserved, then the
			// tables entry by entry.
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
			// This uses the same wire layout as the Get response, which lets ToGetResponse and
			// ToSetRequest copy the fields one for one.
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
			OnuPort.Unpack(reader);
			Reserved = reader.ReadByte();
			// The count is one byte (0–255). A count of 0 leaves Tables empty after the Clear.
			int commonCounter1 = reader.ReadByte();
			// Clearing first keeps a reused instance from keeping tables from an earlier Unpack.
			Tables.Clear();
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
			// The length is the port, plus 2 bytes for Reserved and the count, plus each table.
			// For example, a 4-byte port with no tables gives 6.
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
		public SetOnuPort8021pCosTranslationRequest Clone()
		{
			// The port and tables are deep-copied so edits to the clone don't reach this request.
			SetOnuPort8021pCosTranslationRequest clone = new SetOnuPort8021pCosTranslationRequest();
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
			return Clone();
		}

		#endregion 交換メソッド

		#region 変換メソッド

		/// <summary>
		/// Construct a new <see cref="GetOnuPort8021pCosTranslationResponse"/> based on the values of this <see cref="SetOnuPort8021pCosTranslationRequest"/>.
		/// </summary>
		/// <returns>New <see cref="GetOnuPort8021pCosTranslationResponse"/>.</returns>
		public GetOnuPort8021pCosTranslationResponse ToGetResponse()
		{
			GetOnuPort8021pCosTranslationResponse response = new GetOnuPort8021pCosTranslationResponse();
			// This gives the Get response form of the values being written, with cloned port and
			// tables.
			response.OnuPort = OnuPort.Clone();
			response.Reserved = Reserved;
			response.Tables = Tables.Clone();
			return response;
		}

		#endregion 変換メソッド
	}
}
