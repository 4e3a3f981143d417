/*
 * Exposes each field of the OLT IP multicast domain proxy provisioning messages through typed get
 * and set accessors that framework code can call with an untyped message object. Each nested
 * descriptor pairs a short name, long name and description with a GetValue/SetValue pair. That
 * pair tests the parent's runtime type against a fixed list of message classes, casts to the first
 * match, and reads or writes the matching property. DomainId is reachable on six request and
 * response types; every other field is reachable only on the Get response, the Set request and the
 * Delete request. A null parent throws ArgumentNullException and a parent of any other type throws
 * ArgumentException. The descriptors hold no fields, so any new instance behaves the same as any
 * other, and the field lists of the descriptor class create them freely.
 */
using System;
using Ixnedex.Host.MessageFramework;
using System.ComponentModel;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;
namespace Ixnedex.Host.Messages.Tip {
	internal sealed partial class SetOltIPMulticastDomainProxyProvisioningDescriptor : MessageDescriptor {
		/// <summary>
		/// Describes DomainId, the one field whose accessors accept all six Get, Set and Delete
		/// request and response types. GetIDFields and GetResponseFields return only this
		/// descriptor, so it is the value that names the domain in every message of the family.
		/// </summary>
		private class DomainIdIDFieldDescriptor : FieldDescriptor<System.UInt16> {
			/// <summary>
			/// ShortName is spelled exactly like the DomainId property that GetValue and SetValue
			/// touch, while LongName and Description carry spaced and descriptive wording.
			/// </summary>
			public override string ShortName { get { return "DomainId"; } }
			public override string LongName { get { return "Domain ID"; } }
			public override string Description { get { return "User-specified domain ID"; } }

