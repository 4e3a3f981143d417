/*
 * Builds, serializes and describes the response to message 348, which carries a UInt16 domain ID,
 * seven OltIgmpFwdConPerDir structures and a trailing reserved byte. Pack, Unpack and
 * GetByteLength each walk those fields in the same fixed order, so the wire layout holds only
 * while the three stay in step. Clone and ToSetRequest copy the domain ID and reserved byte and
 * take a Clone of each structure. The descriptor class links message 348 to its request and
 * response types and offers converters toward message 349. Its field descriptors read and write
 * fields by testing the runtime type of a parent object.
 */
namespace Ixnedex.Host.Messages.Tip
{
	using System;
	using System.Collections.Generic;
	using System.IO;
	using Ixnedex.Host.MessageFramework;
	using Ixnedex.Host.Messages.Tip.Structures;

	#region Message Class
	/// <summary>
	/// The response for a Get OLT IP Multicast Host Copy Request.
	/// </summary>
	public sealed class GetOltIPMulticastHostCopyResponse : PackableBase, IMessageResponse, IEquatable<GetOltIPMulticastHostCopyResponse>
	{
		// Declaring all the private fields
		private UInt16 domainId;
		/// <summary>
		/// The seven structure fields are filled by the constructor and guarded against null by
		/// their setters. Equals, Pack, Unpack, GetByteLength, Clone and ToSetRequest call into
		/// them without a null check and depend on that invariant.
		/// </summary>
		private OltIgmpFwdConPerDir genReport;
		private OltIgmpFwdConPerDir genLeave;
		private OltIgmpFwdConPerDir genQuery;
		private OltIgmpFwdConPerDir recvReport;
		private OltIgmpFwdConPerDir recvLeave;
		private OltIgmpFwdConPerDir recvQuery;
		private OltIgmpFwdConPerDir recvOther;
		/// <summary>
		/// Last field on the wire, one byte wide. It is written and read exactly as held, with no
		/// check on its value.
		/// </summary>
		private byte reserved;

		/// <summary>
		/// Initializes a new instance of the GetOltIPMulticastHostCopyResponse class.
		/// </summary>
		public GetOltIPMulticastHostCopyResponse()
		{
			// Every field starts at a known default: domain ID zero, reserved byte zero, and one
			// fresh structure per slot. Unpack fills the structures in place rather than replacing
			// them, so they must already exist before it runs.
			this.domainId = 0x0000;
			// Each slot gets its own new instance rather than a shared one. Unpacking into one
			// structure therefore cannot change another.
			this.genReport = new OltIgmpFwdConPerDir();
			this.genLeave = new OltIgmpFwdConPerDir();
			this.genQuery = new OltIgmpFwdConPerDir();
			this.recvReport = new OltIgmpFwdConPerDir();
			this.recvLeave = new OltIgmpFwdConPerDir();
			this.recvQuery = new OltIgmpFwdConPerDir();
			this.recvOther = new OltIgmpFwdConPerDir();
			this.reserved = 0x00;
		}

		#region IMessageResponse implementation for GetOltIPMulticastHostCopyResponse
		/// <summary>
		/// Gets the ID of this message.
		/// </summary>
		UInt16 IMessagePart.MessageID
		{
			// This is the same number the descriptor reports as its MessageID. The converters in
			// the descriptor label their targets with the neighbouring ID 349.
			get { return 348; }
		}
		#endregion

		#region Public Properties for GetOltIPMulticastHostCopyResponse
		/// <summary>
		/// Gets or sets the DomainId field.
		/// </summary>
		public UInt16 DomainId
		{
			get { return this.domainId; }
			set { this.domainId = value; }
		}

		/// <summary>
		/// Gets or sets the GenReport field.
		/// </summary>
		/// <exception cref="System.ArgumentNullException">
		/// Thrown if the given object is null.
		/// </exception>
		public OltIgmpFwdConPerDir GenReport
		{
			get { return this.genReport; }
			set 
			{
				// Rejecting null here keeps the invariant that each structure field always holds
				// an object. Pack, Unpack and Equals rely on that invariant.
				if (value == null)
				{
					throw new ArgumentNullException();
				}
				
				// Only null is rejected. Any other instance is stored, and later packing,
				// comparing and cloning act on it.
				this.genReport = value; 
			}
		}

