using System;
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
	[CommonFieldsGenerated(typeof(AddIgmpGroupsResponseBase))]
	[SuppressMessage("Microsoft.Design", "CA1063: ImplementIDisposableCorrectly", Justification = "No unmanaged resources")]
	 public class AddIgmpGroupsResponseBase : PackableNotifyBase, IEquatable<AddIgmpGroupsResponseBase>
	{

		/// <summary>
		/// AddIgmpGroupsResponseBase default constructor.
		/// </summary>
		 public AddIgmpGroupsResponseBase()
		{
		}
		/// <summary>
		/// Determines whether the specified AddIgmpGroupsResponseBase is equal to the current object.
		/// </summary>
		/// <param name="other">AddIgmpGroupsResponseBase to compare to</param>
		/// <returns>Whether the AddIgmpGroupsResponseBase is equal to the current object</returns>
		 public bool Equals(AddIgmpGroupsResponseBase other)
		{
			//Check for null objects
			if (other == null)
			{
				return false;
			}
			// With no fields, every non-null instance is equal.
			return true;
		}
		/// <summary>
		/// Builds the message part specific body out of its individual field members
		/// </summary>
		/// <param name="writer">A BinaryWriter with the sending message's body buffer under the current position</param>
		[SuppressMessage("Microsoft.Globalization", "CA1300: Specify MessageBoxOptions", Justification = "Not for mesage boxes")]
		 public override void Pack(BinaryWriter writer)
		{
		}

		[SuppressMessage("Microsoft.Design", "CA1062: Validate arguments of public methods", Justification = "The generated code checks for null input without trouble.")]
		/// <summary>
		/// Unpacks the message part specific body into the individual field members
		/// </summary>
		/// <param name="reader">A BinaryReader with the current body buffer under the current position</param>
		[SuppressMessage("Microsoft.Globalization", "CA1300: Specify MessageBoxOptions", Justification = "Not for mesage boxes")]
		 public override void Unpack(BinaryReader reader)
		{
		}
		 public virtual int GetByteLength()
		{
			int ret = 0;

			return (ret);
		}
	}

	[EqualityChecked]
	[Notifier]
	[CommonFieldsGenerated(typeof(AddIgmpGroupsResponse))]
	[SuppressMessage("Microsoft.Design", "CA1063: ImplementIDisposableCorrectly", Justification = "No unmanaged resources")]
	 public class AddIgmpGroupsResponse : AddIgmpGroupsResponseBase, IMessageResponse, IEquatable<AddIgmpGroupsResponse>
	{

		/// <summary>
		/// AddIgmpGroupsResponse default constructor.
		/// </summary>
		[SuppressMessage("Microsoft.Maintainability", "CA1506: AvoidExcessiveClassCoupling", Justification = "Most of the time in the generated default constructor.")]
		 public AddIgmpGroupsResponse()
			: base()
		{

		}

		ushort IMessagePart.MessageID
		{
			// Must equal the request's id 219 so the reply is matched to the Add request.
			get { return 219; }
		}


		/// <summary>
		/// Determines whether the specified AddIgmpGroupsResponse is equal to the current object.
		/// </summary>
		/// <param name="other">AddIgmpGroupsResponse to compare to</param>
		/// <returns>Whether the AddIgmpGroupsResponse is equal to the current object</returns>
		public bool Equals(AddIgmpGroupsResponse other)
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
		/// Gets the storage byte length of the current AddIgmpGroupsResponse. 
		/// </summary>
		/// <returns>The storage length of the AddIgmpGroupsResponse instance</returns>
		 public override int GetByteLength()
		{
			int ret = base.GetByteLength();
			return (ret);
		}

		/// <summary>
		/// Produces a deep copy of the current AddIgmpGroupsResponse. 
		/// </summary>
		/// <returns>A deep copy of the current AddIgmpGroupsResponse.</returns>
		 public new AddIgmpGroupsResponse Clone()
		{
			// A new empty instance is a full copy, because there is no state to duplicate.
			AddIgmpGroupsResponse ret = new AddIgmpGroupsResponse();

			return ret;
		}

		 object ICloneable.Clone()
		{
			return Clone();
		}

		/// <summary>
		/// Converts the current instance of AddIgmpGroupsResponse to GetIgmpGroupsResponse type.
		/// </summary>
		/// <returns>The converted GetIgmpGroupsResponse.</returns>
		 public GetIgmpGroupsResponse ToGetResponse()
		{
			// There are no fields to carry over, so the converted Get response starts out empty.
			GetIgmpGroupsResponse ret = new GetIgmpGroupsResponse();

			return ret;
		}
	}
}
