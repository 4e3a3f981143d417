using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Version1.Structures;
using Ixnedex.Host.MessageFramework;
using Utilities;
namespace Ixnedex.Host.Messages.Version1
{
	[EqualityChecked]
	[Notifier]
	[CommonFieldsGenerated(typeof(AddIgmpGroupsRequestBase))]
	[SuppressMessage("Microsoft.Design", "CA1063: ImplementIDisposableCorrectly", Justification = "No unmanaged resources")]
	 public class AddIgmpGroupsRequestBase : PackableNotifyBase, IEquatable<AddIgmpGroupsRequestBase>
	{

		/// <summary>
		/// Each instance owns its own list; the Groups setter only accepts a list with the same
		/// entry limits.
		/// </summary>
		private BoundedList<IgmpOneGroupAddGet> groups;

		/// <summary>
		/// AddIgmpGroupsRequestBase default constructor.
		/// </summary>
		 public AddIgmpGroupsRequestBase()
		{
			this.groups = new BoundedList<IgmpOneGroupAddGet>();

		}

		/// <summary>
		/// AddIgmpGroupsRequestBase secondary constructor. Initiates all fields it can.
		/// </summary>
		 public AddIgmpGroupsRequestBase(
		 IEnumerable<IgmpOneGroupAddGet> groups)
		: this()
		{

			// The entries are appended into the list created by the default constructor, so that
			// list's limits still apply.
			this.Groups.AddRange(groups);
		}

		/// <summary>
		/// AddIgmpGroupsRequestBase variadic constructor. Initiates all fields it can.
		/// </summary>
		 public AddIgmpGroupsRequestBase(
		 params IgmpOneGroupAddGet[] groups)
		: this()
		{

			this.Groups.AddRange(groups);
		}

		 public ushort GroupsCount
		{
			// Narrowed to ushort to match the two-byte count on the wire; a count above 65535
			// would wrap.
			get { return (ushort)Groups.Count; }
		}

		/// <summary>
		/// The groups being added/removed. <para/> Groups being monitored.
		/// </summary>
		[SuppressMessage("Microsoft.Design", "CA1006: ExposeGenericCollectionProperty", Justification = "Solid bounded list type should be unwrapped.")]
		[SuppressMessage("Microsoft.Performance", "CA1819: PropertiesShouldNotReturnArrays", Justification = "We don't always need to copy into and back out of another array.")]
		[SuppressMessage("Microsoft.Globalization", "CA1303: Do not pass literals as localized parameters", Justification = "Just an exception message; no need to localize.")]
		 public BoundedList<IgmpOneGroupAddGet> Groups
		{
			get { return groups; }
			set
			{
				// The list is compared by reference, so assigning the same list again does nothing
				// and raises no notification.
				if (value == this.Groups)
				{
					return;
				}
				if (value == null)
				{
					throw new System.ArgumentNullException();
				}
				// Swapping in a list with different bounds is refused, so this message's entry
				// limits stay fixed.
				if (value.MinimumEntries != groups.MinimumEntries || value.MaximumEntries != groups.MaximumEntries)
				{
					throw new System.ArgumentException("MinimumEntries and MaximumEntries must match current value");
				}

				groups = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Groups"));
			}
		}
		/// <summary>
		/// Determines whether the specified AddIgmpGroupsRequestBase is equal to the current object.
		/// </summary>
		/// <param name="other">AddIgmpGroupsRequestBase to compare to</param>
		/// <returns>Whether the AddIgmpGroupsRequestBase is equal to the current object</returns>
		 public bool Equals(AddIgmpGroupsRequestBase other)
		{
			//Check for null objects
			if (other == null)
			{
				return false;
			}
			// Compares the entries themselves, not the list references.
			if (!this.Groups.EntriesEqual(other.Groups)) return false;

			return true;
		}
		/// <summary>
		/// Builds the message part specific body out of its individual field members
		/// </summary>
		/// <param name="writer">A BinaryWriter with the sending message's body buffer under the current position</param>
		[SuppressMessage("Microsoft.Maintainability", "CA1506: AvoidExcessiveClassCoupling", Justification = "This methodh simply has a large signature")]
		[SuppressMessage("Microsoft.Globalization", "CA1300: Specify MessageBoxOptions", Justification = "Not for mesage boxes")]
		 public override void Pack(BinaryWriter writer)
		{
			// The wire layout is a two-byte group count followed by each group packed in order.
			writer.Write((ushort)Groups.Count);
			for (int i = 0; i < Groups.Count; ++i)
			{
				(Groups[i]).Pack(writer);
			}
		}

