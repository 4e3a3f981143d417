using System;
using System.Collections.Generic;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using System.IO;

using OltCommunicationLib;
using Ixnedex.Host.Models;
using Utilities;


using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
	#region Message

	/// <summary>
	/// SetIpv4PortParameters Request
	/// </summary>
	[System.ComponentModel.Browsable(false)]
    public sealed class SetIpv4PortParametersRequest : PackableBase, IMessageRequest, IEquatable<SetIpv4PortParametersRequest>, ICloneable
	{
		#region Member Variables
		/// <summary>
		/// Field order here matches the wire order used by Pack and Unpack: LnpPort, then Sa, then
		/// Reserved.
		/// </summary>
		PortLabel                                lnpPort;
		IpAddress                                sa;
		UInt64                                   reserved;
		#endregion //Private fields

		#region Constructors
		/// <summary>
		/// Every field starts non-null so Pack, Equals and Clone can dereference them without
		/// checks; the property setters keep that rule by rejecting null.
		/// </summary>
		public SetIpv4PortParametersRequest()
			: base()
		{
			lnpPort = new PortLabel();
			sa = new IpAddress();
			reserved = 0;
		}

		/// <summary>
		/// Chains to the default constructor first, then assigns through the properties so a null
		/// port or address throws ArgumentNullException here.
		/// </summary>
		public SetIpv4PortParametersRequest(
			PortLabel lnpPort,
			IpAddress sa,
			UInt64 reserved)
			: this()
		{
			LnpPort = lnpPort;
			Sa = sa;
			Reserved = reserved;
		}
		#endregion //Constructors

		#region Properties

		/// <summary>
		/// OLT LNP port. [9.3.17.3]
		/// </summary>
		public PortLabel LnpPort
		{
			get { return lnpPort; }
			set
			{
				if (value == null)
				{
					throw new ArgumentNullException();
				}
				lnpPort = value;
			}
		}


		/// <summary>
		/// IPv4 source address. [9.3.17.4]
		/// </summary>
		public IpAddress Sa
		{
			get { return sa; }
			set
			{
				if (value == null)
				{
					throw new ArgumentNullException();
				}
				sa = value;
			}
		}


		/// <summary>
		/// Reserved -- set to 0. [9.3.17.5]
		/// </summary>
		public UInt64 Reserved
		{
			get { return reserved; }
			set
			{
				reserved = value;
			}
		}


		#endregion //Properties


		#region IMessagePart Implementation
		UInt16 IMessagePart.MessageID
		{
			// The request and the response report the same ID, which is how the framework pairs a
			// reply with this request.
			get { return (UInt16)MessageNames.SetIpv4PortParameters; }
		}


		/// <summary>
		/// Sends this 'Request' over the communications channel to the OLT
		/// </summary>
		/// <param name="olt">OLT to send the message to</param>
		/// <returns>Result of Send - contains both the sent Request and the Response</returns>
		public SendResult Send(OltCommunication olt)
		{
			// A fresh response instance is handed to the channel to be unpacked into; SendResult
			// then checks the echoed port.
			return new SendResult(olt.Send(this, new SetIpv4PortParametersResponse()));
		}

		/// <summary>
		/// Sends this 'Request' over the communications channel to the OLT with a custom Timeout period
		/// </summary>
		/// <param name="olt">OLT to send the message to</param>
		/// <param name="timeout">How long the Send process should wait for this specific message to return</param>
		/// <returns>Result of Send - contains both the sent Request and the Response</returns>
		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new SetIpv4PortParametersResponse(), timeout));
		}

		/// <summary>
		/// Sends this 'Request' over the communications channel to the OLT with a custom Timeout period in ms
		/// </summary>
		/// <param name="olt">OLT to send the message to</param>
		/// <param name="timeoutMs">How long the Send process should wait for this specific message to return, in milliseconds</param>
		/// <returns>Result of Send - contains both the sent Request and the Response</returns>
		public SendResult Send(OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(this, new SetIpv4PortParametersResponse(), timeoutMs));
		}

		/// <summary>
		/// Send Result
		/// </summary>
		public sealed class SendResult : SendMessageResponse
		{
			/// <summary>
			/// Only a successful exchange is checked. A failed send is passed through without
			/// comparing ports, since its response may not hold a decoded port.
			/// </summary>
			internal SendResult(SendMessageResponse result)
				: base(result)
			{
				if (IsSuccess)
				{
					// Verify fields that should have been echoed back are the same
					if (!Request.LnpPort.Equals(Response.LnpPort))
					{
						throw new IDFieldMismatchException(string.Format("ID field mismatch! LnpPort value was {0}, is now {1}", Request.LnpPort, Response.LnpPort));
					}
				}
			}


			/// <summary>
			/// Request that was sent
			/// </summary>
			public new SetIpv4PortParametersRequest Request
			{
				get { return (SetIpv4PortParametersRequest)base.Request; }
			}


			/// <summary>
			/// Received Response
			/// </summary>
			public new SetIpv4PortParametersResponse Response
			{
				get { return (SetIpv4PortParametersResponse)base.Response; }
			}

		}

		#endregion //IMessagePart Implementation


		#region Packable Implementation

		/// <summary>
		/// Pack the part into the BinaryWriter for transmission
		/// </summary>
		/// <param name="writer">BinaryWriter of the MessageBuffer</param>
		public override void Pack(BinaryWriter writer)
		{
			// The byte order must mirror Unpack and GetByteLength: the port label, then the 4-byte
			// address, then the 8-byte reserved word.
			LnpPort.Pack(writer);
			Sa.Pack(writer);
			// BinaryWriter writes the UInt64 in little-endian order as 8 bytes.
			writer.Write(Reserved);
		}


		/// <summary>
		/// Unpack the part into our structured data from the raw data provided
		/// </summary>
		/// <param name="reader">BinaryReader of the MessageBuffer</param>
		public override void Unpack(BinaryReader reader)
		{
			// The port and the address are unpacked into the objects already held, so those
			// instances must exist before Unpack runs.
			LnpPort.Unpack(reader);
			Sa.Unpack(reader);
			Reserved = reader.ReadUInt64();
		}


		/// <summary>
		/// Get the length of this part in bytes when it is packed
		/// </summary>
		/// <returns>Number of bytes the Packed form of this part requires</returns>
		public int GetByteLength()
		{
			// The port label supplies its own length; the other two sizes are fixed. For example,
			// a 4-byte label gives 4 + 4 + 8 = 16 bytes.
			int length = 0;
			length += LnpPort.GetByteLength();
			length += 4; // Sa 
			length += 8; // Reserved 

			return length;
		}

		#endregion //Packable Implementation

		#region Equality
		/// <summary>
		/// Deep Equals comparison
		/// </summary>
		/// <param name="other">Other object to compare to</param>
		/// <returns>True if the two instances are the same or equal in all values, otherwise False</returns>
		public bool Equals(SetIpv4PortParametersRequest other)
		{
			if (other == null)
			{
				return false;
			}
			// Reserved takes part in equality, so two requests that differ only in the reserved
			// word are not equal.
			if (!LnpPort.Equals(other.LnpPort) ||
				!Sa.Equals(other.Sa) ||
				!Reserved.Equals(other.Reserved))
			{
				return false;
			}
			return true;
		}
		#endregion //Equality

		#region ICloneable Implementation
		/// <summary>
		/// Clone the value into a new instance of the object
		/// </summary>
		/// <returns>New instance with the same value that is completely independent on the original object</returns>
		public SetIpv4PortParametersRequest Clone()
		{
			// Each reference field is cloned, so the copy shares no PortLabel or IpAddress
			// instance with the original.
			SetIpv4PortParametersRequest copy = new SetIpv4PortParametersRequest();
			copy.LnpPort = LnpPort.Clone();
			copy.Sa = Sa.Clone();
			copy.Reserved = Reserved;
			return copy;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}
		#endregion

		#region Convertors
		/// <summary>
		/// Builds the Get response that reports the same parameters this Set request writes. All
		/// three fields carry across, and the reference fields are cloned.
		/// </summary>
		public GetIpv4PortParametersResponse ToGetResponse()
		{
			GetIpv4PortParametersResponse msg = new GetIpv4PortParametersResponse();
			msg.LnpPort = LnpPort.Clone();
			msg.Sa = Sa.Clone();
			msg.Reserved = Reserved;
			return msg;
		}
		#endregion
	}

	/// <summary>
	/// SetIpv4PortParameters Response
	/// </summary>
	[System.ComponentModel.Browsable(false)]
    public sealed class SetIpv4PortParametersResponse : PackableBase, IMessageResponse, IEquatable<SetIpv4PortParametersResponse>, ICloneable
	{
		#region Member Variables
		/// <summary>
		/// The response holds only the echoed port and carries no address or reserved word.
		/// </summary>
		PortLabel                                lnpPort;
		#endregion //Private fields

		#region Constructors
		public SetIpv4PortParametersResponse()
			: base()
		{
			// Starts non-null so Unpack can fill the port in place.
			lnpPort = new PortLabel();
		}
		#endregion //Constructors

		#region Properties

		/// <summary>
		/// Echoed LNP port. Must match [9.3.17.3]
		/// </summary>
		public PortLabel LnpPort
		{
			get { return lnpPort; }
			set
			{
				if (value == null)
				{
					throw new ArgumentNullException();
				}
				lnpPort = value;
			}
		}


		#endregion //Properties


		#region IMessagePart Implementation
		UInt16 IMessagePart.MessageID
		{
			get { return (UInt16)MessageNames.SetIpv4PortParameters; }
		}
		#endregion //IMessagePart Implementation


		#region Packable Implementation

		/// <summary>
		/// Pack the part into the BinaryWriter for transmission
		/// </summary>
		/// <param name="writer">BinaryWriter of the MessageBuffer</param>
		public override void Pack(BinaryWriter writer)
		{
			// The packed response is just the port label, so its length equals the label's own
			// length.
			LnpPort.Pack(writer);
		}


		/// <summary>
		/// Unpack the part into our structured data from the raw data provided
		/// </summary>
		/// <param name="reader">BinaryReader of the MessageBuffer</param>
		public override void Unpack(BinaryReader reader)
		{
			LnpPort.Unpack(reader);
		}


		/// <summary>
		/// Get the length of this part in bytes when it is packed
		/// </summary>
		/// <returns>Number of bytes the Packed form of this part requires</returns>
		public int GetByteLength()
		{
			int length = 0;
			length += LnpPort.GetByteLength();

			return length;
		}

		#endregion //Packable Implementation

		#region Equality
		/// <summary>
		/// Deep Equals comparison
		/// </summary>
		/// <param name="other">Other object to compare to</param>
		/// <returns>True if the two instances are the same or equal in all values, otherwise False</returns>
		public bool Equals(SetIpv4PortParametersResponse other)
		{
			if (other == null)
			{
				return false;
			}
			if (!LnpPort.Equals(other.LnpPort))
			{
				return false;
			}
			return true;
		}
		#endregion //Equality

		#region ICloneable Implementation
		/// <summary>
		/// Clone the value into a new instance of the object
		/// </summary>
		/// <returns>New instance with the same value that is completely independent on the original object</returns>
		public SetIpv4PortParametersResponse Clone()
		{
			SetIpv4PortParametersResponse copy = new SetIpv4PortParametersResponse();
			copy.LnpPort = LnpPort.Clone();
			return copy;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}
		#endregion

		#region Convertors
		/// <summary>
		/// Builds a Get request for the same port, so the value that was set can be read back.
		/// </summary>
		public GetIpv4PortParametersRequest ToGetRequest()
		{
			GetIpv4PortParametersRequest msg = new GetIpv4PortParametersRequest();
			msg.LnpPort = LnpPort.Clone();
			return msg;
		}
		#endregion
	}
	#endregion //Message


	#region Descriptor
	internal sealed class SetIpv4PortParametersDescriptor : MessageDescriptor
	{
		public override Type RequestType
		{
			get { return typeof(SetIpv4PortParametersRequest); }
		}


		public override Type ResponseType
		{
			get { return typeof(SetIpv4PortParametersResponse); }
		}


		public override UInt16 MessageID
		{
			get { return (UInt16)MessageNames.SetIpv4PortParameters; }
		}


		public override string ShortName
		{
			get { return "SetIpv4PortParameters"; }
		}


		public override string LongName
		{
			get { return "Set IPv4 Port Parameters"; }
		}


		public override string Description
		{
			get { return "Manage IPv4 parameters per OLT LNP port"; }
		}


		public override ICategory Category
		{
			get { return Categories.Layer3; }
		}

	#region Converters
		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				// A new array is built on every read of this property.
				return new IMessageConverter[]
				{
					new MessageConverter<SetIpv4PortParametersRequest, GetIpv4PortParametersResponse>(
						"To Get IPv4 Port Parameters Response",
						(UInt16)MessageNames.GetIpv4PortParameters,
						ToGetResponse)
				};
			}
		}

		/// <summary>
		/// Specialized Converter from SetIpv4PortParametersRequest to GetIpv4PortParametersResponse
		/// </summary>
		/// <param name="source">Request to convert</param>
		/// <returns>Response derived from the Request</returns>
		static GetIpv4PortParametersResponse ToGetResponse(SetIpv4PortParametersRequest source)
		{
			return source.ToGetResponse();
		}

		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				return new IMessageConverter[]
				{
					new MessageConverter<SetIpv4PortParametersResponse, GetIpv4PortParametersRequest>(
						"To Get IPv4 Port Parameters Request",
						(UInt16)MessageNames.GetIpv4PortParameters,
						ToGetRequest)
				};
			}
		}


		/// <summary>
		/// Specialized Converter from SetIpv4PortParametersResponse to GetIpv4PortParametersRequest
		/// </summary>
		/// <param name="source">Response to convert</param>
		/// <returns>Request derived from the Response</returns>
		static GetIpv4PortParametersRequest ToGetRequest(SetIpv4PortParametersResponse source)
		{
			return source.ToGetRequest();
		}
	#endregion //Converters


		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			// This list covers fields of both directions. The Sa and Reserved descriptors also
			// serve the Get response, which carries those values.
			return new IFieldDescriptor[]
			{
				new LnpPortIDFieldDescriptor(),
				new SaResponseFieldDescriptor(),
				new ReservedResponseFieldDescriptor()
			};
		}


		/// <summary>
		/// LnpPort is the only identifying field. It is the one SendResult checks against the echo.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			return new IFieldDescriptor[]
			{
				new LnpPortIDFieldDescriptor()
			};
		}


		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[]
			{
				new LnpPortIDFieldDescriptor(),
				new SaResponseFieldDescriptor(),
				new ReservedResponseFieldDescriptor()
			};
		}

		/// <summary>
		/// Matches the response layout, which carries only the port.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[]
			{
				new LnpPortIDFieldDescriptor()
			};
		}


		#region Fields
		#region Field Specializations
		/// <summary>
		/// Single LnpPort ID field descriptor
		/// </summary>
		private class LnpPortIDFieldDescriptor : FieldDescriptor<PortLabel>
		{
			public override string ShortName
			{
				get { return "LnpPort"; }
			}


			public override string LongName
			{
				get { return "Lnp Port"; }
			}


			public override string Description
			{
				get { return "Target OLT LNP port"; }
			}


			/// <summary>
			/// One descriptor serves all four Get and Set message types, because each of them
			/// carries LnpPort.
			/// </summary>
			public override PortLabel GetValue(object parent)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}
				
				// The type tests run in a fixed order, and the first type that matches wins. Any
				// other parent type falls through to the ArgumentException.
				if (parent != null && typeof(GetIpv4PortParametersRequest).IsAssignableFrom(parent.GetType()))
				{
					return ((GetIpv4PortParametersRequest)parent).LnpPort;
				}
				
				if (parent != null && typeof(GetIpv4PortParametersResponse).IsAssignableFrom(parent.GetType()))
				{
					return ((GetIpv4PortParametersResponse)parent).LnpPort;
				}
				
				if (parent != null && typeof(SetIpv4PortParametersRequest).IsAssignableFrom(parent.GetType()))
				{
					return ((SetIpv4PortParametersRequest)parent).LnpPort;
				}
				
				if (parent != null && typeof(SetIpv4PortParametersResponse).IsAssignableFrom(parent.GetType()))
				{
					return ((SetIpv4PortParametersResponse)parent).LnpPort;
				}
				
				throw new ArgumentException("parent was not of correct type for this field");
			}


			/// <summary>
			/// Assigning through the message property means a null value throws
			/// ArgumentNullException from that setter.
			/// </summary>
			public override void SetValue(object parent, PortLabel value)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}
				
				if (parent != null && typeof(GetIpv4PortParametersRequest).IsAssignableFrom(parent.GetType()))
				{
					((GetIpv4PortParametersRequest)parent).LnpPort = value;
					return;
				}
				
				if (parent != null && typeof(GetIpv4PortParametersResponse).IsAssignableFrom(parent.GetType()))
				{
					((GetIpv4PortParametersResponse)parent).LnpPort = value;
					return;
				}
				
				if (parent != null && typeof(SetIpv4PortParametersRequest).IsAssignableFrom(parent.GetType()))
				{
					((SetIpv4PortParametersRequest)parent).LnpPort = value;
					return;
				}
				
				if (parent != null && typeof(SetIpv4PortParametersResponse).IsAssignableFrom(parent.GetType()))
				{
					((SetIpv4PortParametersResponse)parent).LnpPort = value;
					return;
				}
				
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}
		/// <summary>
		/// Single Sa field descriptor
		/// </summary>
		private class SaResponseFieldDescriptor : FieldDescriptor<IpAddress>
		{
			public override string ShortName
			{
				get { return "Sa"; }
			}


			public override string LongName
			{
				get { return "Sa"; }
			}


			public override string Description
			{
				get { return "IPv4 source address"; }
			}


			/// <summary>
			/// Only the Get response and the Set request carry Sa, so the Set response and the Get
			/// request are rejected with ArgumentException.
			/// </summary>
			public override IpAddress GetValue(object parent)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}
				
				if (parent != null && typeof(GetIpv4PortParametersResponse).IsAssignableFrom(parent.GetType()))
				{
					return ((GetIpv4PortParametersResponse)parent).Sa;
				}
				
				if (parent != null && typeof(SetIpv4PortParametersRequest).IsAssignableFrom(parent.GetType()))
				{
					return ((SetIpv4PortParametersRequest)parent).Sa;
				}
				
				throw new ArgumentException("parent was not of correct type for this field");
			}


			public override void SetValue(object parent, IpAddress value)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}
				
				if (parent != null && typeof(GetIpv4PortParametersResponse).IsAssignableFrom(parent.GetType()))
				{
					((GetIpv4PortParametersResponse)parent).Sa = value;
					return;
				}
				
				if (parent != null && typeof(SetIpv4PortParametersRequest).IsAssignableFrom(parent.GetType()))
				{
					((SetIpv4PortParametersRequest)parent).Sa = value;
					return;
				}
				
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}
		/// <summary>
		/// Single Reserved field descriptor
		/// </summary>
		private class ReservedResponseFieldDescriptor : FieldDescriptor<UInt64>
		{
			public override string ShortName
			{
				get { return "Reserved"; }
			}


			public override string LongName
			{
				get { return "Reserved"; }
			}


			public override string Description
			{
				get { return "Reserved -- set to 0"; }
			}


			/// <summary>
			/// As with Sa, only the Get response and the Set request carry Reserved.
			/// </summary>
			public override UInt64 GetValue(object parent)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}
				
				if (parent != null && typeof(GetIpv4PortParametersResponse).IsAssignableFrom(parent.GetType()))
				{
					return ((GetIpv4PortParametersResponse)parent).Reserved;
				}
				
				if (parent != null && typeof(SetIpv4PortParametersRequest).IsAssignableFrom(parent.GetType()))
				{
					return ((SetIpv4PortParametersRequest)parent).Reserved;
				}
				
				throw new ArgumentException("parent was not of correct type for this field");
			}


			public override void SetValue(object parent, UInt64 value)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}
				
				if (parent != null && typeof(GetIpv4PortParametersResponse).IsAssignableFrom(parent.GetType()))
				{
					((GetIpv4PortParametersResponse)parent).Reserved = value;
					return;
				}
				
				if (parent != null && typeof(SetIpv4PortParametersRequest).IsAssignableFrom(parent.GetType()))
				{
					((SetIpv4PortParametersRequest)parent).Reserved = value;
					return;
				}
				
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}
		#endregion //Field Specializations
		#endregion //Fields
	}
	#endregion //Descriptor
}
