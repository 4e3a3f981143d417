/*
 * Shared layout of the passthrough configuration messages: an OLT port, a default handling, a
 * handling for untagged frames and a counted list of per-VLAN overrides. ConvertToArray expands
 * these into a lookup table indexed by VLAN id.
 */
using System.Reflection;
using Utilities;
using AutoPacker;
using System.Xml.Serialization;
using OltCommunicationLib;

namespace OltMessages
{
	//-------------------------------------------------------------------
	/// <summary>
	/// Passthrough handling for one VLAN that differs from the default
	/// </summary>
	public class PassThroughOverride : PackedClass
	{
		public ushort vlan;

		public PassThroughWay way;
	}

	//-------------------------------------------------------------------
	/// <summary>
	/// Common layout of the passthrough configuration messages
	/// </summary>
	public class OltPassThroughBase : AutoPackMessage, ICanSetCountAndArrayLength
	{
		#region Members

		[MessageField(PackAttributes.DntDisplay)]
		public PortLabel oltPort = PortLabel.Default;

		[MessageField(PackAttributes.Dflt)]
		public PassThroughWay defaultWay;

		[MessageField(PackAttributes.Dflt)]
		public PassThroughWay untaggedWay;

		[MessageField(PackAttributes.CountByFollowing)]
		public ushort count;

		[MessageField(PackAttributes.Dflt)]
		public PassThroughOverride[] overrides = new PassThroughOverride[0];

		#endregion

		#region Methods

		public void SetLength(FieldInfo fiToSet, int newLength)
		{
			ICanGetSetLengthHelper.SetLength(this, fiToSet, newLength);
		}

		public void SetLength(string countFieldName, int newLength)
		{
			ICanGetSetLengthHelper.SetLength(this, countFieldName, newLength);
		}

		/// <summary>
		/// Handling for every VLAN id; the last entry holds
		/// the handling of untagged frames.
		/// </summary>
		public PassThroughWay[] ConvertToArray()
		{
			// Slots 0 to 4095 are VLAN ids; slot 4096 holds the untagged handling.
			PassThroughWay[] ways = new PassThroughWay[4097];
			for (int vid = 0; vid < ways.Length; vid++)
			{
				ways[vid] = defaultWay;
			}
			// Takes the smaller of count and the array length, so count 5 with 3 overrides applies
			// 3 and never reads past the array.
			int numOverrides = System.Math.Min((int)count, overrides.Length);
			for (int i = 0; i < numOverrides; i++)
			{
				PassThroughOverride entry = overrides[i];
				// Null entries and ids above 4096 are skipped; a later override for the same id
				// replaces an earlier one.
				if (entry == null || entry.vlan >= ways.Length)
				{
					continue;
				}
				ways[entry.vlan] = entry.way;
			}
			// Written after the overrides, so an override for vlan 4096 is replaced by
			// untaggedWay.
			ways[4096] = untaggedWay;
			return ways;
		}

		#endregion
	}
}