		/// <summary>
		/// Gets or sets the GenLeave field.
		/// </summary>
		/// <exception cref="System.ArgumentNullException">
		/// Thrown if the given object is null.
		/// </exception>
		public OltIgmpFwdConPerDir GenLeave
		{
			get { return this.genLeave; }
			set 
			{
				if (value == null)
				{
					throw new ArgumentNullException();
				}
				
				this.genLeave = value; 
			}
		}

		/// <summary>
		/// Gets or sets the GenQuery field.
		/// </summary>
		/// <exception cref="System.ArgumentNullException">
		/// Thrown if the given object is null.
		/// </exception>
		public OltIgmpFwdConPerDir GenQuery
		{
			get { return this.genQuery; }
			set 
			{
				if (value == null)
				{
					throw new ArgumentNullException();
				}
				
				this.genQuery = value; 
			}
		}

		/// <summary>
		/// Gets or sets the RecvReport field.
		/// </summary>
		/// <exception cref="System.ArgumentNullException">
		/// Thrown if the given object is null.
		/// </exception>
		public OltIgmpFwdConPerDir RecvReport
		{
			get { return this.recvReport; }
			set 
			{
				if (value == null)
				{
					throw new ArgumentNullException();
				}
				
				this.recvReport = value; 
			}
		}

		/// <summary>
		/// Gets or sets the RecvLeave field.
		/// </summary>
		/// <exception cref="System.ArgumentNullException">
		/// Thrown if the given object is null.
		/// </exception>
		public OltIgmpFwdConPerDir RecvLeave
		{
			get { return this.recvLeave; }
			set 
			{
				if (value == null)
				{
					throw new ArgumentNullException();
				}
				
				this.recvLeave = value; 
			}
		}

		/// <summary>
		/// Gets or sets the RecvQuery field.
		/// </summary>
		/// <exception cref="System.ArgumentNullException">
		/// Thrown if the given object is null.
		/// </exception>
		public OltIgmpFwdConPerDir RecvQuery
		{
			get { return this.recvQuery; }
			set 
			{
				if (value == null)
				{
					throw new ArgumentNullException();
				}
				
				this.recvQuery = value; 
			}
		}

		/// <summary>
		/// Gets or sets the RecvOther field.
		/// </summary>
		/// <exception cref="System.ArgumentNullException">
		/// Thrown if the given object is null.
		/// </exception>
		public OltIgmpFwdConPerDir RecvOther
		{
			get { return this.recvOther; }
			set 
			{
				if (value == null)
				{
					throw new ArgumentNullException();
				}
				
				this.recvOther = value; 
			}
		}

		/// <summary>
		/// Gets or sets the Reserved field.
		/// </summary>
		public byte Reserved
		{
			get { return this.reserved; }
			set { this.reserved = value; }
		}
		#endregion

		#region Public Methods for GetOltIPMulticastHostCopyResponse
		/// <summary>
		/// Determines whether the specified object is equal to the current object. 
		/// </summary>
		/// <param name="other"> The GetOltIPMulticastHostCopyResponse to compare with the current GetOltIPMulticastHostCopyResponse. </param>
		/// <returns> true if the specified object is equal to the current object; otherwise, false. </returns>
		public Boolean Equals(GetOltIPMulticastHostCopyResponse other)
		{
			// A null argument counts as unequal rather than throwing. The member-by-member
			// comparison below could not run on it anyway.
			if (other == null)
			{
				return false;
			}
			
			// Members are compared in wire order, and the && chain stops at the first difference.
			// The domain ID and reserved byte are compared by value, while each structure is
			// compared through its own Equals, so the result depends on how OltIgmpFwdConPerDir
			// defines equality.
			if (this.DomainId.Equals(other.DomainId) &&
				this.GenReport.Equals(other.GenReport) &&
				this.GenLeave.Equals(other.GenLeave) &&
				this.GenQuery.Equals(other.GenQuery) &&
				this.RecvReport.Equals(other.RecvReport) &&
				this.RecvLeave.Equals(other.RecvLeave) &&
				this.RecvQuery.Equals(other.RecvQuery) &&
				this.RecvOther.Equals(other.RecvOther) &&
				this.Reserved.Equals(other.Reserved))
			{
				return true;
			}
			else
			{
				return false;
			}
		}
		#endregion

