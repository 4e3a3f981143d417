/*
 * Describes a response-only message with ID 0x8022 to the message framework; it reports a learned
 * MAC address with a domain ID and an old and a new destination ID. It names
 * L2AddressDestinationChangeAlertMessage as the response type. It supplies four private field
 * descriptors, three for ushort IDs and one for the MacAddress, which read and write that
 * message's properties through an untyped parent. Each accessor first rejects a null parent with
 * ArgumentNullException, then accepts the message type or any subclass of it and throws
 * ArgumentException for anything else.
 */
using System;
using Ixnedex.Host.MessageFramework;
 using Utilities;

namespace  Ixnedex.Host.Messages.Tip
{

 internal  sealed  class L2AddressDestinationChangeAlertDescriptor : MessageDescriptor
 {
  /// <summary>
  /// No request type is given, so only the response side of this message is described.
  /// </summary>
  public override Type  RequestType
  { 
   get{ return null; }
  }

  public override  Type ResponseType
  {
   get{ return typeof(L2AddressDestinationChangeAlertMessage);}
  }

  public override  ushort MessageID
  {
   get{ return 0x8022; }
  }
  public override  string ShortName
  {
   get{ return "L2AddressDestinationChangeAlert";}
  }
  public override  string LongName
  {
   get{ return "L2 Address Destination Change Alert" ;}
  }
  public override  string Description
  {
   get{ return "Sent whenever the OLT learns a single MAC address on two different links" ;}
  }

  public override ICategory Category { get { return Categories.Classification;} }

  /// <summary>
  /// Neither side has converters, and each read returns a fresh empty array rather than a shared
  /// one.
  /// </summary>
  public override System.Collections.Generic.IEnumerable<IMessageConverter> RequestConverters { get { return new IMessageConverter[]{}; } }

  public override System.Collections.Generic.IEnumerable<IMessageConverter> ResponseConverters { get { return new IMessageConverter[]{}; } }

	#region Methods
	/// <summary>
	/// Both field lists hold the same four descriptors in the same order: DomainID, OldDestID,
	/// NewDestID, Mac. Each call builds new instances, and a field added to one list must be added
	/// to the other to keep the two identical.
	/// </summary>
	public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetAllFields()
	{
		return new IFieldDescriptor[] {new DomainIDResponseFieldDescriptor(), new OldDestIDResponseFieldDescriptor(), new NewDestIDResponseFieldDescriptor(), new MacResponseFieldDescriptor() };
	}
	public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetResponseFields()
	{
		return new IFieldDescriptor[] {new DomainIDResponseFieldDescriptor(), new OldDestIDResponseFieldDescriptor(), new NewDestIDResponseFieldDescriptor(), new MacResponseFieldDescriptor() };
	}
	#endregion

	#region Internal Classes

	/// <summary>
	/// Passes DomainID straight through. The descriptor adds no range check, so any ushort from 0
	/// to 65535 reaches the message property.
	/// </summary>
	private class DomainIDResponseFieldDescriptor : FieldDescriptor<ushort>
	{
		public override string ShortName { get { return "DomainID"; } }
		public override string LongName { get { return "Domain I D"; } }
		public override string Description { get { return "Domain ID"; } }

		public override ushort GetValue(object parent)
		{
			if (parent == null)
			{
				throw new ArgumentNullException("parent");
			}

			// IsAssignableFrom is tested against the parent's runtime type, so a subclass of the
			// message passes as well as the message itself.
			if ((parent != null) && (typeof(L2AddressDestinationChangeAlertMessage).IsAssignableFrom(parent.GetType())))
			{
				return ((L2AddressDestinationChangeAlertMessage)parent).DomainID;
			}

			throw new ArgumentException("parent was not of correct type for this field");
		}

		public override void SetValue(object parent, ushort value)
		{
			if (parent == null)
			{
				throw new ArgumentNullException("parent");
			}

			if ((parent != null) && (typeof(L2AddressDestinationChangeAlertMessage).IsAssignableFrom(parent.GetType())))
			{
				((L2AddressDestinationChangeAlertMessage)parent).DomainID = value;
			}
			else
			{
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}
	}

