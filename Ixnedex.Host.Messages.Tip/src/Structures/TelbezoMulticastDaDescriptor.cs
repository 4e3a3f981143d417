using System;
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;

using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	/// <summary>
	/// Defines all message fields and their types that make up a Tip.Structures.TelbezoMulticastDa
	/// </summary>
	internal sealed class TelbezoMulticastDaDescriptor : StructureDescriptor<TelbezoMulticastDa>
	{
		/// <summary>
		/// Access the ShortName of the TelbezoMulticastDa
		/// </summary>
		public override string ShortName
		{
			get { return "TelbezoMulticastDa"; }
		}
		/// <summary>
		/// Access the LongName of the TelbezoMulticastDa
		/// </summary>
		public override string LongName
		{
			get { return "Telbezo Multicast Da"; }
		}
		/// <summary>
		/// Access the Description of the TelbezoMulticastDa
		/// </summary>
		public override string Description
		{
			get { return "A generic holder for a user ID followed by a MAC DA"; }
		}
		/// <summary>
		/// Access the Category of the TelbezoMulticastDa
		/// </summary>
		public override ICategory Category
		{
			get { return Categories.Telbezo; }
		}
		/// <summary>
		/// Access the LengthFieldInfo
		/// </summary>
		public override ILengthFieldInfo LengthFieldInfo
		{
			get { return null; }
		}
		/// <summary>
		/// Enumerate all fields belonging to the TelbezoMulticastDa
		/// </summary>
		public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetFields()
		{
			// Field order follows the wire layout: UserID, then Da.
			return new IFieldDescriptor[]{
				new UserIDFieldDescriptor(),
				new DaFieldDescriptor()
			};
		}
		private class UserIDFieldDescriptor : FieldDescriptor<ushort>
		{
					/// <summary>
					/// Access the ShortName
					/// </summary>
					public override string ShortName
					{
						get { return "UserID"; }
					}
					/// <summary>
					/// Access the LongName
					/// </summary>
					public override string LongName
					{
						get { return "User I D"; }
					}
					/// <summary>
					/// Access the Description
					/// </summary>
					public override string Description
					{
						get { return "User ID"; }
					}
					/// <summary>
					/// GetValue from an TelbezoMulticastDaparent assumed to be a TelbezoMulticastDa
					/// </summary>
					public override ushort GetValue(object parent)
					{
						if(parent == null)
						{
							throw new ArgumentNullException("parent");
						}
						// Any parent not assignable to TelbezoMulticastDa falls through to the
						// ArgumentException.
						if(parent != null && typeof(TelbezoMulticastDa).IsAssignableFrom(parent.GetType()))
						{
							return ((TelbezoMulticastDa)parent).UserID;
						}
						throw new ArgumentException("parent was not of correct type for this field");
					}
					/// <summary>
					/// SetValue on TelbezoMulticastDaparent assumed to be a TelbezoMulticastDa
					/// </summary>
					public override void SetValue(object parent, ushort value)
					{
						if(parent == null)
						{
							throw new ArgumentNullException("parent");
						}
						if(parent != null && typeof(TelbezoMulticastDa).IsAssignableFrom(parent.GetType()))
						{
							((TelbezoMulticastDa)parent).UserID = value;
							return;
						}
						throw new ArgumentException("parent was not of correct type for this field");
					}
		}
		/// <summary>
		/// Values set through this descriptor go via the Da property, which rejects null.
		/// </summary>
		private class DaFieldDescriptor : FieldDescriptor<MacAddress>
		{
					/// <summary>
					/// Access the ShortName
					/// </summary>
					public override string ShortName
					{
						get { return "Da"; }
					}
					/// <summary>
					/// Access the LongName
					/// </summary>
					public override string LongName
					{
						get { return "Da"; }
					}
					/// <summary>
					/// Access the Description
					/// </summary>
					public override string Description
					{
						get { return "MAC destination address"; }
					}
					/// <summary>
					/// GetValue from an TelbezoMulticastDaparent assumed to be a TelbezoMulticastDa
					/// </summary>
					public override MacAddress GetValue(object parent)
					{
						if(parent == null)
						{
							throw new ArgumentNullException("parent");
						}
						if(parent != null && typeof(TelbezoMulticastDa).IsAssignableFrom(parent.GetType()))
						{
							// Returns the parent's own address object, not a copy.
							return ((TelbezoMulticastDa)parent).Da;
						}
						throw new ArgumentException("parent was not of correct type for this field");
					}
					/// <summary>
					/// SetValue on TelbezoMulticastDaparent assumed to be a TelbezoMulticastDa
					/// </summary>
					public override void SetValue(object parent, MacAddress value)
					{
						if(parent == null)
						{
							throw new ArgumentNullException("parent");
						}
						// Assignment runs the Da setter, so a null value throws
						// ArgumentNullException there.
						if(parent != null && typeof(TelbezoMulticastDa).IsAssignableFrom(parent.GetType()))
						{
							((TelbezoMulticastDa)parent).Da = value;
							return;
						}
						throw new ArgumentException("parent was not of correct type for this field");
					}
		}
	}// end of TelbezoMulticastDaDescriptor class
}// end of Tip.Structures namespace
