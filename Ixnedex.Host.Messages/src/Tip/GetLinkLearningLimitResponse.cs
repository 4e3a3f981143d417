/*
 * Response part of message 0x021C. Link, LearningEntryLimit and their 8-byte layout come from
 * GetLinkLearningLimitResponseBase, so Pack, Unpack, Equals and GetByteLength defer to it.
 */
using System;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
	public class GetLinkLearningLimitResponse :  GetLinkLearningLimitResponseBase, IMessageResponse, ICloneable, IEquatable<GetLinkLearningLimitResponse>
	{
		#region Constructors

		
		/// <summary>
		/// Initializes a new instance of the <see cref="GetLinkLearningLimitResponse"/> class.
		/// </summary>
		public GetLinkLearningLimitResponse()
		{
		
		}

	
		#endregion

		#region IMessageResponse Members

		UInt16 IMessagePart.MessageID
		{
			get { return 0x021C; }
		}


		#endregion
		#region IEquatable<GetLinkLearningLimitResponse> Members

		public bool Equals(GetLinkLearningLimitResponse other)
		{
			if (other == null)
				return false;

			return base.Equals(other);
		}
		#endregion

		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
		}

		public override void Unpack(BinaryReader reader)
		{
			base.Unpack(reader);
		}


		public override int GetByteLength()
		{
			int len = base.GetByteLength();

			return len;
		}

		#region ICloneable Members

		public GetLinkLearningLimitResponse Clone()
		{
			GetLinkLearningLimitResponse copy = new GetLinkLearningLimitResponse();
			// Link is passed through MacAddress.Clone, while the UInt16 limit is copied as a
			// value.
			copy.Link = Link.Clone();
			copy.LearningEntryLimit = LearningEntryLimit;

			return copy;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}
		#endregion

#pragma warning disable 612, 618

		/// <summary>
		/// Turns a read result into a Set request with the same Link and limit, so the value can be
		/// written back. Obsolete-member warnings 612 and 618 are silenced around it.
		/// </summary>
		public SetLinkLearningLimitRequest ToSetRequest()
		{
			var copy = new SetLinkLearningLimitRequest();
			copy.Link = Link.Clone();
			copy.LearningEntryLimit = LearningEntryLimit;
			return copy;
		}
#pragma warning restore 612, 618
	}
}
