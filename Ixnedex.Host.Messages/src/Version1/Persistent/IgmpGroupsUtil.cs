/*
 * Holds a list of IGMP groups together with an OLT connection. TryAdd sends that list as an add
 * request. TryGet sends it as a get request and, on success, replaces the list with the groups
 * from the response. Add and Get wrap these and throw if an error is reported. Pack and Unpack use
 * the same body layout as the add request: a ushort count followed by each group's own packed
 * form.
 */
using System;
using System.ComponentModel;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Utilities;
using System.Diagnostics.CodeAnalysis;
using Ixnedex.Host.Messages.Version1.Structures;
using System.ComponentModel.Design;
using System.IO;

namespace Ixnedex.Host.Messages.Version1.Persistent
{
	 public class IgmpGroupsUtil :
		PackableNotifyBase, ICloneable, IEquatable<IgmpGroupsUtil>
	{
		private OltCommunication olt;

		private BoundedList<IgmpOneGroupAddGet> groups;

		 public IgmpGroupsUtil(OltCommunicationLib.OltCommunication olt)
		{
			ReInitializeOltConnection(olt);
			// The list must exist before the Groups setter is ever used, because the setter checks
			// new values against the current list's bounds.
			groups = new BoundedList<IgmpOneGroupAddGet>();
		}

		 public IgmpGroupsUtil()
			: this(null)
		{}

		 public ushort GroupsCount
		{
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
				// Assigning the instance already held returns early, and no PropertyChanged is
				// raised.
				if (value == this.Groups)
				{
					return;
				}
				if (value == null)
				{
					throw new System.ArgumentNullException();
				}
				// A replacement list built with different MinimumEntries or MaximumEntries throws.
				// Swapping in lists with other bounds therefore requires changing both sides.
				if (value.MinimumEntries != groups.MinimumEntries || value.MaximumEntries != groups.MaximumEntries)
				{
					throw new System.ArgumentException("MinimumEntries and MaximumEntries must match current value");
				}

				groups = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Groups"));
			}
		}

		 public void ReInitializeOltConnection(OltCommunicationLib.OltCommunication olt)
		{
			this.olt = olt;
		}

		 [SuppressMessage("Microsoft.Performance", "CA1822: MarkMembersAsStatic", Justification = "Too grandiose to do something that simple.")]
		 public void Add()
		{
			TryAdd().ThrowErrorExceptions();
		}

		 public AddIgmpGroupsRequest.SendResult TryAdd()
		{
			AddIgmpGroupsRequest request = new AddIgmpGroupsRequest();
			// The request gets this same list instance, not a copy. Both lists start from default
			// construction, so their bounds match unless Groups was replaced with differently
			// bounded ones.
			request.Groups = Groups;
			AddIgmpGroupsRequest.SendResult result = request.TrySend(olt);
			return result;
		}

		 [SuppressMessage("Microsoft.Performance", "CA1822: MarkMembersAsStatic", Justification = "Too grandiose to do something that simple.")]
		 public void Get()
		{
			TryGet().ThrowErrorExceptions();
		}

		 public GetIgmpGroupsRequest.SendResult TryGet()
		{
			GetIgmpGroupsRequest request = new GetIgmpGroupsRequest();
			request.Groups = Groups;
			GetIgmpGroupsRequest.SendResult result = request.TrySend(olt);
			// On failure the current list is kept. On success the response's list is adopted
			// through the setter, so its bounds must match the current list's.
			if (result.IsSuccess)
			{
				Groups = result.Response.Groups;
			}
			return result;
		}

		 public IgmpGroupsUtil Clone()
		{
			IgmpGroupsUtil ret = new IgmpGroupsUtil(olt);
			// The copy gets its own cloned list but shares the connection.
			ret.Groups = this.Groups.Clone();
			return ret;
		}

		 object ICloneable.Clone()
		{
			return Clone();
		}

		/// <summary>
		/// Compares two objects for equality. Returns false if other is null.
		/// </summary>
		/// <param name="other">Item to 'other' against"</param>
		/// <returns>true if items are equal, false otherwise</returns>
		 [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2208:InstantiateArgumentExceptionsCorrectly")]
		 public bool Equals(IgmpGroupsUtil other)
		{
			//Check for null objects
			if (other == null)
			{
				return false;
			}

			//Check each field for equality.

			if (!this.Groups.EntriesEqual(other.Groups)) return false;

			return true;
		}

		 public override void Pack(BinaryWriter writer)
		{
			// For example, two groups pack as the count 2 followed by the two group records in
			// list order.
			writer.Write((ushort)Groups.Count);
			for (int i = 0; i < Groups.Count; ++i)
			{
				(Groups[i]).Pack(writer);
			}
		}

		 public override void Unpack(BinaryReader reader)
		{
			ushort groupsCount = 0;

			try
			{
				// Any failure to read the two count bytes, such as a short buffer, is reported as
				// a MessageUnpackException naming GroupsCount.
				groupsCount = reader.ReadUInt16();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("GroupsCount");
			}

			try
			{
				// Clearing first makes Unpack replace the list rather than append to it. A count
				// of 0 leaves the list empty.
				Groups.Clear();
				while (Groups.Count < groupsCount)
				{
					IgmpOneGroupAddGet item = new IgmpOneGroupAddGet();
					item.Unpack(reader);
					Groups.Add(item);
				}
			}
			catch (MessageUnpackException ex)
			{
				// Only MessageUnpackException is caught and re-thrown with Groups prefixed to the
				// inner failure path. Other exceptions from an item's Unpack or from Add pass
				// through unchanged.
				throw new MessageUnpackException("Groups", ex.FailurePath);
			}
		}
	}
}