		[SuppressMessage("Microsoft.Design", "CA1062: Validate arguments of public methods", Justification = "The generated code checks for null input without trouble.")]
		/// <summary>
		/// Unpacks the message part specific body into the individual field members
		/// </summary>
		/// <param name="reader">A BinaryReader with the current body buffer under the current position</param>
		[SuppressMessage("Microsoft.Maintainability", "CA1506: AvoidExcessiveClassCoupling", Justification = "This methodh simply has a large signature")]
		[SuppressMessage("Microsoft.SecurityTransparency", "Microsoft.SecurityTransparency.TransparencyAnalyzer.DEC7000.SecTrans.TypeO.ENS020.PubAPIUsingTransItemsInCrit", Justification = "Exception types are publicly available")]
		[SuppressMessage("Microsoft.Globalization", "CA1300: Specify MessageBoxOptions", Justification = "Not for mesage boxes")]
		 public override void Unpack(BinaryReader reader)
		{

			ushort groupsCount = 0;

			try
			{
				groupsCount = reader.ReadUInt16();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("GroupsCount");
			}

			try
			{
				// The list is cleared first so that unpacking into an existing instance replaces
				// its groups instead of adding to them.
				Groups.Clear();
				// Reads exactly the announced number of groups; a count of zero leaves the list
				// empty.
				while (Groups.Count < groupsCount)
				{
					IgmpOneGroupAddGet item = new IgmpOneGroupAddGet();
					item.Unpack(reader);
					Groups.Add(item);
				}
			}
			catch (MessageUnpackException ex)
			{
				// Keeps the inner failure path and places it under Groups, so the failing element
				// can be traced.
				throw new MessageUnpackException("Groups", ex.FailurePath);
			}

		}
		 public virtual int GetByteLength()
		{
			int ret = 0;


			{
				// Two bytes for the group count.
				ret += 2;
				// Each group's packed size.
				for (int i = 0; i < Groups.Count; ++i)
				{
					ret += (Groups[i]).GetByteLength();
				}
			}


			return (ret);
		}
	}

	[EqualityChecked]
	[Notifier]
	[CommonFieldsGenerated(typeof(AddIgmpGroupsRequest))]
	[SuppressMessage("Microsoft.Design", "CA1063: ImplementIDisposableCorrectly", Justification = "No unmanaged resources")]
	 public class AddIgmpGroupsRequest : AddIgmpGroupsRequestBase, IMessageRequest, IEquatable<AddIgmpGroupsRequest>
	{

		/// <summary>
		/// AddIgmpGroupsRequest default constructor.
		/// </summary>
		[SuppressMessage("Microsoft.Maintainability", "CA1506: AvoidExcessiveClassCoupling", Justification = "Most of the time in the generated default constructor.")]
		 public AddIgmpGroupsRequest()
			: base()
		{

		}

		/// <summary>
		/// AddIgmpGroupsRequest secondary constructor. Initiates all fields it can.
		/// </summary>
		[SuppressMessage("Microsoft.Maintainability", "CA1506: AvoidExcessiveClassCoupling", Justification = "This constructor is all about initializer arguments. It must have a lot of references")]
		 public AddIgmpGroupsRequest(
		 IEnumerable<IgmpOneGroupAddGet> groups)
		: this()
		{
			this.Groups.AddRange(groups);
		}

		/// <summary>
		/// AddIgmpGroupsRequest variadic constructor. Initiates all fields it can.
		/// </summary>

