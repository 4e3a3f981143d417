using System;
using System.ComponentModel;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
	#region Class: GetListOfMulticastLinksLegacyUtil

	/// <summary>
	/// Utility class to use when performing a GetListOfMulticastLinksLegacy.  This class is the same as a
	/// message, except that it does not contain an ID field.  Messages that get a singular
	/// item of information have the same basic content as messages to set that information,
	/// except that they do not have ID fields in their content.
	/// </summary>
	public class GetListOfMulticastLinksLegacyUtil : PackableNotifyBase, ICloneable, IEquatable<GetListOfMulticastLinksLegacyUtil>
	{
		#region Fields

		/// <summary>
		/// May be null when built with the parameterless constructor; set a connection with
		/// ReInitializeOltConnection before calling TryGet.
		/// </summary>
		OltCommunication olt;

		BoundedList<MacAddress> links;
		#endregion

		#region Constructors

		public GetListOfMulticastLinksLegacyUtil(OltCommunication olt)
		{
			ReInitializeOltConnection(olt);
			
			// The initial list has the BoundedList default limits, and later assignments must keep
			// those same limits.
			links = new BoundedList<MacAddress>();
		}

		public GetListOfMulticastLinksLegacyUtil() : this(null)
		{
		}
		#endregion

		#region Properties

		/// <summary>
		/// Information about the registered links
		/// </summary>
		public BoundedList<MacAddress> Links
		{
			get
			{
				return links;
			}
			set
			{
				// Assigning the same reference is a no-op and raises no PropertyChanged event.
				if (value == Links)
				{
					return;
				}
				
				// Value cannot be null.
				if (value == null)
				{
					throw new ArgumentNullException();
				}
				
				// Do not allow the value to change.
				if (value.MinimumEntries != links.MinimumEntries ||
					value.MaximumEntries != links.MaximumEntries)
				{
					throw new ArgumentException(
						"MinimumEntries and MaximumEntries must match current value");
				}
				
				// Update the value.
				links = value;
				// Raised only after the field changes, so listeners see the new list.
				OnPropertyChanged(new PropertyChangedEventArgs("Links"));
			}
		}
		#endregion

		#region Methods

		/// <summary>
		/// Sets the OLT connection this utility class sends its messages through.
		/// </summary>
		public void ReInitializeOltConnection(OltCommunication olt)
		{
			this.olt = olt;
		}

		/// <summary>
		/// Sends the get corresponding to the information storage class we model and
		/// updates our contents from the response.  Throws an exception if the request
		/// fails.
		/// </summary>
		public void Get()
		{
			// Sends the request, then throws if it failed; contents change only on success.
			TryGet().ThrowErrorExceptions();
		}

		/// <summary>
		/// Sends the get corresponding to the information storage class we model and updates
		/// our contents from the response received.  Use this call to avoid exceptions.
		/// </summary>
		public GetListOfMulticastLinksLegacyRequest.SendResult TryGet()
		{
			// This message has no ID fields, so the request is sent with no values set.
			GetListOfMulticastLinksLegacyRequest request = new GetListOfMulticastLinksLegacyRequest();
			
			GetListOfMulticastLinksLegacyRequest.SendResult result = request.TrySend(olt);
			
			if (result.IsSuccess)
			{
				// Goes through the property setter, so a reply list whose limits differ from the
				// current one throws ArgumentException here.
				Links		= result.Response.Links;
			}
			
			return result;
		}
		#endregion

		#region ICloneable Members

		/// <summary>
		/// Returns a deep copy of the current object.
		/// </summary>
		public GetListOfMulticastLinksLegacyUtil Clone()
		{
			GetListOfMulticastLinksLegacyUtil result = new GetListOfMulticastLinksLegacyUtil(olt);
			// The connection is shared with the copy, but the list is cloned.
			result.Links		= Links.Clone();
			
			return result;
		}
		/// <summary>
		/// Returns a deep copy of the current object.
		/// </summary>
		object ICloneable.Clone()
		{
			return Clone();
		}
		#endregion

		#region IEquatable<GetListOfMulticastLinksLegacyUtil> Members

		/// <summary>
		/// Indicates whether the current object is equal to another object of the same type.
		/// </summary>
		public bool Equals(GetListOfMulticastLinksLegacyUtil other)
		{
			// Check for null values.
			if (other == null)
			{
				return false;
			}
			
			// Check fields for equality.
			return Links.EntriesEqual(other.Links)		;
		}
		#endregion

		#region Packable Members

		/// <summary>
		/// Serializes the modeled structure to the given binary writer.
		/// </summary>
		/// <param name="writer">
		/// The binary writer to serialize the modeled structure into.
		/// </param>
		public override void Pack(BinaryWriter writer)
		{
			// Entries are written back to back with no count prefix; Unpack relies on the end of
			// the stream to know where the list stops.
			for ( int iLoop = 0; iLoop < Links.Count; ++iLoop )
			{
				Links[iLoop].Pack(writer);
			}
		}

		/// <summary>
		/// Converts the given binary stream into message state information.
		/// </summary>
		/// <param name="reader">
		/// The binary reader to read the unpack source from.
		/// </param>
		public override void Unpack(BinaryReader reader)
		{
			try
			{
				// Clear first, so reuse after an earlier unpack does not append to stale entries.
				Links.Clear();
				// Reads entries until the stream is exhausted, so this must be the last thing in
				// the stream. An empty stream gives an empty list.
				while (reader.BaseStream.Position < reader.BaseStream.Length)
				{
					MacAddress aMacAddress = new MacAddress();
					aMacAddress.Unpack(reader);
					Links.Add(aMacAddress);
				}
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Links");
			}
			
		}
		#endregion
	}
	#endregion

	#region Class: LinkSlaUtil

	/// <summary>
	/// Utility class to use when performing a GetLinkSla or SetLinkSla.  This class holds
	/// the same basic content as the corresponding messages and sends them through the
	/// OLT connection it was given.
	/// </summary>
	public class LinkSlaUtil : PackableNotifyBase, ICloneable, IEquatable<LinkSlaUtil>
	{
		#region Fields

		/// <summary>
		/// May be null until ReInitializeOltConnection is called; TryGet and TrySet send through
		/// it.
		/// </summary>
		OltCommunication olt;

		MacAddress target;
		SlaQueueParams param;
		SlaDbaParams dba;
		#endregion

		#region Constructors

		public LinkSlaUtil(OltCommunication olt)
		{
			ReInitializeOltConnection(olt);
			
			// Starts with default objects, so the properties are never null and the null-rejecting
			// setters keep them that way.
			target = new MacAddress();
			param = new SlaQueueParams();
			dba = new SlaDbaParams();
		}

		public LinkSlaUtil() : this(null)
		{
		}
		#endregion

		#region Properties

		/// <summary>
		/// Logical link to manage
		/// </summary>
		public MacAddress Target
		{
			get
			{
				return target;
			}
			set
			{
				// Assigning the same reference is a no-op and raises no PropertyChanged event.
				if (value == Target)
				{
					return;
				}
				
				// Value cannot be null.
				if (value == null)
				{
					throw new ArgumentNullException();
				}
				
				// Update the value.
				target = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Target"));
			}
		}

		/// <summary>
		/// SLA parameters
		/// </summary>
		public SlaQueueParams Param
		{
			get
			{
				return param;
			}
			set
			{
				if (value == Param)
				{
					return;
				}
				
				// Value cannot be null.
				if (value == null)
				{
					throw new ArgumentNullException();
				}
				
				// Update the value.
				param = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Param"));
			}
		}

		/// <summary>
		/// DBA parameters
		/// </summary>
		public SlaDbaParams Dba
		{
			get
			{
				return dba;
			}
			set
			{
				if (value == Dba)
				{
					return;
				}
				
				// Value cannot be null.
				if (value == null)
				{
					throw new ArgumentNullException();
				}
				
				// Update the value.
				dba = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Dba"));
			}
		}
		#endregion

		#region Methods

		/// <summary>
		/// Sets the OLT connection this utility class sends its messages through.
		/// </summary>
		public void ReInitializeOltConnection(OltCommunication olt)
		{
			this.olt = olt;
		}

		/// <summary>
		/// Sends the get corresponding to the information storage class we model and
		/// updates our contents from the response.  Throws an exception if the request
		/// fails.
		/// </summary>
		public void Get()
		{
			TryGet().ThrowErrorExceptions();
		}

		/// <summary>
		/// Sends the get corresponding to the information storage class we model and updates
		/// our contents from the response received.  Use this call to avoid exceptions.
		/// </summary>
		public GetLinkSlaRequest.SendResult TryGet()
		{
			GetLinkSlaRequest request = new GetLinkSlaRequest();
			
			// Only the ID is sent; Param and Dba come back from the device.
			request.Target			= Target;
			
			// SendResult throws IDFieldMismatchException if the reply names a different Target, so
			// the assignments below always refer to the requested link.
			GetLinkSlaRequest.SendResult result = request.TrySend(olt);
			
			if (result.IsSuccess)
			{
				// The response objects are shared, not cloned, so this instance aliases the
				// reply's objects.
				Target			= result.Response.Target;
				Param			= result.Response.Param;
				Dba				= result.Response.Dba;
			}
			
			return result;
		}

		/// <summary>
		/// Sends the set corresponding to the information storage class we model.
		/// Throws an exception if the request fails.
		/// </summary>
		public void Set()
		{
			// Sends the request, then throws if it failed.
			TrySet().ThrowErrorExceptions();
		}

		/// <summary>
		/// Sends the set corresponding to the information storage class we model.
		/// Use this call to avoid exceptions.
		/// </summary>
		public SetLinkSlaRequest.SendResult TrySet()
		{
			SetLinkSlaRequest request = new SetLinkSlaRequest();
			
			// References are handed to the request without cloning; changing them before the send
			// finishes changes what is sent.
			request.Target			= Target;
			request.Param			= Param;
			request.Dba				= Dba;
			
			SetLinkSlaRequest.SendResult result = request.TrySend(olt);
			
			if (result.IsSuccess)
			{
				// Only the echoed ID is taken back; Param and Dba stay as they were sent.
				Target			= result.Response.Target;
			}
			
			return result;
		}
		#endregion

		#region ICloneable Members

		/// <summary>
		/// Returns a deep copy of the current object.
		/// </summary>
		public LinkSlaUtil Clone()
		{
			// The connection is shared; all data fields are deep-cloned.
			LinkSlaUtil result = new LinkSlaUtil(olt);
			result.Target		= Target.Clone();
			result.Param		= Param.Clone();
			result.Dba			= Dba.Clone();
			
			return result;
		}
		/// <summary>
		/// Returns a deep copy of the current object.
		/// </summary>
		object ICloneable.Clone()
		{
			return Clone();
		}
		#endregion

		#region IEquatable<LinkSlaUtil> Members

		/// <summary>
		/// Indicates whether the current object is equal to another object of the same type.
		/// </summary>
		public bool Equals(LinkSlaUtil other)
		{
			// Check for null values.
			if (other == null)
			{
				return false;
			}
			
			// Check fields for equality.
			return Target.Equals(other.Target)		&&
				Param.Equals(other.Param)		&&
				Dba.Equals(other.Dba)		;
		}
		#endregion

		#region Packable Members

		/// <summary>
		/// Serializes the modeled structure to the given binary writer.
		/// </summary>
		/// <param name="writer">
		/// The binary writer to serialize the modeled structure into.
		/// </param>
		public override void Pack(BinaryWriter writer)
		{
			// The field order Target, Param, Dba must match Unpack and the message layout.
			Target.Pack(writer);
			Param.Pack(writer);
			Dba.Pack(writer);
		}

		/// <summary>
		/// Converts the given binary stream into message state information.
		/// </summary>
		/// <param name="reader">
		/// The binary reader to read the unpack source from.
		/// </param>
		public override void Unpack(BinaryReader reader)
		{
			try
			{
				// Target is a leaf value, so any exception from it is reported as a failure at
				// "Target".
				Target.Unpack(reader);
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Target");
			}
			
			try
			{
				Param.Unpack(reader);
			}
			catch (MessageUnpackException ex)
			{
				throw new MessageUnpackException("Param", ex.FailurePath);
			}
			
			try
			{
				Dba.Unpack(reader);
			}
			catch (MessageUnpackException ex)
			{
				throw new MessageUnpackException("Dba", ex.FailurePath);
			}
			
		}
		#endregion
	}
	#endregion
}
