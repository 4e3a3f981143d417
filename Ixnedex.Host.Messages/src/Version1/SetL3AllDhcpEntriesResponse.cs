using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;
using Ixnedex.Host.Messages.Version1.Structures;

namespace Ixnedex.Host.Messages.Version1
{
	// Setting used by body class - they should match!
	using MessageTypeId = System.UInt16;

	/// <summary>
	/// Manage the entire collection of OLT L3 entries at once
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("MessageCompiler", "$Revision$")]/// <summary>
	/// SetL3AllDhcpEntriesResponse
	/// </summary>
	public class SetL3AllDhcpEntriesResponse : GetL3AllDhcpEntriesRequestBase, IMessageResponse, IEquatable<SetL3AllDhcpEntriesResponse>
	{

		/// <summary>
		///   Initializes a new instance of the <see cref="SetL3AllDhcpEntriesResponse" /> class.
		/// </summary>
		public SetL3AllDhcpEntriesResponse()
			: base()
		{
		}


		#region IMessagePart Implementation

		/// <summary>
		/// Gets the message id.
		/// </summary>
		/// <value>The message id.</value>
		MessageTypeId IMessagePart.MessageID { get { return 0x00B3; } }

		#endregion

		#region IEquatable<SetL3AllDhcpEntriesResponse> Members

		/// <summary>
		/// Indicates whether the current object is equal to another object of the same type.
		/// </summary>
		/// <param name="other">An object to compare with this object.</param>
		/// <returns>
		/// true if the current object is equal to the <paramref name="other"/> parameter; otherwise, false.
		///   
		/// </returns>
		public bool Equals ( SetL3AllDhcpEntriesResponse other )
		{
			// A null argument compares unequal.
			if ( null == other )
				return false;

			return base.Equals (other);
		}//fn Equals ( SetL3AllDhcpEntriesResponse other )

		#endregion				/// <summary>
		/// Pack the object into a binary writer.
		/// </summary>
		/// <param name="writer">The writer to pack the object into.</param>
		public override void Pack(global::System.IO.BinaryWriter writer)
		{
			// The response layout comes from the read-request base, and this class adds no fields.
			base.Pack(writer);
		}//fn Pack ( BinaryWriter writer )

		/// <summary>
		/// Unpack the object from a binary reader.
		/// </summary>
		/// <param name="reader">The reader to unpack the object from.</param>
		public override void Unpack(global::System.IO.BinaryReader reader)
		{
			base.Unpack(reader);
		}//fn Unpack ( BinaryReader reader )

		#region Utilities.IHasByteLength Implementation
		/// <summary>
		/// Return the number of bytes of packable data this object
		/// contains.  This value should remain valid for the current
		/// state of the object and don't need to be valid unless at the time
		/// the byte length value is used.
		/// </summary>	
		/// <returns>
		/// The number of bytes of packable data in this object.
		/// </returns>
		public override int GetByteLength()
		{
			int byteLength = base.GetByteLength();

			return byteLength;

		}//fn GetByteLength() 
    #endregion

		#region ICloneable  Implementation

		/// <summary>
		/// Clone the current instance.
		/// </summary>
		/// <returns>
		/// The clone of the object.
		/// </returns>
		public SetL3AllDhcpEntriesResponse Clone()
		{
			 // A fresh instance is a full copy because the response carries no fields.
			 SetL3AllDhcpEntriesResponse myClass = new  SetL3AllDhcpEntriesResponse();

			return myClass;
		}//fn Clone()

		/// <summary>
		/// Creates a new object that is a copy of the current instance.
		/// </summary>	
		/// <returns>
		/// A new object that is a copy of this instance.
		///   
		/// </returns>
		object ICloneable.Clone()
		{
			return (object)this.Clone();
		}//fn ICloneable.Clone()
		#endregion	/// <summary>
		/// Build <see cref="GetL3AllDhcpEntriesRequest" />
		/// from fields in this response
		/// </summary>
		public 
GetL3AllDhcpEntriesRequest
			ToGetRequest()
		{
			
// The read request has no parameters, so an empty instance is complete.
GetL3AllDhcpEntriesRequest
			 instance = new  GetL3AllDhcpEntriesRequest();
			return instance;
		}//fn GetL3AllDhcpEntriesRequest ToGetRequest()
	}
}//ns
