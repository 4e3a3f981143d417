#region

using System;
using System.IO;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;

#endregion

namespace Ixnedex.Host.Messages.Version1
{
	/// <summary>
	/// </summary>
	public class SetSlaResponse : SetSlaResponseBase,
	                              IMessageResponse,
	                              IEquatable<SetSlaResponse>
	{
		/// <summary>
		///     Initializes a new instance of the <see cref="SetSlaResponse" /> class.
		/// </summary>
		public SetSlaResponse() {}

		#region IMessagePart Members

		/// <summary>
		/// Uses the same message ID, 114, as SetSlaRequest.
		/// </summary>
		UInt16 IMessagePart.MessageID { get { return 114; } }

		#endregion
		#region IEquatable<SetSlaResponse> Members

		/// <summary>
		///     Determines whether [is equal to] [the specified OTHER].
		/// </summary>
		/// <param name="other"> The OTHER. </param>
		/// <returns> <c> true </c> if [is equal to] [the specified OTHER]; otherwise, <c> false </c> . </returns>
		public bool Equals(SetSlaResponse other)
		{
			//Check whether the compared object is null.
			if(ReferenceEquals(other, null)) return false;
			return base.Equals(other);
		}

		#endregion

		/// <summary>
		///     Packs the object data into a byte array.
		/// </summary>
		/// <param name="writer"> The writer. </param>
		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
		}

		/// <summary>
		///     Unpacks the object data from the binary reader.
		/// </summary>
		/// <param name="reader"> The reader. </param>
		public override void Unpack(BinaryReader reader)
		{
			base.Unpack(reader);
		}

		/// <summary>
		///     Gets the expected byte length of the object that should be allocated for packing the object..
		/// </summary>
		/// <returns> </returns>
		public override int GetByteLength()
		{
			var len = base.GetByteLength();
			return len;
		}

		/// <summary>
		///     Creates a new object that is a copy of the current instance.
		/// </summary>
		/// <returns> A new object that is a copy of this instance. </returns>
		public SetSlaResponse Clone()
		{
			var ret = new SetSlaResponse();
			// Only Target and Dir are copied; Target is cloned so the copy does not share it.
			ret.Target = Target.Clone();
			ret.Dir = Dir;
			return ret;
		}
		#region ICloneable Members

		object ICloneable.Clone()
		{
			return Clone();
		}

		#endregion

		/// <summary>
		///     Returns a new request for getting this SLA
		/// </summary>
		/// <returns> </returns>
		public GetSlaRequest ToGetRequest()
		{
			// Builds a get-request for the same Target and Dir, with Target cloned so the two stay
			// independent.
			var request = new GetSlaRequest();
			request.Target = Target.Clone();
			request.Dir = Dir;
			return request;
		}
	}
}
