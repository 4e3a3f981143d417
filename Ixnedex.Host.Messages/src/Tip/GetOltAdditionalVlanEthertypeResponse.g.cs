using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Contains the new OLT VLAN parameters.
	/// 
	/// This is a one way message from the OLT to the host.
	/// </summary>
	public class GetOltAdditionalVlanEthertypeResponse : GetOltAdditionalVlanEthertypeResponseBase, IMessageResponse, ICloneable, IEquatable<GetOltAdditionalVlanEthertypeResponse>
	{
		public GetOltAdditionalVlanEthertypeResponse() : base() {}

        ushort IMessagePart.MessageID { get { return 130; } }

		#region Equals
		
		/// <summary>
		/// Provides an equality comparison between two instances
		/// of GetOltAdditionalVlanEthertypeResponse.  Returns <c>true</c>
		/// if the property values of the two instances are equal.  This method
		/// is useful for creating collections of GetOltAdditionalVlanEthertypeResponse
		/// instances, as the collection will use this method to check
		/// equality between the items in the collection.
		/// </summary>
		/// <param name="other">
		/// The GetOltAdditionalVlanEthertypeResponse to compare to.
		/// </param>
		/// <returns>
		/// <c>true</c> if the property values are the same; <c>false</c> if otherwise.
		/// </returns>
		public new bool Equals(GetOltAdditionalVlanEthertypeResponse other)
		{
			if(other == null) return false;
			return base.Equals(other);
		}
		#endregion
		
        #region Packable Methods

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
            int length = base.GetByteLength();

            return length;
        }

		#endregion

		#region Descriptor Methods

		#endregion
		#region Clone
		/// <summary>
		/// Creates a new GetOltAdditionalVlanEthertypeResponse that is a deep
		/// copy of this instance.  The new un-packable items list will contain any deep-copied
		/// values.  The new arbitrary data will be a reference copy.
		/// </summary>
		/// <returns>
		/// The new GetOltAdditionalVlanEthertypeResponse object, cast as an object.
		/// </returns>
		public new GetOltAdditionalVlanEthertypeResponse Clone()
		{
			var tmp = new GetOltAdditionalVlanEthertypeResponse();
				tmp.CvlanEtherType = this.CvlanEtherType;
				tmp.UseCvlanUp = this.UseCvlanUp;
				tmp.UseCvlanDown = this.UseCvlanDown;
				tmp.SvlanEtherType = this.SvlanEtherType;
			return tmp;
		}

		object ICloneable.Clone() { return Clone(); }
		#endregion

		#region GenerateRequest

		public SetOltAdditionalVlanEthertypeRequest ToSetRequest()
		{
			var msg = new SetOltAdditionalVlanEthertypeRequest();
				msg.CvlanEtherType = this.CvlanEtherType;
				msg.UseCvlanUp = this.UseCvlanUp;
				msg.UseCvlanDown = this.UseCvlanDown;
				msg.SvlanEtherType = this.SvlanEtherType;
			return msg;
		}

		#endregion

	}
}