		[SuppressMessage("Microsoft.Maintainability", "CA1506: AvoidExcessiveClassCoupling", Justification = "This constructor is all about initializer arguments. It must have a lot of references.")]
		 public AddIgmpGroupsRequest(
		 params IgmpOneGroupAddGet[] groups)
		: this()
		{
			this.Groups.AddRange(groups);
		}

		ushort IMessagePart.MessageID
		{
			// Message id 219, the same id the response and the descriptor use to pair them.
			get { return 219; }
		}


		public SendResult TrySend(OltCommunication olt)
		{
			// A new response object is passed in for the reply to be read into; the result wraps
			// both the request and that response.
			return new SendResult(olt.Send(this, new AddIgmpGroupsResponse()));
		}

		/// <summary>
		/// The Send overloads return the result after raising any error it carries; the TrySend
		/// overloads leave error checking to the caller.
		/// </summary>
		public SendResult Send(OltCommunication olt)
		{
			var ret = TrySend(olt);
			ret.ThrowErrorExceptions();
			return ret;
		}

		 public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new AddIgmpGroupsResponse(), timeout));
		}

		 public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			var ret = TrySend(olt, timeout);
			ret.ThrowErrorExceptions();
			return ret;
		}

		 public SendResult TrySend(OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(this, new AddIgmpGroupsResponse(), timeoutMs));
		}

		 public SendResult Send(OltCommunication olt, int timeoutMs)
		{
			var ret = TrySend(olt, timeoutMs);
			ret.ThrowErrorExceptions();
			return ret;
		}

		 [SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible", Justification = "Need access to request and response.")]
		 public class SendResult : SendMessageResponse
		{
			internal SendResult(SendMessageResponse result)
				: base(result)
			{
			}

			 public new AddIgmpGroupsRequest Request
			{
				// These casts assume the result was built by this class's TrySend, which always
				// pairs this request with an AddIgmpGroupsResponse.
				get { return (AddIgmpGroupsRequest)base.Request; }
			}

			 public new AddIgmpGroupsResponse Response
			{
				get { return (AddIgmpGroupsResponse)base.Response; }
			}
		}

		/// <summary>
		/// Determines whether the specified AddIgmpGroupsRequest is equal to the current object.
		/// </summary>
		/// <param name="other">AddIgmpGroupsRequest to compare to</param>
		/// <returns>Whether the AddIgmpGroupsRequest is equal to the current object</returns>
		public bool Equals(AddIgmpGroupsRequest other)
		{
			//Check for null objects
			if (other == null)
			{
				return false;
			}

			//Check for base objects If there is a base object.
			if (!base.Equals(other))
				return false;

			return true;
		}

		 public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
		}

		 public override void Unpack(BinaryReader reader)
		{
			base.Unpack(reader);
		}
		/// <summary>
		/// Gets the storage byte length of the current AddIgmpGroupsRequest. 
		/// </summary>
		/// <returns>The storage length of the AddIgmpGroupsRequest instance</returns>
		 public override int GetByteLength()
		{
			int ret = base.GetByteLength();
			return (ret);
		}

		/// <summary>
		/// Produces a deep copy of the current AddIgmpGroupsRequest. 
		/// </summary>
		/// <returns>A deep copy of the current AddIgmpGroupsRequest.</returns>
		 public new AddIgmpGroupsRequest Clone()
		{
			AddIgmpGroupsRequest ret = new AddIgmpGroupsRequest();

			// Clones the list so the copy does not share entries with this instance; this goes
			// through the setter, so the bounds must match.
			ret.Groups = this.Groups.Clone();

			return ret;
		}

		 object ICloneable.Clone()
		{
			return Clone();
		}

		/// <summary>
		/// Converts the current instance of AddIgmpGroupsRequest to GetIgmpGroupsRequest type.
		/// </summary>
		/// <returns>The converted GetIgmpGroupsRequest.</returns>
		 public GetIgmpGroupsRequest ToGetRequest()
		{
			GetIgmpGroupsRequest ret = new GetIgmpGroupsRequest();

			// The Get request is given the same groups, cloned, so it asks about the groups this
			// request adds.
			ret.Groups = this.Groups.Clone();

			return ret;
		}
	}
}