	/// <summary>
	/// OldDestID and NewDestID are read and written independently, and nothing in this descriptor
	/// requires the two values to differ.
	/// </summary>
	private class OldDestIDResponseFieldDescriptor : FieldDescriptor<ushort>
	{
		public override string ShortName { get { return "OldDestID"; } }
		public override string LongName { get { return "Old Dest I D"; } }
		public override string Description { get { return "Old destination ID"; } }

		public override ushort GetValue(object parent)
		{
			if (parent == null)
			{
				throw new ArgumentNullException("parent");
			}

			if ((parent != null) && (typeof(L2AddressDestinationChangeAlertMessage).IsAssignableFrom(parent.GetType())))
			{
				return ((L2AddressDestinationChangeAlertMessage)parent).OldDestID;
			}

			throw new ArgumentException("parent was not of correct type for this field");
		}

		public override void SetValue(object parent, ushort value)
		{
			if (parent == null)
			{
				throw new ArgumentNullException("parent");
			}

			if ((parent != null) && (typeof(L2AddressDestinationChangeAlertMessage).IsAssignableFrom(parent.GetType())))
			{
				((L2AddressDestinationChangeAlertMessage)parent).OldDestID = value;
			}
			else
			{
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}
	}

	/// <summary>
	/// Follows the same pattern as OldDestID, bound to the NewDestID property instead.
	/// </summary>
	private class NewDestIDResponseFieldDescriptor : FieldDescriptor<ushort>
	{
		public override string ShortName { get { return "NewDestID"; } }
		public override string LongName { get { return "New Dest I D"; } }
		public override string Description { get { return "New destination ID"; } }

		public override ushort GetValue(object parent)
		{
			if (parent == null)
			{
				throw new ArgumentNullException("parent");
			}

			if ((parent != null) && (typeof(L2AddressDestinationChangeAlertMessage).IsAssignableFrom(parent.GetType())))
			{
				return ((L2AddressDestinationChangeAlertMessage)parent).NewDestID;
			}

			throw new ArgumentException("parent was not of correct type for this field");
		}

		public override void SetValue(object parent, ushort value)
		{
			if (parent == null)
			{
				throw new ArgumentNullException("parent");
			}

			if ((parent != null) && (typeof(L2AddressDestinationChangeAlertMessage).IsAssignableFrom(parent.GetType())))
			{
				((L2AddressDestinationChangeAlertMessage)parent).NewDestID = value;
			}
			else
			{
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}
	}

	/// <summary>
	/// Reads and writes the Mac property. Only the parent is checked here and the value is passed
	/// on untouched, so any validation of the address is left to the property itself.
	/// </summary>
	private class MacResponseFieldDescriptor : FieldDescriptor<MacAddress>
	{
		public override string ShortName { get { return "Mac"; } }
		public override string LongName { get { return "MAC"; } }
		public override string Description { get { return "Learned MAC address"; } }

		public override MacAddress GetValue(object parent)
		{
			if (parent == null)
			{
				throw new ArgumentNullException("parent");
			}

			if ((parent != null) && (typeof(L2AddressDestinationChangeAlertMessage).IsAssignableFrom(parent.GetType())))
			{
				return ((L2AddressDestinationChangeAlertMessage)parent).Mac;
			}

			throw new ArgumentException("parent was not of correct type for this field");
		}

		public override void SetValue(object parent, MacAddress value)
		{
			if (parent == null)
			{
				throw new ArgumentNullException("parent");
			}

			if ((parent != null) && (typeof(L2AddressDestinationChangeAlertMessage).IsAssignableFrom(parent.GetType())))
			{
				((L2AddressDestinationChangeAlertMessage)parent).Mac = value;
			}
			else
			{
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}
	}

	#endregion
 }
}
