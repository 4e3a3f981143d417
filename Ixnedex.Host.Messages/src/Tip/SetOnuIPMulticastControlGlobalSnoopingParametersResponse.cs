using System;
using System.CodeDom.Compiler;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using Ixnedex.Host.MessageFramework;
using Utilities;
namespace Ixnedex.Host.Messages.Tip{
	/// <summary>
	/// Sets the global parameter of IGMP/MLD snooping supporting.
	/// Global IGMP/MLD snooping configuring.
	/// </summary>
	public class SetOnuIPMulticastControlGlobalSnoopingParametersResponse : GetOnuIPMulticastControlGlobalSnoopingParametersRequestBase, IMessageResponse, IEquatable<SetOnuIPMulticastControlGlobalSnoopingParametersResponse>
	{
		
		/// <summary>
		/// Constructs a new instance of the <see cref="Ixnedex.Host.Messages.Tip.SetOnuIPMulticastControlGlobalSnoopingParametersResponse" /> class with all fields initialized to default values.
		/// </summary>
		public SetOnuIPMulticastControlGlobalSnoopingParametersResponse()  : base()
		{
		}
		
		ushort IMessagePart.MessageID {
			get { 
				// Must equal the request's ID 433 so the reply pairs with it.
				return 433;
			}
		}
		
		
		/// <summary>Tests to see if two <see cref="SetOnuIPMulticastControlGlobalSnoopingParametersResponse" /> objects are equal.</summary>
		/// <param name="other">The other object to compare with.</param>
		/// <returns>True if the objects are identical, false otherwise.</returns>
		public bool Equals(SetOnuIPMulticastControlGlobalSnoopingParametersResponse other)
		{
			if ((object) other == null) return false;
			// Only the Onu comparison in the base decides equality.
			if (!base.Equals(other)) return false;
			return true;
		}
		
		/// <summary>
		///Serializes the object's fields into the given <see cref="BinaryWriter" />.
		/// </summary>
		/// <param name="writer">
		///The BinaryWriter to pack data into.
		/// </param>
		public override void Pack(BinaryWriter writer)
		{
			// The reply echoes only the ONU address, which SendResult compares against the
			// request.
			base.Pack(writer);
		}
		
		/// <summary>
		///Deserializes the object's fields from the <see cref="BinaryReader" />.
		/// </summary>
		/// <param name="reader">
		///The <see cref="BinaryReader" /> to read from.
		/// </param>
		public override void Unpack(BinaryReader reader)
		{
			// Reads only the 6-byte address.
			base.Unpack(reader);
		}
		
		/// <summary>
		///Determines how many bytes this message will be when it becomes serialized.
		/// </summary>
		/// <returns>
		///The number of bytes this message will take up when serialized in a <see cref="BinaryWriter" />.
		/// </returns>
		public override int GetByteLength()
		{
			// Always 6, taken from the base.
			var retval = base.GetByteLength();
			return retval;
		}
		
		/// <summary>
		///Makes a deep copy of this message.
		/// </summary>
		/// <returns>
		///A copy of the message identical in every way.
		/// </returns>
		public new SetOnuIPMulticastControlGlobalSnoopingParametersResponse Clone()
		{
			var b = new SetOnuIPMulticastControlGlobalSnoopingParametersResponse();
			// Cloned so the copy cannot change this reply's address.
			b.Onu = (MacAddress)this.Onu.Clone();
			return b;
		}
		
		/// <summary>
		/// Forwards to the typed Clone so ICloneable callers get the same deep copy.
		/// </summary>
		object System.ICloneable.Clone()
		{
			return Clone();
		}
		
		/// <summary>
		///Converts a <see cref="SetOnuIPMulticastControlGlobalSnoopingParametersResponse" /> to a <see cref="GetOnuIPMulticastControlGlobalSnoopingParametersRequest" />, using the values of the <see cref="SetOnuIPMulticastControlGlobalSnoopingParametersResponse" /> to fill the fields of the <see cref="GetOnuIPMulticastControlGlobalSnoopingParametersRequest" /> as necessary.
		/// </summary>
		/// <returns>
		///A <see cref="GetOnuIPMulticastControlGlobalSnoopingParametersRequest" />.
		/// </returns>
		public new GetOnuIPMulticastControlGlobalSnoopingParametersRequest ToGetRequest()
		{
			// Builds a get request for the same ONU, for reading back the settings just applied.
			var retval = new GetOnuIPMulticastControlGlobalSnoopingParametersRequest();
			// Cloned so the new request and this reply do not share the address object.
			retval.Onu = (MacAddress)this.Onu.Clone();
			return retval;
		}
		
	}
}
