using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using Utilities;
using Ixnedex.Host.Messages.Version1.Structures;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Version1 {
  ///<summary>
  ///Base class containing all fields for messages within the AddTelbezoOnuPortMulticastGroups message family, this is the AddTelbezoOnuPortMulticastGroupsRequestBase
  ///</summary>
  public class AddTelbezoOnuPortMulticastGroupsRequestBase : PackableNotifyBase, IEquatable<AddTelbezoOnuPortMulticastGroupsRequestBase> {
    /// <summary>
    /// Identity field of the message; the send result requires the response to echo the same value
    /// back.
    /// </summary>
    private TelbezoOnuPortLabel targetPort;											 
    /// <summary>
    /// Declared as the abstract list base; the default constructor puts in the unknown-kind list,
    /// and Unpack replaces the whole instance with whatever kind the stream holds.
    /// </summary>
    private TelbezoMulticastGroupListBase groups;											 
    		
    ///<summary>
		///Default constructor for AddTelbezoOnuPortMulticastGroupsRequestBase
    ///</summary>
    public AddTelbezoOnuPortMulticastGroupsRequestBase() {
      // Both fields start as non-null objects so Pack, Equals and GetByteLength work on a freshly
      // built message, and so Unpack has a label to fill in place.
      this.targetPort = new TelbezoOnuPortLabel();
      this.groups = new TelbezoMulticastGroupListUnknown();
    }

    ///<summary>
    ///
		///Construct a AddTelbezoOnuPortMulticastGroupsRequestBase with all fields.
		/// 
		///</summary>
    public AddTelbezoOnuPortMulticastGroupsRequestBase(TelbezoOnuPortLabel targetPort, TelbezoMulticastGroupListBase groups)
    :this()  {
      // Goes through the setters, so a null argument throws ArgumentNullException after the
      // defaults from this() are already set.
      TargetPort = targetPort;
      Groups = groups;
    }
		
    ///<summary>
    ///Access the TargetPort field of type TelbezoOnuPortLabel
    ///</summary>
    public TelbezoOnuPortLabel TargetPort {
      get { return this.targetPort; }
      set {
        // Reference comparison: assigning the same instance raises no change event, and this check
        // comes before the null test, which is never reached with a null when the current value is
        // non-null.
        if(value == this.TargetPort) { return; }
        if(value == null) {
          throw new ArgumentNullException();
        }
        this.targetPort = value;
        // Raised only after the field is stored, so listeners read the new value.
        this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("TargetPort"));
      }
    }
		
    ///<summary>
    ///Access the Groups field of type TelbezoMulticastGroupListBase
    ///</summary>
    public TelbezoMulticastGroupListBase Groups {
      get { return this.groups; }
      set {
        // Same rule as TargetPort: the same instance is ignored, null throws, and any other value
        // raises "Groups".
        if(value == this.Groups) { return; }
        if(value == null) {
          throw new ArgumentNullException();
        }
        this.groups = value;
        this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Groups"));
      }
    }
		
    ///<summary>
    ///Determine if this is equal to another AddTelbezoOnuPortMulticastGroupsRequestBase object
    ///</summary>
    ///<param name="other">The object to compare to this object</param>
    ///<returns>If the objects are equal</returns>
    public bool Equals(AddTelbezoOnuPortMulticastGroupsRequestBase other) {
      if(other==null) {
        return false;
      }
      // Assumes both TargetPort values are non-null; the setters keep that true unless a subclass
      // writes the field directly.
      if(!TargetPort.Equals(other.TargetPort)) {
        return false;
      }
      if(!Groups.Equals(other.Groups)) {
        return false;
      }
      return true;
    }
		
    ///<summary>
    ///Pack this object into a BinaryWriter
    ///</summary>
    ///<param name="writer">BinaryWriter to use when packing.</param>
    ///<exception cref="System.IO.IOException">Thrown when a general IO error occurs.</exception>
    ///<exception cref="System.ObjectDisposedException">Thrown when the BinaryWriter has already be closed.</exception>
    public override void Pack(BinaryWriter writer) {
		
			// Pack field "TargetPort" of type TelbezoOnuPortLabel
			this.TargetPort.Pack(writer);
  		
			// Pack field "Groups" of type TelbezoMulticastGroupListBase
			this.Groups.Pack(writer);
   		
		}
    ///<summary>
    ///Unpack the binary data from a BinaryReader populating this object
    ///</summary>
    ///<param name="reader">BinaryReader to use when unpacking.</param>
    ///<exception cref="MessageUnpackException">Thrown if there was an error unpacking this object.</exception>
    ///<exception cref="System.IO.IOException">Thrown when a general IO error occurs.</exception>
    ///<exception cref="System.ObjectDisposedException">Thrown when the BinaryReader has already be closed.</exception>
    public override void Unpack(BinaryReader reader) {
        
		// Unpack field "TargetPort" of type TelbezoOnuPortLabel
		try {
      // TargetPort is filled in place rather than replaced, so no change event is raised for it
      // and any holder of the old reference sees the new contents.
      TargetPort.Unpack(reader);
 		} catch (MessageUnpackException exc) {
			// Rewraps the failure so the reported path begins with this field's name, followed by
			// the inner failure path.
			throw new MessageUnpackException( "TargetPort", exc.FailurePath );
 		}
			
		// Unpack field "Groups" of type TelbezoMulticastGroupListBase
		try {
      // Replaced rather than filled because the list kind is only known after reading the stream;
      // this goes through the setter and can raise a change event.
      Groups = TelbezoMulticastGroupListBase.StaticUnpack (reader);
 		} catch (MessageUnpackException exc) {
			// A failure here leaves TargetPort already overwritten from the stream, so a failed
			// Unpack can leave the object half updated.
			throw new MessageUnpackException( "Groups", exc.FailurePath );
 		}
		}
    ///<summary>
    ///Calculate the number of bytes required to store this object
    ///</summary>
		///<returns>The number of bytes the this message uses when it is on disk (or over the network).</returns>
    public virtual Int32 GetByteLength() {
      // Fixed part plus variable part: for example, an 8-byte port label and a group list
      // reporting 20 bytes give 28.
      Int32 length = 0;
	    
			// TargetPort value of type TelbezoOnuPortLabel
			length += 8;
  		
			// Groups variable length of type TelbezoMulticastGroupListBase
			length += Groups.GetByteLength();
   		
      // Must agree with what Pack writes, or a framing layer that relies on this length will
      // misread the stream.
      return length; 
		}
  }
			
  ///<summary>
  ///The DeleteTelbezoOnuPortMulticastGroups request message. This extends the AddTelbezoOnuPortMulticastGroupsRequestBase class. This class has methods specific to sending the DeleteTelbezoOnuPortMulticastGroups request.
  ///</summary>
  public class DeleteTelbezoOnuPortMulticastGroupsRequest : AddTelbezoOnuPortMulticastGroupsRequestBase, IMessageRequest, IEquatable<DeleteTelbezoOnuPortMulticastGroupsRequest> {
		
		///<summary>
		///Default constructor for DeleteTelbezoOnuPortMulticastGroupsRequest
    ///</summary>
    public DeleteTelbezoOnuPortMulticastGroupsRequest()
    : base() {;    }
		
    ///<summary>
    ///Constructor for DeleteTelbezoOnuPortMulticastGroupsRequest that takes parameters for all fields, including those inhereted from AddTelbezoOnuPortMulticastGroupsRequestBase
    ///</summary>
    public DeleteTelbezoOnuPortMulticastGroupsRequest(TelbezoOnuPortLabel targetPort, TelbezoMulticastGroupListBase groups)
		:this() {    
      // Sets the same properties as the base constructor with arguments, with the same null
      // checks.
      this.TargetPort = targetPort;
      this.Groups = groups;
    }
		
	
    ///<summary>
    ///Logical ID of this message request, which will also match the logical ID of the message response
    ///</summary>
		ushort IMessagePart.MessageID {
			// Shared with the response class and the descriptor; the three values must stay equal
			// for requests and responses to be matched.
			get { return 281; }
		}
		
    ///<summary>
    ///Send this DeleteTelbezoOnuPortMulticastGroupsRequest through the OltCommunication object. Does not throw communication errors.
    ///</summary>
		///<returns>Contains the DeleteTelbezoOnuPortMulticastGroupsRequest sent, the matched DeleteTelbezoOnuPortMulticastGroupsResponse if communication succeeded, and communication error flags.</returns>
    public DeleteTelbezoOnuPortMulticastGroupsRequest.SendResult TrySend(OltCommunication olt) {
			// Hands over a fresh, empty response for the channel to fill; the SendResult
			// constructor may still throw IDFieldMismatchException even on this non-throwing path.
			return new DeleteTelbezoOnuPortMulticastGroupsRequest.SendResult( olt.Send( this, new DeleteTelbezoOnuPortMulticastGroupsResponse() ) );
    }

    ///<summary>
    ///Send this DeleteTelbezoOnuPortMulticastGroupsRequest through the OltCommunication object. Throws communication errors.
    ///</summary>
		///<returns>Contains the DeleteTelbezoOnuPortMulticastGroupsRequest sent and the matched DeleteTelbezoOnuPortMulticastGroupsResponse.</returns>
    public DeleteTelbezoOnuPortMulticastGroupsRequest.SendResult Send(OltCommunication olt) {
      // Same as TrySend, then turns any error flags carried in the result into exceptions.
      DeleteTelbezoOnuPortMulticastGroupsRequest.SendResult result = TrySend(olt);
      result.ThrowErrorExceptions();
      return result;
    }

    ///<summary>
    ///Send this DeleteTelbezoOnuPortMulticastGroupsRequest through the OltCommunication object with a user-defined timeout. Does not throw communication errors.
    ///</summary>
		///<returns>Contains the DeleteTelbezoOnuPortMulticastGroupsRequest sent, the matched DeleteTelbezoOnuPortMulticastGroupsResponse if communication succeeded, and any communication error flags.</returns>
    public DeleteTelbezoOnuPortMulticastGroupsRequest.SendResult TrySend(OltCommunication olt, TimeSpan timeout) {
      // Same as TrySend(olt), but with the caller's timeout instead of the channel's own.
      return new DeleteTelbezoOnuPortMulticastGroupsRequest.SendResult( olt.Send( this, new DeleteTelbezoOnuPortMulticastGroupsResponse(), timeout ) );
    }

    ///<summary>
    ///Send this DeleteTelbezoOnuPortMulticastGroupsRequest through the OltCommunication object with a user-defined timeout. Throws communication errors.
    ///</summary>
		///<returns>Contains the DeleteTelbezoOnuPortMulticastGroupsRequest sent and the matched DeleteTelbezoOnuPortMulticastGroupsResponse.</returns>
    public DeleteTelbezoOnuPortMulticastGroupsRequest.SendResult Send(OltCommunication olt, TimeSpan timeout) {
      DeleteTelbezoOnuPortMulticastGroupsRequest.SendResult result = TrySend(olt, timeout);
      result.ThrowErrorExceptions();
      return result;
    }

    ///<summary>
    ///Send this DeleteTelbezoOnuPortMulticastGroupsRequest through the OltCommunication object with a user-defined timeout in milliseconds. Does not throw communication errors.
    ///</summary>
		///<returns>Contains the DeleteTelbezoOnuPortMulticastGroupsRequest sent, the matched DeleteTelbezoOnuPortMulticastGroupsResponse if communication succeeded, and any communication error flags.</returns>
    public DeleteTelbezoOnuPortMulticastGroupsRequest.SendResult TrySend(OltCommunication olt, Int32 timeoutMs) {
			// Timeout given in milliseconds and passed straight to the channel.
			return new DeleteTelbezoOnuPortMulticastGroupsRequest.SendResult( olt.Send( this, new DeleteTelbezoOnuPortMulticastGroupsResponse(), timeoutMs ) );
    }

    ///<summary>
    ///Send this DeleteTelbezoOnuPortMulticastGroupsRequest through the OltCommunication object with a user-defined timeout in milliseconds. Throws communication errors.
    ///</summary>
    ///<returns>Contains the DeleteTelbezoOnuPortMulticastGroupsRequest sent and the matched DeleteTelbezoOnuPortMulticastGroupsResponse.</returns>
    public DeleteTelbezoOnuPortMulticastGroupsRequest.SendResult Send(OltCommunication olt, Int32 timeoutMs) {
      DeleteTelbezoOnuPortMulticastGroupsRequest.SendResult result = TrySend(olt, timeoutMs);
      result.ThrowErrorExceptions();
      return result;
    }
		
    ///<summary>
    ///Determine if this is equal to another DeleteTelbezoOnuPortMulticastGroupsRequest object
    ///</summary>
    ///<param name="other">The object to compare to this object</param>
    ///<returns>If the objects are equal</returns>
    public bool Equals(DeleteTelbezoOnuPortMulticastGroupsRequest other) {
      if(other==null) {
        return false;
      }

      // Only compares fields; a base-typed object of another subclass with the same fields would
      // also count as equal through the base overload.
      return base.Equals(other);
    }
		
    ///<summary>
    ///Pack this object into a BinaryWriter
    ///</summary>
    ///<param name="writer">BinaryWriter to use when packing.</param>
    ///<exception cref="System.IO.IOException">Thrown when a general IO error occurs.</exception>
    ///<exception cref="System.ObjectDisposedException">Thrown when the BinaryWriter has already be closed.</exception>
    public override void Pack(BinaryWriter writer) {
		
			// Packing fields inherited from AddTelbezoOnuPortMulticastGroupsRequestBase
			base.Pack(writer);
			
		}
		
    ///<summary>
    ///Unpack the binary data from a BinaryReader populating this object
    ///</summary>
    ///<param name="reader">BinaryReader to use when unpacking.</param>
    ///<exception cref="MessageUnpackException">Thrown if there was an error unpacking this object.</exception>
    ///<exception cref="System.IO.IOException">Thrown when a general IO error occurs.</exception>
    ///<exception cref="System.ObjectDisposedException">Thrown when the BinaryReader has already be closed.</exception>
    public override void Unpack(BinaryReader reader) {
   		
			// Unpack fields inherited from AddTelbezoOnuPortMulticastGroupsRequestBase
			base.Unpack(reader);
			
		}

    ///<summary>
    ///Calculate the number of bytes required to store this object
    ///</summary>
		///<returns>The number of bytes the this message uses when it is on disk (or over the network).</returns>
    public override Int32 GetByteLength() {
      Int32 length = 0;
	    
			// Calculating size of inherited fields
			length += base.GetByteLength();
  		
      // No fields of its own, so the length is exactly the base length.
      return length; 
		}
		
    ///<summary>
    ///Make a deep copy of this object.
    ///</summary>
    ///<returns>A deep copy of this instance.</returns>
    public DeleteTelbezoOnuPortMulticastGroupsRequest Clone() {
      DeleteTelbezoOnuPortMulticastGroupsRequest clone = new DeleteTelbezoOnuPortMulticastGroupsRequest();
    	
		
			// Clones the port label and the group list so the copy shares no mutable state with
			// this request.
			clone.TargetPort = this.TargetPort.Clone();
  		
      // The cast relies on the list's Clone returning a TelbezoMulticastGroupListBase; otherwise it
      // throws InvalidCastException.
      clone.Groups = (TelbezoMulticastGroupListBase)this.Groups.Clone();
   		
      return clone;
    }

    ///<summary>
    ///Make a deep copy of this object (ICloneable.Clone implementation).
    ///</summary>
    ///<returns>A deep copy of this instance.</returns>
    object ICloneable.Clone() {
      return Clone();
    }
    ///<summary>
    ///Convert into the request object for the larger AddTelbezoOnuPortMulticastGroups message family
    ///</summary>
		///<returns>A AddTelbezoOnuPortMulticastGroupsRequest object</returns>
    public AddTelbezoOnuPortMulticastGroupsRequest ToAddRequest() {
      // Builds an add-family request with the same wire fields; both share the base class and so
      // have the same layout.
      AddTelbezoOnuPortMulticastGroupsRequest copy = new AddTelbezoOnuPortMulticastGroupsRequest();
		
			copy.TargetPort = this.TargetPort.Clone();
  		
      copy.Groups = (TelbezoMulticastGroupListBase)this.Groups.Clone();
   		
      return copy;
    }
		
    ///<summary>
    ///Subclass of SendResult that removes the need of casting when accessing the request and response properties.
    ///</summary>
    public new class SendResult : SendMessageResponse {
      /// <summary>
      /// Checks the match only when the exchange succeeded; on failure Request and Response are not
      /// compared.
      /// </summary>
      internal SendResult( SendMessageResponse result ) : base(result) {
				if(IsSuccess) {
					// The TargetPort echoed back must equal the one sent, or the response is taken
					// to belong to another request.
					if( !this.Request.TargetPort.Equals( this.Response.TargetPort ) ) {
						// Thrown from inside the constructor, so even the TrySend overloads raise
						// this mismatch as an exception.
						throw new IDFieldMismatchException( String.Format( "ID field mismatch! TargetPort value was {0}, is now {1}", this.Request.TargetPort, this.Response.TargetPort ) );
					}
				}
			}
			
			///<summary>
			///Request object that was sent over the communication channel.
			///</summary>
      public new DeleteTelbezoOnuPortMulticastGroupsRequest Request {
        // This cast holds because TrySend always passes this request type and a response of the
        // matching type.
        get { return (DeleteTelbezoOnuPortMulticastGroupsRequest)base.Request; }
      }
			
			///<summary>
			///Response object that was sent over the communication channel.
			///</summary>
      public new DeleteTelbezoOnuPortMulticastGroupsResponse Response {
        get { return (DeleteTelbezoOnuPortMulticastGroupsResponse)base.Response; }
      }

		}
  }
  		
  ///<summary>
  ///Base class containing all fields for messages within the AddTelbezoOnuPortMulticastGroups message family, this is the AddTelbezoOnuPortMulticastGroupsResponseBase
  ///</summary>
  public class AddTelbezoOnuPortMulticastGroupsResponseBase : PackableNotifyBase, IEquatable<AddTelbezoOnuPortMulticastGroupsResponseBase> {
    /// <summary>
    /// The response carries only the identity field, 8 bytes on the wire.
    /// </summary>
    private TelbezoOnuPortLabel targetPort;											 
    		
    ///<summary>
		///Default constructor for AddTelbezoOnuPortMulticastGroupsResponseBase
    ///</summary>
    public AddTelbezoOnuPortMulticastGroupsResponseBase() {
      this.targetPort = new TelbezoOnuPortLabel();
    }

    ///<summary>
    ///
		///Construct a AddTelbezoOnuPortMulticastGroupsResponseBase with all fields.
		/// 
		///</summary>
    public AddTelbezoOnuPortMulticastGroupsResponseBase(TelbezoOnuPortLabel targetPort)
    :this()  {
      TargetPort = targetPort;
    }
		
    ///<summary>
    ///Access the TargetPort field of type TelbezoOnuPortLabel
    ///</summary>
    public TelbezoOnuPortLabel TargetPort {
      get { return this.targetPort; }
      set {
        if(value == this.TargetPort) { return; }
        if(value == null) {
          throw new ArgumentNullException();
        }
        this.targetPort = value;
        this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("TargetPort"));
      }
    }
		
    ///<summary>
    ///Determine if this is equal to another AddTelbezoOnuPortMulticastGroupsResponseBase object
    ///</summary>
    ///<param name="other">The object to compare to this object</param>
    ///<returns>If the objects are equal</returns>
    public bool Equals(AddTelbezoOnuPortMulticastGroupsResponseBase other) {
      if(other==null) {
        return false;
      }
      if(!TargetPort.Equals(other.TargetPort)) {
        return false;
      }
      return true;
    }
		
    ///<summary>
    ///Pack this object into a BinaryWriter
    ///</summary>
    ///<param name="writer">BinaryWriter to use when packing.</param>
    ///<exception cref="System.IO.IOException">Thrown when a general IO error occurs.</exception>
    ///<exception cref="System.ObjectDisposedException">Thrown when the BinaryWriter has already be closed.</exception>
    public override void Pack(BinaryWriter writer) {
		
			// Pack field "TargetPort" of type TelbezoOnuPortLabel
			this.TargetPort.Pack(writer);
  		
		}
    ///<summary>
    ///Unpack the binary data from a BinaryReader populating this object
    ///</summary>
    ///<param name="reader">BinaryReader to use when unpacking.</param>
    ///<exception cref="MessageUnpackException">Thrown if there was an error unpacking this object.</exception>
    ///<exception cref="System.IO.IOException">Thrown when a general IO error occurs.</exception>
    ///<exception cref="System.ObjectDisposedException">Thrown when the BinaryReader has already be closed.</exception>
    public override void Unpack(BinaryReader reader) {
        
		// Unpack field "TargetPort" of type TelbezoOnuPortLabel
		try {
      // Filled in place, so no TargetPort change event is raised on unpack.
      TargetPort.Unpack(reader);
 		} catch (MessageUnpackException exc) {
			throw new MessageUnpackException( "TargetPort", exc.FailurePath );
 		}
		}
    ///<summary>
    ///Calculate the number of bytes required to store this object
    ///</summary>
		///<returns>The number of bytes the this message uses when it is on disk (or over the network).</returns>
    public virtual Int32 GetByteLength() {
      // Fixed size: always 8 bytes, for the port label only.
      Int32 length = 0;
	    
			// TargetPort value of type TelbezoOnuPortLabel
			length += 8;
  		
      return length; 
		}
  }
			
  ///<summary>
  ///The DeleteTelbezoOnuPortMulticastGroups response message. This extends the AddTelbezoOnuPortMulticastGroupsResponseBase class. This class has methods specific to the DeleteTelbezoOnuPortMulticastGroups response.
  ///</summary>
  public class DeleteTelbezoOnuPortMulticastGroupsResponse : AddTelbezoOnuPortMulticastGroupsResponseBase, IMessageResponse, IEquatable<DeleteTelbezoOnuPortMulticastGroupsResponse> {
		
		///<summary>
		///Default constructor for DeleteTelbezoOnuPortMulticastGroupsResponse
    ///</summary>
    public DeleteTelbezoOnuPortMulticastGroupsResponse()
    : base() {;    }
		
    ///<summary>
    ///Logical ID of this message request, which will also match the logical ID of the message response
    ///</summary>
 		ushort IMessagePart.MessageID {
			// Must equal the request's ID so the framework pairs them.
			get { return 281; }
		}
		
    ///<summary>
    ///Determine if this is equal to another DeleteTelbezoOnuPortMulticastGroupsResponse object
    ///</summary>
    ///<param name="other">The object to compare to this object</param>
    ///<returns>If the objects are equal</returns>
    public bool Equals(DeleteTelbezoOnuPortMulticastGroupsResponse other) {
      if(other==null) {
        return false;
      }

      // Equality is only the TargetPort comparison done in the base class.
      return base.Equals(other);
    }
		
    ///<summary>
    ///Pack this object into a BinaryWriter
    ///</summary>
    ///<param name="writer">BinaryWriter to use when packing.</param>
    ///<exception cref="System.IO.IOException">Thrown when a general IO error occurs.</exception>
    ///<exception cref="System.ObjectDisposedException">Thrown when the BinaryWriter has already be closed.</exception>
    public override void Pack(BinaryWriter writer) {
		
			// Packing fields inherited from AddTelbezoOnuPortMulticastGroupsResponseBase
			base.Pack(writer);
			
		}
		
    ///<summary>
    ///Unpack the binary data from a BinaryReader populating this object
    ///</summary>
    ///<param name="reader">BinaryReader to use when unpacking.</param>
    ///<exception cref="MessageUnpackException">Thrown if there was an error unpacking this object.</exception>
    ///<exception cref="System.IO.IOException">Thrown when a general IO error occurs.</exception>
    ///<exception cref="System.ObjectDisposedException">Thrown when the BinaryReader has already be closed.</exception>
    public override void Unpack(BinaryReader reader) {
   		
			// Unpack fields inherited from AddTelbezoOnuPortMulticastGroupsResponseBase
			base.Unpack(reader);
			
		}

    ///<summary>
    ///Calculate the number of bytes required to store this object
    ///</summary>
		///<returns>The number of bytes the this message uses when it is on disk (or over the network).</returns>
    public override Int32 GetByteLength() {
      Int32 length = 0;
	    
			// Calculating size of inherited fields
			length += base.GetByteLength();
  		
      return length; 
		}
		
    ///<summary>
    ///Make a deep copy of this object.
    ///</summary>
    ///<returns>A deep copy of this instance.</returns>
    public DeleteTelbezoOnuPortMulticastGroupsResponse Clone() {
      DeleteTelbezoOnuPortMulticastGroupsResponse clone = new DeleteTelbezoOnuPortMulticastGroupsResponse();
    	
		
			// The response has no other fields, so cloning the label makes a full deep copy.
			clone.TargetPort = this.TargetPort.Clone();
  		
      return clone;
    }

    ///<summary>
    ///Make a deep copy of this object (ICloneable.Clone implementation).
    ///</summary>
    ///<returns>A deep copy of this instance.</returns>
    object ICloneable.Clone() {
      return Clone();
    }
    ///<summary>
    ///Convert into the response object for the larger AddTelbezoOnuPortMulticastGroups message family
    ///</summary>
		///<returns>A AddTelbezoOnuPortMulticastGroupsResponse object</returns>
    public AddTelbezoOnuPortMulticastGroupsResponse ToAddResponse() {
      AddTelbezoOnuPortMulticastGroupsResponse copy = new AddTelbezoOnuPortMulticastGroupsResponse();
		
			// The add-family response has the same single field, so copying the label is enough.
			copy.TargetPort = this.TargetPort.Clone();
  		
      return copy;
    }
		
	}
	
  ///<summary>
  ///The <c>MessageDescriptor</c> subclasses store all the per-message information and behavior.
  ///</summary>
  internal class DeleteTelbezoOnuPortMulticastGroupsDescriptor : MessageDescriptor {
    ///<summary>
    ///Default constructor for DeleteTelbezoOnuPortMulticastGroupsDescriptor
    ///</summary>
    public DeleteTelbezoOnuPortMulticastGroupsDescriptor() :
      base( typeof(DeleteTelbezoOnuPortMulticastGroupsRequest),
            typeof(DeleteTelbezoOnuPortMulticastGroupsResponse),
            281,
            "DeleteTelbezoOnuPortMulticastGroups",
            "Delete Telbezo ONU Port Multicast Groups",
            "Manage the list of multicast groups for an ONU port",
            Categories.Telbezo
      ) {
    }
    ///<summary>
    ///The parent messages that can be converted into the child request message.
    ///</summary>
    public override IEnumerable<IMessageConverter> RequestConverters {
      get {
        // Lets a delete request be treated as the add request, message 280, which has the same
        // fields.
        return new IMessageConverter[] { 
			    new MessageConverter<DeleteTelbezoOnuPortMulticastGroupsRequest, AddTelbezoOnuPortMulticastGroupsRequest>( "Add Telbezo ONU Port Multicast Groups Request", 280, ToAddRequest ),
			  };
      }
    }
    ///<summary>
    ///The parent messages that can be converted into the child response message.
    ///</summary>
    public override IEnumerable<IMessageConverter> ResponseConverters {
      get {
        return new IMessageConverter[] { 
			    new MessageConverter<DeleteTelbezoOnuPortMulticastGroupsResponse, AddTelbezoOnuPortMulticastGroupsResponse>( "Add Telbezo ONU Port Multicast Groups Response", 280, ToAddResponse ),
			  };
      }
    }
    
		/// <summary>
		/// Static adapter, so the converter delegate does not need a bound instance.
		/// </summary>
		private static AddTelbezoOnuPortMulticastGroupsRequest ToAddRequest( DeleteTelbezoOnuPortMulticastGroupsRequest source ) {
			return source.ToAddRequest();
		}
		
		private static AddTelbezoOnuPortMulticastGroupsResponse ToAddResponse( DeleteTelbezoOnuPortMulticastGroupsResponse source ) {
			return source.ToAddResponse();
		}

    ///<summary>
    ///Returns field descriptors for all fields in this (request and response) message
    ///</summary>
    public override IEnumerable<IFieldDescriptor> GetAllFields() {
      return new IFieldDescriptor[] { 
        new AddTelbezoOnuPortMulticastGroups_IDField_TargetPortFieldDescriptor(),
        new AddTelbezoOnuPortMulticastGroups_Request_GroupsFieldDescriptor(),
      };
    }
    ///<summary>
    ///Returns field descriptors for all ID fields in this (request and response) message, which also happen to be request fields
    ///</summary>
    public override IEnumerable<IFieldDescriptor> GetIDFields() {
      // TargetPort is the only field that ties a response to its request.
      return new IFieldDescriptor[] { 
        new AddTelbezoOnuPortMulticastGroups_IDField_TargetPortFieldDescriptor(),
      };
    }
    ///<summary>
    ///Returns field descriptors for all fields in this request messages
    ///</summary>
    public override IEnumerable<IFieldDescriptor> GetRequestFields() {
      return new IFieldDescriptor[] { 
        new AddTelbezoOnuPortMulticastGroups_IDField_TargetPortFieldDescriptor(),
        new AddTelbezoOnuPortMulticastGroups_Request_GroupsFieldDescriptor(),
      };
    }
    ///<summary>
    ///Returns field descriptors for all fields in this response messages
    ///</summary>
    public override IEnumerable<IFieldDescriptor> GetResponseFields() {
      // The response side exposes only the identity field; Groups exists only in the request.
      return new IFieldDescriptor[] { 
        new AddTelbezoOnuPortMulticastGroups_IDField_TargetPortFieldDescriptor(),
      };
    }
  }
}