		#region Overridden Methods for GetOltIPMulticastHostCopyResponse
		/// <summary>
		/// Packs the class into an equivalent array of bytes.
		/// </summary>
		/// <param name="writer">
		/// Writer containing the byte stream that was used to initialize. this instance with the data for this message.
		/// </param>
		public override void Pack(BinaryWriter writer)
		{
			// BinaryWriter writes a UInt16 as two bytes in little-endian order, so a domain ID of
			// 0x0102 goes out as 0x02 then 0x01.
			writer.Write(this.DomainId);
			// Each structure serializes itself into the same writer, one after another. Their
			// order here must match Unpack and GetByteLength, or a reader would assign bytes to
			// the wrong slot.
			this.GenReport.Pack(writer);
			this.GenLeave.Pack(writer);
			this.GenQuery.Pack(writer);
			this.RecvReport.Pack(writer);
			this.RecvLeave.Pack(writer);
			this.RecvQuery.Pack(writer);
			this.RecvOther.Pack(writer);
			// A single byte closes the message. GetByteLength counts it as sizeof(byte), which is
			// 1.
			writer.Write(this.Reserved);
		}

		/// <summary>
		/// Unpack the class from an array of bytes.
		/// </summary>
		/// <param name="reader">
		/// Reader containing the byte stream that was used to initialize this instance with the data for this message.
		/// </param>
		public override void Unpack(BinaryReader reader)
		{
			// The domain ID is read through the property, mirroring Pack. If the stream ends
			// early, ReadUInt16 throws EndOfStreamException before any field has changed.
			this.DomainId = reader.ReadUInt16();
			// Each structure reads itself from the shared reader into the instance already held,
			// which is why the constructor must create them. If a read fails partway through, the
			// fields read so far keep their new values and the object is left partly updated.
			this.GenReport.Unpack(reader);
			this.GenLeave.Unpack(reader);
			this.GenQuery.Unpack(reader);
			this.RecvReport.Unpack(reader);
			this.RecvLeave.Unpack(reader);
			this.RecvQuery.Unpack(reader);
			this.RecvOther.Unpack(reader);
			// ReadByte throws EndOfStreamException if no byte is left. In that case every earlier
			// field has already been overwritten.
			this.Reserved = reader.ReadByte();
		}

		/// <summary>
		/// Returns the byte length of the packed form of this class.
		/// </summary>
		/// <returns>byte length of the packed form of this class.</returns>
		public int GetByteLength()
		{
			// The total is 2 bytes for the domain ID, plus the seven structure lengths, plus 1
			// byte for the reserved field. For example, if each structure reported 4 bytes, the
			// result would be 2 + 28 + 1 = 31.
			int length = 0;
			
			// sizeof(UInt16) is 2, matching the two bytes BinaryWriter emits for the domain ID in
			// Pack.
			length += sizeof(UInt16);
			// Structure lengths are asked of each instance rather than fixed. A structure whose
			// packed size can vary would change the total.
			length += this.GenReport.GetByteLength();
			length += this.GenLeave.GetByteLength();
			length += this.GenQuery.GetByteLength();
			length += this.RecvReport.GetByteLength();
			length += this.RecvLeave.GetByteLength();
			length += this.RecvQuery.GetByteLength();
			length += this.RecvOther.GetByteLength();
			// sizeof(byte) is 1, matching the single byte written for Reserved.
			length += sizeof(byte);
			return length;
		}

		/// <summary>
		/// Initialize a new instance of this class with all the same properties as this class.
		/// </summary>
		/// <returns>A clone of all the properties of this class.</returns>
		public GetOltIPMulticastHostCopyResponse Clone()
		{
			// The constructor's default structures are replaced immediately by clones of this
			// object's structures. Because assignment goes through the setters, a structure Clone
			// that returned null would throw ArgumentNullException here.
			GetOltIPMulticastHostCopyResponse message = new GetOltIPMulticastHostCopyResponse();
			// Value-type fields are copied directly, and each structure is replaced with its own
			// Clone. The copy is meant to be independent to the extent that
			// OltIgmpFwdConPerDir.Clone produces a separate object.
			message.DomainId = this.DomainId;
			message.GenReport = this.GenReport.Clone();
			message.GenLeave = this.GenLeave.Clone();
			message.GenQuery = this.GenQuery.Clone();
			message.RecvReport = this.RecvReport.Clone();
			message.RecvLeave = this.RecvLeave.Clone();
			message.RecvQuery = this.RecvQuery.Clone();
			message.RecvOther = this.RecvOther.Clone();
			message.Reserved = this.Reserved;
			return message;
		}

