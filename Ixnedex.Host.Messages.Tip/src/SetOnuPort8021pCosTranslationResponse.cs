#region Using Directives

using System;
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
	public sealed class SetOnuPort8021pCosTranslationResponse
		: PackableBase, IMessageResponse, IEquatable<SetOnuPort8021pCosTranslationResponse>
	{
		#region 内部フィールド

		/// <summary>
		/// ONU port to manage
		/// </summary>
		PortLabel onuPort;

		#endregion 内部フィールド

		#region コンストラクタ

		/// <summary>
		/// Create a <see cref="SetOnuPort8021pCosTranslationResponse"/>.
		/// </summary>
		public SetOnuPort8021pCosTranslationResponse()
		{
			// The Set response carries only the port, which SendResult compares with the request's
			// port.
			onuPort = new PortLabel();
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
				// A null port is rejected because Pack, Equals and the SendResult check all read
				// OnuPort without checking it.
				if (value == null)
					throw new ArgumentNullException();
				onuPort = value;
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
				// This shares ID 200 with SetOnuPort8021pCosTranslationRequest, because request
				// and response are the two halves of one message.
				return 200;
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
		public bool Equals(SetOnuPort8021pCosTranslationResponse other)
		{
			if (other == null)
				return false;
			// Equality rests on the port alone, since that is the only field.
			if (OnuPort.Equals(other.OnuPort))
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
			// The reply body is only the packed port, so its length equals the port's length.
			OnuPort.Pack(writer);
		}
		/// <summary>
		/// Unpack this message from a binary data stream.
		/// </summary>
		/// <param name="reader">The <see cref="System.IO.BinaryReader"/> to unpack the message from.</param>
		public override void Unpack(System.IO.BinaryReader reader)
		{
			// The port is unpacked in place into the existing PortLabel instance.
			OnuPort.Unpack(reader);
		}
		/// <summary>
		/// Get the total byte length of the packed data for this object.
		/// </summary>
		/// <returns>Total byte length of this part.</returns>
		public int GetByteLength()
		{
			int length = 0;
			length += OnuPort.GetByteLength();
			return length;
		}

		/// <summary>
		/// Perform a (deep) copy of this object.
		/// </summary>
		/// <returns>A (deep) copy of this object.</returns>
		public SetOnuPort8021pCosTranslationResponse Clone()
		{
			SetOnuPort8021pCosTranslationResponse clone = new SetOnuPort8021pCosTranslationResponse();
			clone.OnuPort = OnuPort.Clone();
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
		/// Construct a new <see cref="GetOnuPort8021pCosTranslationRequest"/> based on the values of this <see cref="SetOnuPort8021pCosTranslationResponse"/>.
		/// </summary>
		/// <returns>New <see cref="GetOnuPort8021pCosTranslationRequest"/>.</returns>
		public GetOnuPort8021pCosTranslationRequest ToGetRequest()
		{
			GetOnuPort8021pCosTranslationRequest request = new GetOnuPort8021pCosTranslationRequest();
			// The port is cloned so the new Get request can be changed without affecting this
			// response.
			request.OnuPort = OnuPort.Clone();
			return request;
		}

		#endregion 変換メソッド
	}
}
