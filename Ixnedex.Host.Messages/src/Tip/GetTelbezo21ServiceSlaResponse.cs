using System;
using System.IO;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Gets a TELBEZO 2.1 service SLA
	/// </summary>
	public class GetTelbezo21ServiceSlaResponse : GetTelbezo21ServiceSlaResponseBase, IMessageResponse, IEquatable<GetTelbezo21ServiceSlaResponse>
	{
		public GetTelbezo21ServiceSlaResponse()
		{
		}

		#region IMessagePart Members

		/// <summary>
		/// Must stay equal to the request's 586 so the two are handled as one exchange.
		/// </summary>
		UInt16 IMessagePart.MessageID
		{
			get { return 586; }
		}
		#endregion

		
		#region IEquatable<GetTelbezo21ServiceSlaResponse> Members

		/// <summary>
		/// Indicates whether the current object is equal to another object of the same type.
		/// </summary>
		/// <param name="other">An object to compare with this object.</param>
		/// <returns>
		/// true if the first parameter equals the second, false otherwise.
		/// </returns>
		public bool Equals( GetTelbezo21ServiceSlaResponse other )
		{
			if( other == null ) { return false; }
			if( ! base.Equals( other ) ) { return false; }
			return true;

		}
		#endregion
		#region IPackable Members

		public override void Pack( BinaryWriter writer )
		{
			base.Pack( writer );
			return;
		}

		public override void Unpack( BinaryReader reader )
		{
			base.Unpack( reader );
			return;
		}

		#endregion

		#region IHasByteLength Members

		public override Int32 GetByteLength()
		{
			Int32 length = base.GetByteLength();
			return length;
		}

		#endregion

		#region ICloneable Members

		/// <summary>
		/// TargetOnu and Services are cloned so the copy does not share them with this instance.
		/// The other fields are assigned directly. A null TargetOnu or Services throws here.
		/// </summary>
		public new GetTelbezo21ServiceSlaResponse Clone()
		{
			GetTelbezo21ServiceSlaResponse clone = new GetTelbezo21ServiceSlaResponse();
			clone.TargetOnu = this.TargetOnu.Clone();
			clone.OperServiceDba = this.OperServiceDba;
			clone.Scheme = this.Scheme;
			clone.Priority = this.Priority;
			clone.CycleLength = this.CycleLength;
			clone.Services = this.Services.Clone();
			return clone;
		}

		/// <summary>
		/// Creates a new object that is a copy of the current instance.
		/// </summary>
		/// <returns>
		/// A new object that is a copy of this instance.
		/// </returns>
		Object ICloneable.Clone()
		{
			return this.Clone();
		}
		#endregion

		/// <summary>
		/// Clones the response parameters into a set request
		/// </summary>
		/// <returns>A SetTelbezo21ServiceSlaRequest</returns>
		public SetTelbezo21ServiceSlaRequest ToSetRequest()
		{
			var setRequest = new SetTelbezo21ServiceSlaRequest();
			setRequest.TargetOnu = TargetOnu.Clone();
			setRequest.OperServiceDba = OperServiceDba;
			setRequest.Scheme = Scheme;
			setRequest.Priority = Priority;
			setRequest.CycleLength = CycleLength;
			setRequest.Services = Services.Clone();

			return setRequest;
		}
	}
}