			/// <summary>
			/// Tests the parent's runtime type against six message classes in a fixed order: Get
			/// request, Get response, Set request, Set response, Delete request, Delete response.
			/// It casts to the first class the type is assignable to and returns that object's
			/// DomainId. Because IsAssignableFrom is used rather than an exact type match, a
			/// subclass of any listed class is accepted too.
			/// </summary>
			public override System.UInt16 GetValue(object parent) {
				// Null is rejected before any type test, so a null parent gives
				// ArgumentNullException rather than falling through to the ArgumentException at
				// the end.
				if (parent == null) throw new ArgumentNullException("parent");
				// Example: a SetOltIPMulticastDomainProxyProvisioningResponse fails the first
				// three tests and is read at the fourth.
				if (parent != null && typeof(GetOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
					return ((GetOltIPMulticastDomainProxyProvisioningRequest) parent).DomainId;
				if (parent != null && typeof(GetOltIPMulticastDomainProxyProvisioningResponse).IsAssignableFrom(parent.GetType()))
					return ((GetOltIPMulticastDomainProxyProvisioningResponse) parent).DomainId;
				if (parent != null && typeof(SetOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
					return ((SetOltIPMulticastDomainProxyProvisioningRequest) parent).DomainId;
				if (parent != null && typeof(SetOltIPMulticastDomainProxyProvisioningResponse).IsAssignableFrom(parent.GetType()))
					return ((SetOltIPMulticastDomainProxyProvisioningResponse) parent).DomainId;
				if (parent != null && typeof(DeleteOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
					return ((DeleteOltIPMulticastDomainProxyProvisioningRequest) parent).DomainId;
				if (parent != null && typeof(DeleteOltIPMulticastDomainProxyProvisioningResponse).IsAssignableFrom(parent.GetType()))
					return ((DeleteOltIPMulticastDomainProxyProvisioningResponse) parent).DomainId;
				// Reached when the parent is non-null but is none of the six types, for example a
				// message object from another message family; no property is read.
				throw new ArgumentException("parent was not of correct type for this field");
			}

			/// <summary>
			/// Walks the same six types in the same order as GetValue, writes DomainId on the first
			/// match and returns at once, so one call writes exactly one property. Any UInt16 from
			/// 0 to 65535 is stored as given, with no range check.
			/// </summary>
			public override void SetValue(object parent, System.UInt16 value) {
				// Same null rule as GetValue: ArgumentNullException is thrown and nothing is
				// written.
				if (parent == null) throw new ArgumentNullException("parent");
				if (parent != null && typeof(GetOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType())) {
					((GetOltIPMulticastDomainProxyProvisioningRequest) parent).DomainId = value;
					return;
				}
				if (parent != null && typeof(GetOltIPMulticastDomainProxyProvisioningResponse).IsAssignableFrom(parent.GetType())) {
					((GetOltIPMulticastDomainProxyProvisioningResponse) parent).DomainId = value;
					return;
				}
				if (parent != null && typeof(SetOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType())) {
					((SetOltIPMulticastDomainProxyProvisioningRequest) parent).DomainId = value;
					return;
				}
				if (parent != null && typeof(SetOltIPMulticastDomainProxyProvisioningResponse).IsAssignableFrom(parent.GetType())) {
					((SetOltIPMulticastDomainProxyProvisioningResponse) parent).DomainId = value;
					return;
				}
				if (parent != null && typeof(DeleteOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType())) {
					((DeleteOltIPMulticastDomainProxyProvisioningRequest) parent).DomainId = value;
					return;
				}
				if (parent != null && typeof(DeleteOltIPMulticastDomainProxyProvisioningResponse).IsAssignableFrom(parent.GetType())) {
					((DeleteOltIPMulticastDomainProxyProvisioningResponse) parent).DomainId = value;
					return;
				}
				// A parent of any other type leaves the object unchanged and throws
				// ArgumentException.
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		/// <summary>
		/// Describes NniPortBitmap as a 32-bit unsigned value. Unlike DomainId, its accessors
		/// accept only three types: the Get response, the Set request and the Delete request. A Get
		/// request or a Set response passed in ends at the ArgumentException, which matches
		/// GetResponseFields listing only DomainId.
		/// </summary>
		private class NniPortBitmapResponseFieldDescriptor : FieldDescriptor<System.UInt32> {
			public override string ShortName { get { return "NniPortBitmap"; } }
			public override string LongName { get { return "Nni Port Bitmap"; } }
			/// <summary>
			/// The value is a plain UInt32, one bit per position: for example, 0x00000005 has bits
			/// 0 and 2 set and 0x80000000 has only bit 31 set. Which port each bit stands for is
			/// not decided here, and no bit pattern is rejected.
			/// </summary>
			public override string Description { get { return "Bitmap of affected NNI ports"; } }

			/// <summary>
			/// Same first-match dispatch as DomainId's GetValue, over three types in the order Get
			/// response, Set request, Delete request.
			/// </summary>
			public override System.UInt32 GetValue(object parent) {
				if (parent == null) throw new ArgumentNullException("parent");
				if (parent != null && typeof(GetOltIPMulticastDomainProxyProvisioningResponse).IsAssignableFrom(parent.GetType()))
					return ((GetOltIPMulticastDomainProxyProvisioningResponse) parent).NniPortBitmap;
				if (parent != null && typeof(SetOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
					return ((SetOltIPMulticastDomainProxyProvisioningRequest) parent).NniPortBitmap;
				if (parent != null && typeof(DeleteOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
					return ((DeleteOltIPMulticastDomainProxyProvisioningRequest) parent).NniPortBitmap;
				// For example, a GetOltIPMulticastDomainProxyProvisioningRequest, which DomainId's
				// accessors do accept, lands here because this field lists only three message
				// types.
				throw new ArgumentException("parent was not of correct type for this field");
			}

			/// <summary>
			/// Writes NniPortBitmap on the first of the three types that matches and returns. The
			/// whole 32-bit value replaces the old one, so changing a single bit means reading with
			/// GetValue, combining, and writing back with SetValue.
			/// </summary>
			public override void SetValue(object parent, System.UInt32 value) {
				if (parent == null) throw new ArgumentNullException("parent");
				if (parent != null && typeof(GetOltIPMulticastDomainProxyProvisioningResponse).IsAssignableFrom(parent.GetType())) {
					((GetOltIPMulticastDomainProxyProvisioningResponse) parent).NniPortBitmap = value;
					return;
				}
				if (parent != null && typeof(SetOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType())) {
					((SetOltIPMulticastDomainProxyProvisioningRequest) parent).NniPortBitmap = value;
					return;
				}
				if (parent != null && typeof(DeleteOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType())) {
					((DeleteOltIPMulticastDomainProxyProvisioningRequest) parent).NniPortBitmap = value;
					return;
				}
				// The Set response and the Get request are among the types that end here.
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		/// <summary>
		/// Describes EponPortBitmap, a second UInt32 bitmap kept apart from NniPortBitmap. The two
		/// descriptors share no code or state, so writing one never changes the other.
		/// </summary>
		private class EponPortBitmapResponseFieldDescriptor : FieldDescriptor<System.UInt32> {
			public override string ShortName { get { return "EponPortBitmap"; } }
			public override string LongName { get { return "EPON Port Bitmap"; } }
			public override string Description { get { return "Bitmap of affected EPON ports"; } }

			/// <summary>
			/// Reads from the Get response, Set request or Delete request, tested in that order;
			/// the first assignable type wins.
			/// </summary>
			public override System.UInt32 GetValue(object parent) {
				if (parent == null) throw new ArgumentNullException("parent");
				if (parent != null && typeof(GetOltIPMulticastDomainProxyProvisioningResponse).IsAssignableFrom(parent.GetType()))
					return ((GetOltIPMulticastDomainProxyProvisioningResponse) parent).EponPortBitmap;
				if (parent != null && typeof(SetOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
					return ((SetOltIPMulticastDomainProxyProvisioningRequest) parent).EponPortBitmap;
				if (parent != null && typeof(DeleteOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
					return ((DeleteOltIPMulticastDomainProxyProvisioningRequest) parent).EponPortBitmap;
				// Any other non-null parent ends here, the Set response included.
				throw new ArgumentException("parent was not of correct type for this field");
			}

			/// <summary>
			/// Replaces the full 32-bit value: 0 clears every bit and 0xFFFFFFFF sets all 32, and
			/// both are stored without complaint.
			/// </summary>
			public override void SetValue(object parent, System.UInt32 value) {
				if (parent == null) throw new ArgumentNullException("parent");
				if (parent != null && typeof(GetOltIPMulticastDomainProxyProvisioningResponse).IsAssignableFrom(parent.GetType())) {
					((GetOltIPMulticastDomainProxyProvisioningResponse) parent).EponPortBitmap = value;
					return;
				}
				if (parent != null && typeof(SetOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType())) {
					((SetOltIPMulticastDomainProxyProvisioningRequest) parent).EponPortBitmap = value;
					return;
				}
				if (parent != null && typeof(DeleteOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType())) {
					((DeleteOltIPMulticastDomainProxyProvisioningRequest) parent).EponPortBitmap = value;
					return;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		/// <summary>
		/// Describes MinBw, a UInt32 covering 0 to 4294967295. The Description calls it the minimum
		/// guaranteed bandwidth, but no unit appears anywhere in this code.
		/// </summary>
		private class MinBwResponseFieldDescriptor : FieldDescriptor<System.UInt32> {
			public override string ShortName { get { return "MinBw"; } }
			public override string LongName { get { return "Min Bw"; } }
			public override string Description { get { return "Minimum guaranteed bandwidth"; } }

			/// <summary>
			/// First-match dispatch over the Get response, Set request and Delete request, like the
			/// other non-ID fields.
			/// </summary>
			public override System.UInt32 GetValue(object parent) {
				if (parent == null) throw new ArgumentNullException("parent");
				if (parent != null && typeof(GetOltIPMulticastDomainProxyProvisioningResponse).IsAssignableFrom(parent.GetType()))
					return ((GetOltIPMulticastDomainProxyProvisioningResponse) parent).MinBw;
				if (parent != null && typeof(SetOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
					return ((SetOltIPMulticastDomainProxyProvisioningRequest) parent).MinBw;
				if (parent != null && typeof(DeleteOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
					return ((DeleteOltIPMulticastDomainProxyProvisioningRequest) parent).MinBw;
				throw new ArgumentException("parent was not of correct type for this field");
			}

			/// <summary>
			/// Stores the value on its own. Nothing here compares it with MaxBw or DefaultBw, so a
			/// MinBw of 500 with a MaxBw of 100 is accepted at this level.
			/// </summary>
			public override void SetValue(object parent, System.UInt32 value) {
				if (parent == null) throw new ArgumentNullException("parent");
				if (parent != null && typeof(GetOltIPMulticastDomainProxyProvisioningResponse).IsAssignableFrom(parent.GetType())) {
					((GetOltIPMulticastDomainProxyProvisioningResponse) parent).MinBw = value;
					return;
				}
				if (parent != null && typeof(SetOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType())) {
					((SetOltIPMulticastDomainProxyProvisioningRequest) parent).MinBw = value;
					return;
				}
				if (parent != null && typeof(DeleteOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType())) {
					((DeleteOltIPMulticastDomainProxyProvisioningRequest) parent).MinBw = value;
					return;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		/// <summary>
		/// Describes MaxBw, a UInt32 with the same three accepted message types as MinBw and, like
		/// it, no unit given in the code.
		/// </summary>
		private class MaxBwResponseFieldDescriptor : FieldDescriptor<System.UInt32> {
			public override string ShortName { get { return "MaxBw"; } }
			public override string LongName { get { return "Max Bw"; } }
			public override string Description { get { return "Maximum allotted bandwidth"; } }

			/// <summary>
			/// Returns the MaxBw property of the first matching type; the ArgumentException below
			/// covers every other non-null parent.
			/// </summary>
			public override System.UInt32 GetValue(object parent) {
				if (parent == null) throw new ArgumentNullException("parent");
				if (parent != null && typeof(GetOltIPMulticastDomainProxyProvisioningResponse).IsAssignableFrom(parent.GetType()))
					return ((GetOltIPMulticastDomainProxyProvisioningResponse) parent).MaxBw;
				if (parent != null && typeof(SetOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
					return ((SetOltIPMulticastDomainProxyProvisioningRequest) parent).MaxBw;
				if (parent != null && typeof(DeleteOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
					return ((DeleteOltIPMulticastDomainProxyProvisioningRequest) parent).MaxBw;
				throw new ArgumentException("parent was not of correct type for this field");
			}

			/// <summary>
			/// Writes MaxBw alone. This descriptor has no view of MinBw, so any ordering between
			/// the two is kept outside it.
			/// </summary>
			public override void SetValue(object parent, System.UInt32 value) {
				if (parent == null) throw new ArgumentNullException("parent");
				if (parent != null && typeof(GetOltIPMulticastDomainProxyProvisioningResponse).IsAssignableFrom(parent.GetType())) {
					((GetOltIPMulticastDomainProxyProvisioningResponse) parent).MaxBw = value;
					return;
				}
				if (parent != null && typeof(SetOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType())) {
					((SetOltIPMulticastDomainProxyProvisioningRequest) parent).MaxBw = value;
					return;
				}
				if (parent != null && typeof(DeleteOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType())) {
					((DeleteOltIPMulticastDomainProxyProvisioningRequest) parent).MaxBw = value;
					return;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		/// <summary>
		/// Describes DefaultBw, a UInt32 that the Description ties to a single channel rather than
		/// to the whole domain.
		/// </summary>
		private class DefaultBwResponseFieldDescriptor : FieldDescriptor<System.UInt32> {
			public override string ShortName { get { return "DefaultBw"; } }
			public override string LongName { get { return "Default Bw"; } }
			public override string Description { get { return "Default per-channel bandwidth"; } }

			/// <summary>
			/// Reads DefaultBw through the same three-type, first-match dispatch.
			/// </summary>
			public override System.UInt32 GetValue(object parent) {
				if (parent == null) throw new ArgumentNullException("parent");
				if (parent != null && typeof(GetOltIPMulticastDomainProxyProvisioningResponse).IsAssignableFrom(parent.GetType()))
					return ((GetOltIPMulticastDomainProxyProvisioningResponse) parent).DefaultBw;
				if (parent != null && typeof(SetOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
					return ((SetOltIPMulticastDomainProxyProvisioningRequest) parent).DefaultBw;
				if (parent != null && typeof(DeleteOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
					return ((DeleteOltIPMulticastDomainProxyProvisioningRequest) parent).DefaultBw;
				throw new ArgumentException("parent was not of correct type for this field");
			}

			/// <summary>
			/// Stores DefaultBw unchanged; it is not clamped between MinBw and MaxBw here.
			/// </summary>
			public override void SetValue(object parent, System.UInt32 value) {
				if (parent == null) throw new ArgumentNullException("parent");
				if (parent != null && typeof(GetOltIPMulticastDomainProxyProvisioningResponse).IsAssignableFrom(parent.GetType())) {
					((GetOltIPMulticastDomainProxyProvisioningResponse) parent).DefaultBw = value;
					return;
				}
				if (parent != null && typeof(SetOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType())) {
					((SetOltIPMulticastDomainProxyProvisioningRequest) parent).DefaultBw = value;
					return;
				}
				if (parent != null && typeof(DeleteOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType())) {
					((DeleteOltIPMulticastDomainProxyProvisioningRequest) parent).DefaultBw = value;
					return;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		/// <summary>
		/// Describes MaxGroups as a UInt16, so the largest count it can carry is 65535; a larger
		/// number cannot reach the property through this descriptor.
		/// </summary>
		private class MaxGroupsResponseFieldDescriptor : FieldDescriptor<System.UInt16> {
			public override string ShortName { get { return "MaxGroups"; } }
			public override string LongName { get { return "Max Groups"; } }
			public override string Description { get { return "Maximum number of IGMP groups"; } }

			/// <summary>
			/// First-match read over the Get response, Set request and Delete request.
			/// </summary>
			public override System.UInt16 GetValue(object parent) {
				if (parent == null) throw new ArgumentNullException("parent");
				if (parent != null && typeof(GetOltIPMulticastDomainProxyProvisioningResponse).IsAssignableFrom(parent.GetType()))
					return ((GetOltIPMulticastDomainProxyProvisioningResponse) parent).MaxGroups;
				if (parent != null && typeof(SetOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
					return ((SetOltIPMulticastDomainProxyProvisioningRequest) parent).MaxGroups;
				if (parent != null && typeof(DeleteOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
					return ((DeleteOltIPMulticastDomainProxyProvisioningRequest) parent).MaxGroups;
				throw new ArgumentException("parent was not of correct type for this field");
			}

			/// <summary>
			/// Writes MaxGroups only. MinGroups has its own descriptor and no cross-check is made,
			/// so a MinGroups above MaxGroups passes through.
			/// </summary>
			public override void SetValue(object parent, System.UInt16 value) {
				if (parent == null) throw new ArgumentNullException("parent");
				if (parent != null && typeof(GetOltIPMulticastDomainProxyProvisioningResponse).IsAssignableFrom(parent.GetType())) {
					((GetOltIPMulticastDomainProxyProvisioningResponse) parent).MaxGroups = value;
					return;
				}
				if (parent != null && typeof(SetOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType())) {
					((SetOltIPMulticastDomainProxyProvisioningRequest) parent).MaxGroups = value;
					return;
				}
				if (parent != null && typeof(DeleteOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType())) {
					((DeleteOltIPMulticastDomainProxyProvisioningRequest) parent).MaxGroups = value;
					return;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		/// <summary>
		/// Describes MinGroups, a UInt16 (0 to 65535) read and written on the same three message
		/// types as MaxGroups.
		/// </summary>
		private class MinGroupsResponseFieldDescriptor : FieldDescriptor<System.UInt16> {
			public override string ShortName { get { return "MinGroups"; } }
			public override string LongName { get { return "Min Groups"; } }
			public override string Description { get { return "Minimum number of reserved IGMP groups"; } }

			/// <summary>
			/// Returns MinGroups from the first matching type; a null parent or any other type
			/// throws.
			/// </summary>
			public override System.UInt16 GetValue(object parent) {
				if (parent == null) throw new ArgumentNullException("parent");
				if (parent != null && typeof(GetOltIPMulticastDomainProxyProvisioningResponse).IsAssignableFrom(parent.GetType()))
					return ((GetOltIPMulticastDomainProxyProvisioningResponse) parent).MinGroups;
				if (parent != null && typeof(SetOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
					return ((SetOltIPMulticastDomainProxyProvisioningRequest) parent).MinGroups;
				if (parent != null && typeof(DeleteOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
					return ((DeleteOltIPMulticastDomainProxyProvisioningRequest) parent).MinGroups;
				throw new ArgumentException("parent was not of correct type for this field");
			}

			/// <summary>
			/// Writes MinGroups as given, 0 included.
			/// </summary>
			public override void SetValue(object parent, System.UInt16 value) {
				if (parent == null) throw new ArgumentNullException("parent");
				if (parent != null && typeof(GetOltIPMulticastDomainProxyProvisioningResponse).IsAssignableFrom(parent.GetType())) {
					((GetOltIPMulticastDomainProxyProvisioningResponse) parent).MinGroups = value;
					return;
				}
				if (parent != null && typeof(SetOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType())) {
					((SetOltIPMulticastDomainProxyProvisioningRequest) parent).MinGroups = value;
					return;
				}
				if (parent != null && typeof(DeleteOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType())) {
					((DeleteOltIPMulticastDomainProxyProvisioningRequest) parent).MinGroups = value;
					return;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		/// <summary>
		/// Describes RobustnessCount as a UInt16; the count is stored as given, 0 included.
		/// </summary>
		private class RobustnessCountResponseFieldDescriptor : FieldDescriptor<System.UInt16> {
			public override string ShortName { get { return "RobustnessCount"; } }
			public override string LongName { get { return "Robustness Count"; } }
			public override string Description { get { return "Number of times to duplicate messages"; } }

			/// <summary>
			/// Same three-type, first-match read as the other non-ID fields.
			/// </summary>
			public override System.UInt16 GetValue(object parent) {
				if (parent == null) throw new ArgumentNullException("parent");
				if (parent != null && typeof(GetOltIPMulticastDomainProxyProvisioningResponse).IsAssignableFrom(parent.GetType()))
					return ((GetOltIPMulticastDomainProxyProvisioningResponse) parent).RobustnessCount;
				if (parent != null && typeof(SetOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
					return ((SetOltIPMulticastDomainProxyProvisioningRequest) parent).RobustnessCount;
				if (parent != null && typeof(DeleteOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
					return ((DeleteOltIPMulticastDomainProxyProvisioningRequest) parent).RobustnessCount;
				throw new ArgumentException("parent was not of correct type for this field");
			}

			/// <summary>
			/// One property is written per call, and the method returns immediately after the
			/// write.
			/// </summary>
			public override void SetValue(object parent, System.UInt16 value) {
				if (parent == null) throw new ArgumentNullException("parent");
				if (parent != null && typeof(GetOltIPMulticastDomainProxyProvisioningResponse).IsAssignableFrom(parent.GetType())) {
					((GetOltIPMulticastDomainProxyProvisioningResponse) parent).RobustnessCount = value;
					return;
				}
				if (parent != null && typeof(SetOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType())) {
					((SetOltIPMulticastDomainProxyProvisioningRequest) parent).RobustnessCount = value;
					return;
				}
				if (parent != null && typeof(DeleteOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType())) {
					((DeleteOltIPMulticastDomainProxyProvisioningRequest) parent).RobustnessCount = value;
					return;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		/// <summary>
		/// Describes GeneralQueryInterval. The Description gives units of 10 ms, so a stored 12500
		/// stands for 125 s and the UInt16 ceiling of 65535 for 655.35 s.
		/// </summary>
		private class GeneralQueryIntervalResponseFieldDescriptor : FieldDescriptor<System.UInt16> {
			public override string ShortName { get { return "GeneralQueryInterval"; } }
			public override string LongName { get { return "General Query Interval"; } }
			public override string Description { get { return "How often to perform a general query (units: 10ms)"; } }

			/// <summary>
			/// Returns the raw count of 10 ms units; no conversion to seconds happens here.
			/// </summary>
			public override System.UInt16 GetValue(object parent) {
				if (parent == null) throw new ArgumentNullException("parent");
				if (parent != null && typeof(GetOltIPMulticastDomainProxyProvisioningResponse).IsAssignableFrom(parent.GetType()))
					return ((GetOltIPMulticastDomainProxyProvisioningResponse) parent).GeneralQueryInterval;
				if (parent != null && typeof(SetOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
					return ((SetOltIPMulticastDomainProxyProvisioningRequest) parent).GeneralQueryInterval;
				if (parent != null && typeof(DeleteOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
					return ((DeleteOltIPMulticastDomainProxyProvisioningRequest) parent).GeneralQueryInterval;
				throw new ArgumentException("parent was not of correct type for this field");
			}

			/// <summary>
			/// Takes the value in 10 ms units as well: to ask for 60 s, pass 6000.
			/// </summary>
			public override void SetValue(object parent, System.UInt16 value) {
				if (parent == null) throw new ArgumentNullException("parent");
				if (parent != null && typeof(GetOltIPMulticastDomainProxyProvisioningResponse).IsAssignableFrom(parent.GetType())) {
					((GetOltIPMulticastDomainProxyProvisioningResponse) parent).GeneralQueryInterval = value;
					return;
				}
				if (parent != null && typeof(SetOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType())) {
					((SetOltIPMulticastDomainProxyProvisioningRequest) parent).GeneralQueryInterval = value;
					return;
				}
				if (parent != null && typeof(DeleteOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType())) {
					((DeleteOltIPMulticastDomainProxyProvisioningRequest) parent).GeneralQueryInterval = value;
					return;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		/// <summary>
		/// Describes GeneralQueryResponseTimeout, also in 10 ms units according to its Description:
		/// 1000 means 10 s.
		/// </summary>
		private class GeneralQueryResponseTimeoutResponseFieldDescriptor : FieldDescriptor<System.UInt16> {
			public override string ShortName { get { return "GeneralQueryResponseTimeout"; } }
			public override string LongName { get { return "General Query Response Timeout"; } }
			public override string Description { get { return "When sending query, wait this long for query responses (units: 10ms)"; } }

			/// <summary>
			/// Reads the raw 10 ms count from the first matching type.
			/// </summary>
			public override System.UInt16 GetValue(object parent) {
				if (parent == null) throw new ArgumentNullException("parent");
				if (parent != null && typeof(GetOltIPMulticastDomainProxyProvisioningResponse).IsAssignableFrom(parent.GetType()))
					return ((GetOltIPMulticastDomainProxyProvisioningResponse) parent).GeneralQueryResponseTimeout;
				if (parent != null && typeof(SetOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
					return ((SetOltIPMulticastDomainProxyProvisioningRequest) parent).GeneralQueryResponseTimeout;
				if (parent != null && typeof(DeleteOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
					return ((DeleteOltIPMulticastDomainProxyProvisioningRequest) parent).GeneralQueryResponseTimeout;
				throw new ArgumentException("parent was not of correct type for this field");
			}

			/// <summary>
			/// Writes the raw count unchanged; 65535 is the longest timeout the type can hold,
			/// about 655 s.
			/// </summary>
			public override void SetValue(object parent, System.UInt16 value) {
				if (parent == null) throw new ArgumentNullException("parent");
				if (parent != null && typeof(GetOltIPMulticastDomainProxyProvisioningResponse).IsAssignableFrom(parent.GetType())) {
					((GetOltIPMulticastDomainProxyProvisioningResponse) parent).GeneralQueryResponseTimeout = value;
					return;
				}
				if (parent != null && typeof(SetOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType())) {
					((SetOltIPMulticastDomainProxyProvisioningRequest) parent).GeneralQueryResponseTimeout = value;
					return;
				}
				if (parent != null && typeof(DeleteOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType())) {
					((DeleteOltIPMulticastDomainProxyProvisioningRequest) parent).GeneralQueryResponseTimeout = value;
					return;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		/// <summary>
		/// Describes GeneralQueryResponseWindow, whose Description uses 100 ms units, ten times
		/// coarser than the two fields above. 10 s is 100 here but 1000 in
		/// GeneralQueryResponseTimeout, and 65535 reaches 6553.5 s.
		/// </summary>
		private class GeneralQueryResponseWindowResponseFieldDescriptor : FieldDescriptor<System.UInt16> {
			public override string ShortName { get { return "GeneralQueryResponseWindow"; } }
			public override string LongName { get { return "General Query Response Window"; } }
			public override string Description { get { return "When sending query, use this value as the maximum response time in the query message. (uints: 100ms)"; } }

			/// <summary>
			/// Returns the raw 100 ms count, with no scaling.
			/// </summary>
			public override System.UInt16 GetValue(object parent) {
				if (parent == null) throw new ArgumentNullException("parent");
				if (parent != null && typeof(GetOltIPMulticastDomainProxyProvisioningResponse).IsAssignableFrom(parent.GetType()))
					return ((GetOltIPMulticastDomainProxyProvisioningResponse) parent).GeneralQueryResponseWindow;
				if (parent != null && typeof(SetOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
					return ((SetOltIPMulticastDomainProxyProvisioningRequest) parent).GeneralQueryResponseWindow;
				if (parent != null && typeof(DeleteOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
					return ((DeleteOltIPMulticastDomainProxyProvisioningRequest) parent).GeneralQueryResponseWindow;
				throw new ArgumentException("parent was not of correct type for this field");
			}

			/// <summary>
			/// Expects the 100 ms count; passing a 10 ms figure by mistake makes the window ten
			/// times longer.
			/// </summary>
			public override void SetValue(object parent, System.UInt16 value) {
				if (parent == null) throw new ArgumentNullException("parent");
				if (parent != null && typeof(GetOltIPMulticastDomainProxyProvisioningResponse).IsAssignableFrom(parent.GetType())) {
					((GetOltIPMulticastDomainProxyProvisioningResponse) parent).GeneralQueryResponseWindow = value;
					return;
				}
				if (parent != null && typeof(SetOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType())) {
					((SetOltIPMulticastDomainProxyProvisioningRequest) parent).GeneralQueryResponseWindow = value;
					return;
				}
				if (parent != null && typeof(DeleteOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType())) {
					((DeleteOltIPMulticastDomainProxyProvisioningRequest) parent).GeneralQueryResponseWindow = value;
					return;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		/// <summary>
		/// Describes StartQueryCount, a UInt16 count of startup queries.
		/// </summary>
		private class StartQueryCountResponseFieldDescriptor : FieldDescriptor<System.UInt16> {
			public override string ShortName { get { return "StartQueryCount"; } }
			public override string LongName { get { return "Start Query Count"; } }
			public override string Description { get { return "Number of startup queries to perform"; } }

			/// <summary>
			/// First-match read over the three accepted message types.
			/// </summary>
			public override System.UInt16 GetValue(object parent) {
				if (parent == null) throw new ArgumentNullException("parent");
				if (parent != null && typeof(GetOltIPMulticastDomainProxyProvisioningResponse).IsAssignableFrom(parent.GetType()))
					return ((GetOltIPMulticastDomainProxyProvisioningResponse) parent).StartQueryCount;
				if (parent != null && typeof(SetOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
					return ((SetOltIPMulticastDomainProxyProvisioningRequest) parent).StartQueryCount;
				if (parent != null && typeof(DeleteOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
					return ((DeleteOltIPMulticastDomainProxyProvisioningRequest) parent).StartQueryCount;
				throw new ArgumentException("parent was not of correct type for this field");
			}

			/// <summary>
			/// Stores the count unchanged.
			/// </summary>
			public override void SetValue(object parent, System.UInt16 value) {
				if (parent == null) throw new ArgumentNullException("parent");
				if (parent != null && typeof(GetOltIPMulticastDomainProxyProvisioningResponse).IsAssignableFrom(parent.GetType())) {
					((GetOltIPMulticastDomainProxyProvisioningResponse) parent).StartQueryCount = value;
					return;
				}
				if (parent != null && typeof(SetOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType())) {
					((SetOltIPMulticastDomainProxyProvisioningRequest) parent).StartQueryCount = value;
					return;
				}
				if (parent != null && typeof(DeleteOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType())) {
					((DeleteOltIPMulticastDomainProxyProvisioningRequest) parent).StartQueryCount = value;
					return;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		/// <summary>
		/// Describes StartQueryInterval, a UInt16 whose Description names no unit, unlike the
		/// general query fields.
		/// </summary>
		private class StartQueryIntervalResponseFieldDescriptor : FieldDescriptor<System.UInt16> {
			public override string ShortName { get { return "StartQueryInterval"; } }
			public override string LongName { get { return "Start Query Interval"; } }
			public override string Description { get { return "How often to send startup queries"; } }

			/// <summary>
			/// Returns the stored number as is; no unit conversion is applied.
			/// </summary>
			public override System.UInt16 GetValue(object parent) {
				if (parent == null) throw new ArgumentNullException("parent");
				if (parent != null && typeof(GetOltIPMulticastDomainProxyProvisioningResponse).IsAssignableFrom(parent.GetType()))
					return ((GetOltIPMulticastDomainProxyProvisioningResponse) parent).StartQueryInterval;
				if (parent != null && typeof(SetOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
					return ((SetOltIPMulticastDomainProxyProvisioningRequest) parent).StartQueryInterval;
				if (parent != null && typeof(DeleteOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
					return ((DeleteOltIPMulticastDomainProxyProvisioningRequest) parent).StartQueryInterval;
				throw new ArgumentException("parent was not of correct type for this field");
			}

			/// <summary>
			/// Writes the number as given on the first matching type.
			/// </summary>
			public override void SetValue(object parent, System.UInt16 value) {
				if (parent == null) throw new ArgumentNullException("parent");
				if (parent != null && typeof(GetOltIPMulticastDomainProxyProvisioningResponse).IsAssignableFrom(parent.GetType())) {
					((GetOltIPMulticastDomainProxyProvisioningResponse) parent).StartQueryInterval = value;
					return;
				}
				if (parent != null && typeof(SetOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType())) {
					((SetOltIPMulticastDomainProxyProvisioningRequest) parent).StartQueryInterval = value;
					return;
				}
				if (parent != null && typeof(DeleteOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType())) {
					((DeleteOltIPMulticastDomainProxyProvisioningRequest) parent).StartQueryInterval = value;
					return;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		/// <summary>
		/// Describes LastMemQueryCount, a UInt16 count that the Description ties to queries sent
		/// after a leave.
		/// </summary>
		private class LastMemQueryCountResponseFieldDescriptor : FieldDescriptor<System.UInt16> {
			public override string ShortName { get { return "LastMemQueryCount"; } }
			public override string LongName { get { return "Last Mem Query Count"; } }
			public override string Description { get { return "How many queries to send after a leave"; } }

			/// <summary>
			/// Same three-type dispatch as the other non-ID fields.
			/// </summary>
			public override System.UInt16 GetValue(object parent) {
				if (parent == null) throw new ArgumentNullException("parent");
				if (parent != null && typeof(GetOltIPMulticastDomainProxyProvisioningResponse).IsAssignableFrom(parent.GetType()))
					return ((GetOltIPMulticastDomainProxyProvisioningResponse) parent).LastMemQueryCount;
				if (parent != null && typeof(SetOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
					return ((SetOltIPMulticastDomainProxyProvisioningRequest) parent).LastMemQueryCount;
				if (parent != null && typeof(DeleteOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
					return ((DeleteOltIPMulticastDomainProxyProvisioningRequest) parent).LastMemQueryCount;
				throw new ArgumentException("parent was not of correct type for this field");
			}

			/// <summary>
			/// Writes the count alone; LastMemQueryInterval is set through its own descriptor.
			/// </summary>
			public override void SetValue(object parent, System.UInt16 value) {
				if (parent == null) throw new ArgumentNullException("parent");
				if (parent != null && typeof(GetOltIPMulticastDomainProxyProvisioningResponse).IsAssignableFrom(parent.GetType())) {
					((GetOltIPMulticastDomainProxyProvisioningResponse) parent).LastMemQueryCount = value;
					return;
				}
				if (parent != null && typeof(SetOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType())) {
					((SetOltIPMulticastDomainProxyProvisioningRequest) parent).LastMemQueryCount = value;
					return;
				}
				if (parent != null && typeof(DeleteOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType())) {
					((DeleteOltIPMulticastDomainProxyProvisioningRequest) parent).LastMemQueryCount = value;
					return;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		/// <summary>
		/// Describes LastMemQueryInterval, a UInt16 with no unit named in its Description.
		/// </summary>
		private class LastMemQueryIntervalResponseFieldDescriptor : FieldDescriptor<System.UInt16> {
			public override string ShortName { get { return "LastMemQueryInterval"; } }
			public override string LongName { get { return "Last Mem Query Interval"; } }
			public override string Description { get { return "Frequency of LMQC queries"; } }

			/// <summary>
			/// Returns the raw number from the first matching type.
			/// </summary>
			public override System.UInt16 GetValue(object parent) {
				if (parent == null) throw new ArgumentNullException("parent");
				if (parent != null && typeof(GetOltIPMulticastDomainProxyProvisioningResponse).IsAssignableFrom(parent.GetType()))
					return ((GetOltIPMulticastDomainProxyProvisioningResponse) parent).LastMemQueryInterval;
				if (parent != null && typeof(SetOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
					return ((SetOltIPMulticastDomainProxyProvisioningRequest) parent).LastMemQueryInterval;
				if (parent != null && typeof(DeleteOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
					return ((DeleteOltIPMulticastDomainProxyProvisioningRequest) parent).LastMemQueryInterval;
				throw new ArgumentException("parent was not of correct type for this field");
			}

			/// <summary>
			/// Stores the raw number without scaling.
			/// </summary>
			public override void SetValue(object parent, System.UInt16 value) {
				if (parent == null) throw new ArgumentNullException("parent");
				if (parent != null && typeof(GetOltIPMulticastDomainProxyProvisioningResponse).IsAssignableFrom(parent.GetType())) {
					((GetOltIPMulticastDomainProxyProvisioningResponse) parent).LastMemQueryInterval = value;
					return;
				}
				if (parent != null && typeof(SetOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType())) {
					((SetOltIPMulticastDomainProxyProvisioningRequest) parent).LastMemQueryInterval = value;
					return;
				}
				if (parent != null && typeof(DeleteOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType())) {
					((DeleteOltIPMulticastDomainProxyProvisioningRequest) parent).LastMemQueryInterval = value;
					return;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		/// <summary>
		/// Describes LastMemQueryResponseWindow, which shares GeneralQueryResponseWindow's
		/// Description text and its 100 ms units: 10 stands for 1 s.
		/// </summary>
		private class LastMemQueryResponseWindowResponseFieldDescriptor : FieldDescriptor<System.UInt16> {
			public override string ShortName { get { return "LastMemQueryResponseWindow"; } }
			public override string LongName { get { return "Last Mem Query Response Window"; } }
			public override string Description { get { return "When sending query, use this value as the maximum response time in the query message. (uints: 100ms)"; } }

			/// <summary>
			/// Returns the raw 100 ms count.
			/// </summary>
			public override System.UInt16 GetValue(object parent) {
				if (parent == null) throw new ArgumentNullException("parent");
				if (parent != null && typeof(GetOltIPMulticastDomainProxyProvisioningResponse).IsAssignableFrom(parent.GetType()))
					return ((GetOltIPMulticastDomainProxyProvisioningResponse) parent).LastMemQueryResponseWindow;
				if (parent != null && typeof(SetOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
					return ((SetOltIPMulticastDomainProxyProvisioningRequest) parent).LastMemQueryResponseWindow;
				if (parent != null && typeof(DeleteOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
					return ((DeleteOltIPMulticastDomainProxyProvisioningRequest) parent).LastMemQueryResponseWindow;
				throw new ArgumentException("parent was not of correct type for this field");
			}

			/// <summary>
			/// Takes the 100 ms count; to ask for 2.5 s, pass 25.
			/// </summary>
			public override void SetValue(object parent, System.UInt16 value) {
				if (parent == null) throw new ArgumentNullException("parent");
				if (parent != null && typeof(GetOltIPMulticastDomainProxyProvisioningResponse).IsAssignableFrom(parent.GetType())) {
					((GetOltIPMulticastDomainProxyProvisioningResponse) parent).LastMemQueryResponseWindow = value;
					return;
				}
				if (parent != null && typeof(SetOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType())) {
					((SetOltIPMulticastDomainProxyProvisioningRequest) parent).LastMemQueryResponseWindow = value;
					return;
				}
				if (parent != null && typeof(DeleteOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType())) {
					((DeleteOltIPMulticastDomainProxyProvisioningRequest) parent).LastMemQueryResponseWindow = value;
					return;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		/// <summary>
		/// Describes RexmitCount, a UInt16 retransmit count stored as given.
		/// </summary>
		private class RexmitCountResponseFieldDescriptor : FieldDescriptor<System.UInt16> {
			public override string ShortName { get { return "RexmitCount"; } }
			public override string LongName { get { return "Rexmit Count"; } }
			public override string Description { get { return "Retransmit count"; } }

			/// <summary>
			/// First-match read over the Get response, Set request and Delete request.
			/// </summary>
			public override System.UInt16 GetValue(object parent) {
				if (parent == null) throw new ArgumentNullException("parent");
				if (parent != null && typeof(GetOltIPMulticastDomainProxyProvisioningResponse).IsAssignableFrom(parent.GetType()))
					return ((GetOltIPMulticastDomainProxyProvisioningResponse) parent).RexmitCount;
				if (parent != null && typeof(SetOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
					return ((SetOltIPMulticastDomainProxyProvisioningRequest) parent).RexmitCount;
				if (parent != null && typeof(DeleteOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
					return ((DeleteOltIPMulticastDomainProxyProvisioningRequest) parent).RexmitCount;
				throw new ArgumentException("parent was not of correct type for this field");
			}

			/// <summary>
			/// Writes the count on the first matching type and returns.
			/// </summary>
			public override void SetValue(object parent, System.UInt16 value) {
				if (parent == null) throw new ArgumentNullException("parent");
				if (parent != null && typeof(GetOltIPMulticastDomainProxyProvisioningResponse).IsAssignableFrom(parent.GetType())) {
					((GetOltIPMulticastDomainProxyProvisioningResponse) parent).RexmitCount = value;
					return;
				}
				if (parent != null && typeof(SetOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType())) {
					((SetOltIPMulticastDomainProxyProvisioningRequest) parent).RexmitCount = value;
					return;
				}
				if (parent != null && typeof(DeleteOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType())) {
					((DeleteOltIPMulticastDomainProxyProvisioningRequest) parent).RexmitCount = value;
					return;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		/// <summary>
		/// Describes RexmitInterval, a UInt16 whose Description names no unit.
		/// </summary>
		private class RexmitIntervalResponseFieldDescriptor : FieldDescriptor<System.UInt16> {
			public override string ShortName { get { return "RexmitInterval"; } }
			public override string LongName { get { return "Rexmit Interval"; } }
			public override string Description { get { return "Retransmit interval"; } }

			/// <summary>
			/// Returns the raw stored number.
			/// </summary>
			public override System.UInt16 GetValue(object parent) {
				if (parent == null) throw new ArgumentNullException("parent");
				if (parent != null && typeof(GetOltIPMulticastDomainProxyProvisioningResponse).IsAssignableFrom(parent.GetType()))
					return ((GetOltIPMulticastDomainProxyProvisioningResponse) parent).RexmitInterval;
				if (parent != null && typeof(SetOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
					return ((SetOltIPMulticastDomainProxyProvisioningRequest) parent).RexmitInterval;
				if (parent != null && typeof(DeleteOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
					return ((DeleteOltIPMulticastDomainProxyProvisioningRequest) parent).RexmitInterval;
				throw new ArgumentException("parent was not of correct type for this field");
			}

			/// <summary>
			/// Stores the number unchanged.
			/// </summary>
			public override void SetValue(object parent, System.UInt16 value) {
				if (parent == null) throw new ArgumentNullException("parent");
				if (parent != null && typeof(GetOltIPMulticastDomainProxyProvisioningResponse).IsAssignableFrom(parent.GetType())) {
					((GetOltIPMulticastDomainProxyProvisioningResponse) parent).RexmitInterval = value;
					return;
				}
				if (parent != null && typeof(SetOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType())) {
					((SetOltIPMulticastDomainProxyProvisioningRequest) parent).RexmitInterval = value;
					return;
				}
				if (parent != null && typeof(DeleteOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType())) {
					((DeleteOltIPMulticastDomainProxyProvisioningRequest) parent).RexmitInterval = value;
					return;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		/// <summary>
		/// Describes OptionBits, typed OltIgmpOptions rather than an integer, so GetValue returns
		/// and SetValue takes that type directly and no numeric conversion happens in these
		/// accessors.
		/// </summary>
		private class OptionBitsResponseFieldDescriptor : FieldDescriptor<OltIgmpOptions> {
			public override string ShortName { get { return "OptionBits"; } }
			public override string LongName { get { return "Option Bits"; } }
			public override string Description { get { return "Optional behavior configuration"; } }

			/// <summary>
			/// Returns the OptionBits property of the first matching type as is.
			/// </summary>
			public override OltIgmpOptions GetValue(object parent) {
				if (parent == null) throw new ArgumentNullException("parent");
				if (parent != null && typeof(GetOltIPMulticastDomainProxyProvisioningResponse).IsAssignableFrom(parent.GetType()))
					return ((GetOltIPMulticastDomainProxyProvisioningResponse) parent).OptionBits;
				if (parent != null && typeof(SetOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
					return ((SetOltIPMulticastDomainProxyProvisioningRequest) parent).OptionBits;
				if (parent != null && typeof(DeleteOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
					return ((DeleteOltIPMulticastDomainProxyProvisioningRequest) parent).OptionBits;
				throw new ArgumentException("parent was not of correct type for this field");
			}

			/// <summary>
			/// Only parent is tested; value goes straight to the property.
			/// </summary>
			public override void SetValue(object parent, OltIgmpOptions value) {
				if (parent == null) throw new ArgumentNullException("parent");
				if (parent != null && typeof(GetOltIPMulticastDomainProxyProvisioningResponse).IsAssignableFrom(parent.GetType())) {
					((GetOltIPMulticastDomainProxyProvisioningResponse) parent).OptionBits = value;
					return;
				}
				if (parent != null && typeof(SetOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType())) {
					((SetOltIPMulticastDomainProxyProvisioningRequest) parent).OptionBits = value;
					return;
				}
				if (parent != null && typeof(DeleteOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType())) {
					((DeleteOltIPMulticastDomainProxyProvisioningRequest) parent).OptionBits = value;
					return;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		/// <summary>
		/// Describes ProxyIPv4Addr, typed IpAddress. The accessors pass the property's value
		/// through without reading or checking the address.
		/// </summary>
		private class ProxyIPv4AddrResponseFieldDescriptor : FieldDescriptor<IpAddress> {
			public override string ShortName { get { return "ProxyIPv4Addr"; } }
			public override string LongName { get { return "Proxy I Pv4 Addr"; } }
			public override string Description { get { return "When proxy sends frames, uses this value as IP V4 address"; } }

			/// <summary>
			/// Returns whatever the matched message's ProxyIPv4Addr property returns.
			/// </summary>
			public override IpAddress GetValue(object parent) {
				if (parent == null) throw new ArgumentNullException("parent");
				if (parent != null && typeof(GetOltIPMulticastDomainProxyProvisioningResponse).IsAssignableFrom(parent.GetType()))
					return ((GetOltIPMulticastDomainProxyProvisioningResponse) parent).ProxyIPv4Addr;
				if (parent != null && typeof(SetOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
					return ((SetOltIPMulticastDomainProxyProvisioningRequest) parent).ProxyIPv4Addr;
				if (parent != null && typeof(DeleteOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
					return ((DeleteOltIPMulticastDomainProxyProvisioningRequest) parent).ProxyIPv4Addr;
				throw new ArgumentException("parent was not of correct type for this field");
			}

			/// <summary>
			/// value itself is not tested; whatever is passed, null included if the type permits
			/// it, is assigned.
			/// </summary>
			public override void SetValue(object parent, IpAddress value) {
				if (parent == null) throw new ArgumentNullException("parent");
				if (parent != null && typeof(GetOltIPMulticastDomainProxyProvisioningResponse).IsAssignableFrom(parent.GetType())) {
					((GetOltIPMulticastDomainProxyProvisioningResponse) parent).ProxyIPv4Addr = value;
					return;
				}
				if (parent != null && typeof(SetOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType())) {
					((SetOltIPMulticastDomainProxyProvisioningRequest) parent).ProxyIPv4Addr = value;
					return;
				}
				if (parent != null && typeof(DeleteOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType())) {
					((DeleteOltIPMulticastDomainProxyProvisioningRequest) parent).ProxyIPv4Addr = value;
					return;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		/// <summary>
		/// Describes ProxyIPv6Addr, typed Ipv6Address, with the same three message types and
		/// pass-through handling as ProxyIPv4Addr. The two addresses are separate properties, so
		/// setting one leaves the other as it was.
		/// </summary>
		private class ProxyIPv6AddrResponseFieldDescriptor : FieldDescriptor<Ipv6Address> {
			public override string ShortName { get { return "ProxyIPv6Addr"; } }
			public override string LongName { get { return "Proxy I Pv6 Addr"; } }
			public override string Description { get { return "When proxy sends frames, uses this value as IP V6 address"; } }

			/// <summary>
			/// Returns the matched message's ProxyIPv6Addr unchanged.
			/// </summary>
			public override Ipv6Address GetValue(object parent) {
				if (parent == null) throw new ArgumentNullException("parent");
				if (parent != null && typeof(GetOltIPMulticastDomainProxyProvisioningResponse).IsAssignableFrom(parent.GetType()))
					return ((GetOltIPMulticastDomainProxyProvisioningResponse) parent).ProxyIPv6Addr;
				if (parent != null && typeof(SetOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
					return ((SetOltIPMulticastDomainProxyProvisioningRequest) parent).ProxyIPv6Addr;
				if (parent != null && typeof(DeleteOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType()))
					return ((DeleteOltIPMulticastDomainProxyProvisioningRequest) parent).ProxyIPv6Addr;
				throw new ArgumentException("parent was not of correct type for this field");
			}

			/// <summary>
			/// Assigns value to the first matching type's ProxyIPv6Addr without inspecting it.
			/// </summary>
			public override void SetValue(object parent, Ipv6Address value) {
				if (parent == null) throw new ArgumentNullException("parent");
				if (parent != null && typeof(GetOltIPMulticastDomainProxyProvisioningResponse).IsAssignableFrom(parent.GetType())) {
					((GetOltIPMulticastDomainProxyProvisioningResponse) parent).ProxyIPv6Addr = value;
					return;
				}
				if (parent != null && typeof(SetOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType())) {
					((SetOltIPMulticastDomainProxyProvisioningRequest) parent).ProxyIPv6Addr = value;
					return;
				}
				if (parent != null && typeof(DeleteOltIPMulticastDomainProxyProvisioningRequest).IsAssignableFrom(parent.GetType())) {
					((DeleteOltIPMulticastDomainProxyProvisioningRequest) parent).ProxyIPv6Addr = value;
					return;
				}
				// Any non-null parent outside the three listed types ends here with nothing
				// written.
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}
	}
}