		/// <summary>
		/// Protected implementation of Clone.
		/// </summary>
		/// <returns>A clone of all the properties of this class.</returns>
		Object ICloneable.Clone()
		{
			// The explicit ICloneable implementation delegates to the typed Clone. Callers holding
			// either reference type get the same copy, returned as Object here.
			return this.Clone();
		}
		#endregion

		#region Message Converter for GetOltIPMulticastHostCopyResponse
		/// <summary>
		/// Converts a GetOltIPMulticastHostCopyResponse into a SetOltIPMulticastHostCopyRequest.
		/// </summary>
		/// <returns>
		/// The SetOltIPMulticastHostCopyRequest version of the GetOltIPMulticastHostCopyResponse.
		/// </returns>
		public SetOltIPMulticastHostCopyRequest ToSetRequest()
		{
			// Copies every member of this response into a new Set request with the same layout:
			// domain ID, seven structures and reserved byte. This lets a value just read be sent
			// back as a write.
			SetOltIPMulticastHostCopyRequest message = new SetOltIPMulticastHostCopyRequest();
			message.DomainId = this.DomainId;
			// The request receives Clone results rather than this response's own structure
			// instances.
			message.GenReport = this.GenReport.Clone();
			message.GenLeave = this.GenLeave.Clone();
			message.GenQuery = this.GenQuery.Clone();
			message.RecvReport = this.RecvReport.Clone();
			message.RecvLeave = this.RecvLeave.Clone();
			message.RecvQuery = this.RecvQuery.Clone();
			message.RecvOther = this.RecvOther.Clone();
			message.Reserved = this.Reserved;
			return message;
		}
		#endregion
	}
	#endregion

	#region DescriptorType
    /// <summary>
    /// Supplies the metadata the message framework uses for ID 348: its request and response types,
    /// names, category, converters and per-field accessors.
    /// </summary>
    internal sealed class GetOltIPMulticastHostCopyDescriptor : MessageDescriptor
    {
        #region MessageHandling properties for GetOltIPMulticastHostCopyDescriptor
        /// <summary>
        /// Gets the associated response type.
        /// </summary>
        public override Type ResponseType
        {
            // The type whose instances carry the seven structures, the domain ID and the reserved
            // byte listed by GetResponseFields.
            get { return typeof(GetOltIPMulticastHostCopyResponse); }
        }

        /// <summary>
        /// Gets the associated request type.
        /// </summary>
        public override Type RequestType
        {
            // The matching request type. GetRequestFields exposes only its domain ID.
            get { return typeof(GetOltIPMulticastHostCopyRequest); }
        }
        #endregion

        #region Read-Only Descriptor Properties for GetOltIPMulticastHostCopyDescriptor
        /// <summary>
        /// Gets the MessageID of this descriptor.
        /// </summary>
        public override UInt16 MessageID
        {
            // Must equal the ID returned by GetOltIPMulticastHostCopyResponse through
            // IMessagePart.MessageID, or the descriptor and message would disagree.
            get { return 348; }
        }

        /// <summary>
        /// Gets the ShortName of this descriptor.
        /// </summary>
        public override String ShortName
        {
            get { return "GetOltIPMulticastHostCopy"; }
        }

        /// <summary>
        /// Gets the LongName of this descriptor.
        /// </summary>
        public override String LongName
        {
            // Display name only. Lookups and accessors do not use it.
            get { return "Get OLT IP Multicast Host Copy";; }
        }

        /// <summary>
        /// Gets the Description of this descriptor.
        /// </summary>
        public override String Description
        {
            get { return @"IGMP frame copy -- See host interface document for detailed information"; }
        }

        /// <summary>
        /// Gets the cagetory of this descriptor.
        /// </summary>
        public override ICategory Category
        {
            // Groups this message under the IGMP category.
            get { return Categories.Igmp; }
        }

        /// <summary>
        /// Gets an enumeration of IMessageConverters, which allow conversion
        /// of this message into a different message.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            // Offers one conversion, from a Get request to a Set response, tagged with target ID
            // 349.
            get 
            {
                 // A new array and converter are built on each access. The converter delegates to
                 // the private static ToSetResponse below.
                 return new IMessageConverter[]
                 {
                     new MessageConverter<GetOltIPMulticastHostCopyRequest, SetOltIPMulticastHostCopyResponse>("To Set OLT IP Multicast Host Copy Response", 349, ToSetResponse)
                 };
            }
        }

