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
	/// Manage DBA polling rate (high-resolution us)
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("MessageCompiler", "$Revision$")]/// <summary>
	/// SetDbaPollingRateHighResolutionResponse
	/// </summary>
	public class SetDbaPollingRateHighResolutionResponse : GetDbaPollingRateHighResolutionRequestBase, IMessageResponse, IEquatable<SetDbaPollingRateHighResolutionResponse>
	{

		/// <summary>
		///   Initializes a new instance of the <see cref="SetDbaPollingRateHighResolutionResponse" /> class.
		/// </summary>
		public SetDbaPollingRateHighResolutionResponse()
			: base()
		{
		}


		#region IMessagePart Implementation

		/// <summary>
		/// Gets the message id.
		/// </summary>
		/// <value>The message id.</value>
		MessageTypeId IMessagePart.MessageID { get { return 0x00AB; } }

		#endregion

		#region IEquatable<SetDbaPollingRateHighResolutionResponse> Members

		/// <summary>
		/// Indicates whether the current object is equal to another object of the same type.
		/// </summary>
		/// <param name="other">An object to compare with this object.</param>
		/// <returns>
		/// true if the current object is equal to the <paramref name="other"/> parameter; otherwise, false.
		///   
		/// </returns>
		public bool Equals ( SetDbaPollingRateHighResolutionResponse other )
		{
			if ( null == other )
				return false;

			// The base holds no fields here, so equality rests on the base comparison.
			return base.Equals (other);
		}//fn Equals ( SetDbaPollingRateHighResolutionResponse other )

		#endregion				/// <summary>
		/// Pack the object into a binary writer.
		/// </summary>
		/// <param name="writer">The writer to pack the object into.</param>
		public override void Pack(global::System.IO.BinaryWriter writer)
		{
			// This response carries no payload of its own.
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
		public SetDbaPollingRateHighResolutionResponse Clone()
		{
			 // An empty instance is a full copy because there are no fields.
			 SetDbaPollingRateHighResolutionResponse myClass = new  SetDbaPollingRateHighResolutionResponse();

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
		/// Build <see cref="GetDbaPollingRateHighResolutionRequest" />
		/// from fields in this response
		/// </summary>
		public 
GetDbaPollingRateHighResolutionRequest
			ToGetRequest()
		{
			
GetDbaPollingRateHighResolutionRequest
			 instance = new  GetDbaPollingRateHighResolutionRequest();
			// The read request has no parameters.
			return instance;
		}//fn GetDbaPollingRateHighResolutionRequest ToGetRequest()
	}
}//ns