        /// <summary>
        /// Gets an enumeration of IMessageConverters, which allow conversion
        /// of this message into a different message.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get 
            {
                 // Offers one conversion, from a Get response to a Set request with ID 349.
                 // Through the static ToSetRequest, it reuses the response's own ToSetRequest
                 // method.
                 return new IMessageConverter[]
                 {
                     new MessageConverter<GetOltIPMulticastHostCopyResponse, SetOltIPMulticastHostCopyRequest>("To Set OLT IP Multicast Host Copy Request", 349, ToSetRequest)
                 };
            }
        }
        #endregion

        #region PartConverters for GetOltIPMulticastHostCopyDescriptor

        /// <summary>
        /// Adapts the request's own ToSetResponse to the delegate shape MessageConverter expects.
        /// </summary>
        private static SetOltIPMulticastHostCopyResponse ToSetResponse(GetOltIPMulticastHostCopyRequest source)
        {
            return source.ToSetResponse();
        }


        /// <summary>
        /// Adapts GetOltIPMulticastHostCopyResponse.ToSetRequest to the converter delegate. The
        /// structures reach the new request as clones.
        /// </summary>
        private static SetOltIPMulticastHostCopyRequest ToSetRequest(GetOltIPMulticastHostCopyResponse source)
        {
            return source.ToSetRequest();
        }

        #endregion

        #region Descriptor Methods for GetOltIPMulticastHostCopyDescriptor
        /// <summary>
        /// Get an enumerator of this MessageDescriptor's fields.
        /// </summary>
        /// <returns>An enumerator of this MessageDescriptor's field.</returns>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            // Lists every field in the same order Pack writes them. Domain ID comes first, then
            // the three generated, the four received and the reserved descriptors.
            return new IFieldDescriptor[] 
			{
                new DomainIdIDFieldDescriptor(), 
                new GenReportResponseFieldDescriptor(), 
                new GenLeaveResponseFieldDescriptor(), 
                new GenQueryResponseFieldDescriptor(), 
                new RecvReportResponseFieldDescriptor(), 
                new RecvLeaveResponseFieldDescriptor(), 
                new RecvQueryResponseFieldDescriptor(), 
                new RecvOtherResponseFieldDescriptor(), 
                new ReservedResponseFieldDescriptor()};
        }

        /// <summary>
        /// Get an enumerator of this MessageDescriptor's ID fields.
        /// </summary>
        /// <returns>An enumerator of this MessageDescriptor's ID field.</returns>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            // Only the domain ID identifies an instance of this message. It is the one field
            // shared by all four message types its descriptor accepts.
            return new IFieldDescriptor[] 
			{ 
                	new DomainIdIDFieldDescriptor()};
        }

        /// <summary>
        /// Get an enumerator of this MessageDescriptor's request fields.
        /// </summary>
        /// <returns>An enumerator of this MessageDescriptor's request fields.</returns>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            // The request side carries nothing but the domain ID. The structures and the reserved
            // byte belong to the response.
            return new IFieldDescriptor[] 
			{ 
                	new DomainIdIDFieldDescriptor()};
        }

        /// <summary>
        /// Get an enumerator of this MessageDescriptor's response fields.
        /// </summary>
        /// <returns>An enumerator of this MessageDescriptor's response fields.</returns>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            // Same set and order as GetAllFields, because every field of this message appears in
            // the response.
            return new IFieldDescriptor[] 
			{ 
                	new DomainIdIDFieldDescriptor(),
					new GenReportResponseFieldDescriptor(), 
					new GenLeaveResponseFieldDescriptor(), 
					new GenQueryResponseFieldDescriptor(), 
					new RecvReportResponseFieldDescriptor(), 
					new RecvLeaveResponseFieldDescriptor(), 
					new RecvQueryResponseFieldDescriptor(), 
					new RecvOtherResponseFieldDescriptor(), 
					new ReservedResponseFieldDescriptor()};
        }
        #endregion

        #region FieldDescriptors for GetOltIPMulticastHostCopyDescriptor
        // Descriptor Class for DomainId
        private class DomainIdIDFieldDescriptor : FieldDescriptor<UInt16>
        {
            public override String ShortName
            {
                get { return "DomainId"; }
            }

            public override String LongName
            {
                get { return "Domain ID"; }
            }

            public override String Description
            {
                get { return "IGMP proxy domain ID"; }
            }

            /// <summary>
            /// After a null check, the parent's runtime type is tested in order against the Get
            /// request, Get response, Set request and Set response, and the first match supplies
            /// DomainId. IsAssignableFrom also accepts subclasses.
            /// </summary>
            public override UInt16 GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if (parent != null && typeof(GetOltIPMulticastHostCopyRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetOltIPMulticastHostCopyRequest)parent).DomainId;
                }
                else if (parent != null && typeof(GetOltIPMulticastHostCopyResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetOltIPMulticastHostCopyResponse)parent).DomainId;
                }
                else if (parent != null && typeof(SetOltIPMulticastHostCopyRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetOltIPMulticastHostCopyRequest)parent).DomainId;
                }
                else if (parent != null && typeof(SetOltIPMulticastHostCopyResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetOltIPMulticastHostCopyResponse)parent).DomainId;
                }
                // Reached for any parent that is none of the four accepted types, such as an
                // unrelated message.
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Uses the same type dispatch as GetValue. It returns right after the first matching
            /// assignment, so only one branch ever writes.
            /// </summary>
            public override void SetValue(object parent, UInt16 value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if (parent != null && typeof(GetOltIPMulticastHostCopyRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((GetOltIPMulticastHostCopyRequest)parent).DomainId = value;
                    return;
                }
                else if (parent != null && typeof(GetOltIPMulticastHostCopyResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetOltIPMulticastHostCopyResponse)parent).DomainId = value;
                    return;
                }
                else if (parent != null && typeof(SetOltIPMulticastHostCopyRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((SetOltIPMulticastHostCopyRequest)parent).DomainId = value;
                    return;
                }
                else if (parent != null && typeof(SetOltIPMulticastHostCopyResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((SetOltIPMulticastHostCopyResponse)parent).DomainId = value;
                    return;
                }
                // Reached only when no type test matched. In that case no field has been written.
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        // Descriptor Class for GenReport
        private class GenReportResponseFieldDescriptor : FieldDescriptor<OltIgmpFwdConPerDir>
        {
            public override String ShortName
            {
                get { return "GenReport"; }
            }

            public override String LongName
            {
                get { return "Gen Report"; }
            }

            public override String Description
            {
                get { return "Report frames generated"; }
            }

            /// <summary>
            /// Unlike DomainId, this accessor accepts only the Get response and the Set request,
            /// the two types that carry the structure. A Get request or Set response falls through
            /// to ArgumentException.
            /// </summary>
            public override OltIgmpFwdConPerDir GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if (parent != null && typeof(GetOltIPMulticastHostCopyResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetOltIPMulticastHostCopyResponse)parent).GenReport;
                }
                else if (parent != null && typeof(SetOltIPMulticastHostCopyRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetOltIPMulticastHostCopyRequest)parent).GenReport;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Assignment goes through the GenReport property. On a Get response, a null value
            /// therefore throws ArgumentNullException from the property setter rather than from
            /// this descriptor.
            /// </summary>
            public override void SetValue(object parent, OltIgmpFwdConPerDir value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if (parent != null && typeof(GetOltIPMulticastHostCopyResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetOltIPMulticastHostCopyResponse)parent).GenReport = value;
                    return;
                }
                else if (parent != null && typeof(SetOltIPMulticastHostCopyRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((SetOltIPMulticastHostCopyRequest)parent).GenReport = value;
                    return;
                }
                // Thrown after the null and type checks fail, leaving the parent untouched.
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        // Descriptor Class for GenLeave
        private class GenLeaveResponseFieldDescriptor : FieldDescriptor<OltIgmpFwdConPerDir>
        {
            public override String ShortName
            {
                get { return "GenLeave"; }
            }

            public override String LongName
            {
                get { return "Gen Leave"; }
            }

            public override String Description
            {
                get { return "Leave frames generated"; }
            }

            /// <summary>
            /// Works the same way as the GenReport accessor: the Get response is tried first, then
            /// the Set request, and any other type throws.
            /// </summary>
            public override OltIgmpFwdConPerDir GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if (parent != null && typeof(GetOltIPMulticastHostCopyResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetOltIPMulticastHostCopyResponse)parent).GenLeave;
                }
                else if (parent != null && typeof(SetOltIPMulticastHostCopyRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetOltIPMulticastHostCopyRequest)parent).GenLeave;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// On a Get response, a null value is rejected by the GenLeave setter, which preserves
            /// the non-null invariant Pack relies on.
            /// </summary>
            public override void SetValue(object parent, OltIgmpFwdConPerDir value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if (parent != null && typeof(GetOltIPMulticastHostCopyResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetOltIPMulticastHostCopyResponse)parent).GenLeave = value;
                    return;
                }
                else if (parent != null && typeof(SetOltIPMulticastHostCopyRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((SetOltIPMulticastHostCopyRequest)parent).GenLeave = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        // Descriptor Class for GenQuery
        private class GenQueryResponseFieldDescriptor : FieldDescriptor<OltIgmpFwdConPerDir>
        {
            public override String ShortName
            {
                get { return "GenQuery"; }
            }

            public override String LongName
            {
                get { return "Gen Query"; }
            }

            public override String Description
            {
                get { return "Query frames generated"; }
            }

            /// <summary>
            /// Reads GenQuery from whichever of the two accepted types the parent is. Any other
            /// type throws ArgumentException.
            /// </summary>
            public override OltIgmpFwdConPerDir GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if (parent != null && typeof(GetOltIPMulticastHostCopyResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetOltIPMulticastHostCopyResponse)parent).GenQuery;
                }
                else if (parent != null && typeof(SetOltIPMulticastHostCopyRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetOltIPMulticastHostCopyRequest)parent).GenQuery;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// On a Get response, the write goes through the GenQuery property and inherits its
            /// null check.
            /// </summary>
            public override void SetValue(object parent, OltIgmpFwdConPerDir value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if (parent != null && typeof(GetOltIPMulticastHostCopyResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetOltIPMulticastHostCopyResponse)parent).GenQuery = value;
                    return;
                }
                else if (parent != null && typeof(SetOltIPMulticastHostCopyRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((SetOltIPMulticastHostCopyRequest)parent).GenQuery = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        // Descriptor Class for RecvReport
        private class RecvReportResponseFieldDescriptor : FieldDescriptor<OltIgmpFwdConPerDir>
        {
            public override String ShortName
            {
                get { return "RecvReport"; }
            }

            public override String LongName
            {
                get { return "Recv Report"; }
            }

            public override String Description
            {
                get { return "Report frames received"; }
            }

            /// <summary>
            /// Has the same two-type dispatch as the other structure accessors. Only the property
            /// name and the descriptive text differ.
            /// </summary>
            public override OltIgmpFwdConPerDir GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if (parent != null && typeof(GetOltIPMulticastHostCopyResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetOltIPMulticastHostCopyResponse)parent).RecvReport;
                }
                else if (parent != null && typeof(SetOltIPMulticastHostCopyRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetOltIPMulticastHostCopyRequest)parent).RecvReport;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// On a Get response, writes through RecvReport, so a null value throws before anything
            /// is stored.
            /// </summary>
            public override void SetValue(object parent, OltIgmpFwdConPerDir value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if (parent != null && typeof(GetOltIPMulticastHostCopyResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetOltIPMulticastHostCopyResponse)parent).RecvReport = value;
                    return;
                }
                else if (parent != null && typeof(SetOltIPMulticastHostCopyRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((SetOltIPMulticastHostCopyRequest)parent).RecvReport = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        // Descriptor Class for RecvLeave
        private class RecvLeaveResponseFieldDescriptor : FieldDescriptor<OltIgmpFwdConPerDir>
        {
            public override String ShortName
            {
                get { return "RecvLeave"; }
            }

            public override String LongName
            {
                get { return "Recv Leave"; }
            }

            public override String Description
            {
                get { return "Leave frames received"; }
            }

            /// <summary>
            /// Returns the object held by the parent's RecvLeave property from one of the two
            /// accepted types.
            /// </summary>
            public override OltIgmpFwdConPerDir GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if (parent != null && typeof(GetOltIPMulticastHostCopyResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetOltIPMulticastHostCopyResponse)parent).RecvLeave;
                }
                else if (parent != null && typeof(SetOltIPMulticastHostCopyRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetOltIPMulticastHostCopyRequest)parent).RecvLeave;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Accepts only the Get response or the Set request. The first type that matches
            /// receives the value.
            /// </summary>
            public override void SetValue(object parent, OltIgmpFwdConPerDir value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if (parent != null && typeof(GetOltIPMulticastHostCopyResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetOltIPMulticastHostCopyResponse)parent).RecvLeave = value;
                    return;
                }
                else if (parent != null && typeof(SetOltIPMulticastHostCopyRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((SetOltIPMulticastHostCopyRequest)parent).RecvLeave = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        // Descriptor Class for RecvQuery
        private class RecvQueryResponseFieldDescriptor : FieldDescriptor<OltIgmpFwdConPerDir>
        {
            public override String ShortName
            {
                get { return "RecvQuery"; }
            }

            public override String LongName
            {
                get { return "Recv Query"; }
            }

            public override String Description
            {
                get { return "Query frames received"; }
            }

            /// <summary>
            /// Returns the parent's RecvQuery property value for the two accepted types, and throws
            /// ArgumentException for anything else.
            /// </summary>
            public override OltIgmpFwdConPerDir GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if (parent != null && typeof(GetOltIPMulticastHostCopyResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetOltIPMulticastHostCopyResponse)parent).RecvQuery;
                }
                else if (parent != null && typeof(SetOltIPMulticastHostCopyRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetOltIPMulticastHostCopyRequest)parent).RecvQuery;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Writes through the RecvQuery property. On a Get response, that means a null value
            /// throws ArgumentNullException.
            /// </summary>
            public override void SetValue(object parent, OltIgmpFwdConPerDir value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if (parent != null && typeof(GetOltIPMulticastHostCopyResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetOltIPMulticastHostCopyResponse)parent).RecvQuery = value;
                    return;
                }
                else if (parent != null && typeof(SetOltIPMulticastHostCopyRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((SetOltIPMulticastHostCopyRequest)parent).RecvQuery = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        // Descriptor Class for RecvOther
        private class RecvOtherResponseFieldDescriptor : FieldDescriptor<OltIgmpFwdConPerDir>
        {
            public override String ShortName
            {
                get { return "RecvOther"; }
            }

            public override String LongName
            {
                get { return "Recv Other"; }
            }

            public override String Description
            {
                get { return "Other frames received"; }
            }

            /// <summary>
            /// Gives the same read access as the other received-frame accessors. It is the last
            /// structure in wire order.
            /// </summary>
            public override OltIgmpFwdConPerDir GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if (parent != null && typeof(GetOltIPMulticastHostCopyResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetOltIPMulticastHostCopyResponse)parent).RecvOther;
                }
                else if (parent != null && typeof(SetOltIPMulticastHostCopyRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetOltIPMulticastHostCopyRequest)parent).RecvOther;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// On a Get response, writes through RecvOther, whose setter rejects null.
            /// </summary>
            public override void SetValue(object parent, OltIgmpFwdConPerDir value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if (parent != null && typeof(GetOltIPMulticastHostCopyResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetOltIPMulticastHostCopyResponse)parent).RecvOther = value;
                    return;
                }
                else if (parent != null && typeof(SetOltIPMulticastHostCopyRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((SetOltIPMulticastHostCopyRequest)parent).RecvOther = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        // Descriptor Class for Reserved
        private class ReservedResponseFieldDescriptor : FieldDescriptor<byte>
        {
            public override String ShortName
            {
                get { return "Reserved"; }
            }

            public override String LongName
            {
                get { return "Reserved"; }
            }

            public override String Description
            {
                // The setter and Pack take any byte value as given, so callers must supply the
                // zero this text asks for themselves.
                get { return "Reserved -- set to 0"; }
            }

            /// <summary>
            /// Returns the trailing byte from a Get response or Set request. No other type carries
            /// it.
            /// </summary>
            public override byte GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if (parent != null && typeof(GetOltIPMulticastHostCopyResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetOltIPMulticastHostCopyResponse)parent).Reserved;
                }
                else if (parent != null && typeof(SetOltIPMulticastHostCopyRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetOltIPMulticastHostCopyRequest)parent).Reserved;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Stores any byte value without a range check. The Reserved property setter has no
            /// null or value guard, so every type-matched call succeeds.
            /// </summary>
            public override void SetValue(object parent, byte value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if (parent != null && typeof(GetOltIPMulticastHostCopyResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetOltIPMulticastHostCopyResponse)parent).Reserved = value;
                    return;
                }
                else if (parent != null && typeof(SetOltIPMulticastHostCopyRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((SetOltIPMulticastHostCopyRequest)parent).Reserved = value;
                    return;
                }
                // Thrown when the parent is neither of the two types that carry the reserved byte.
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
        #endregion
    }
	#endregion
}
