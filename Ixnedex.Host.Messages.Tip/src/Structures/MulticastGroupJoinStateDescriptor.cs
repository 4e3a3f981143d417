using System;
using System.Collections.Generic;


using Ixnedex.Host.MessageFramework;


namespace Ixnedex.Host.Messages.Tip.Structures
	{
		/// <summary>
		/// Modes in which an IGMP group can be joined
		/// </summary>
		internal sealed class MulticastGroupJoinStateDescriptor : EnumDescriptor<MulticastGroupJoinState, byte>
			{
			#region Public Properties *****************************************
			
			/// <summary>
			/// The short name of this enum.
			/// </summary>
			public override string ShortName
				{
				get
					{
					return "MulticastGroupJoinState";
					}
				}
			
			/// <summary>
			/// The long name of this enum.
			/// </summary>
			public override string LongName
				{
				get
					{
					return "Multicast Group Join State";
					}
				}
			
			/// <summary>
			/// The description for this enum.
			/// </summary>
			public override string Description
				{
				get
					{
					return "Modes in which an IGMP group can be joined";
					}
				}

			/// <summary>
			/// The category in which to put this.
			/// </summary>
			public override ICategory Category
				{
				get
					{
					return Categories.Igmp;
					}
				}

			/// <summary>
			/// Indicates whether or not it is a flags enumeration
			/// </summary>
			public override bool Flags
				{
				get
					{
					return false;
					}
				}
			#endregion *************************************** Public Properties
			#region Public Methods ********************************************
			/// <summary>
			/// Gets all the possible values in the enumeration.
			/// </summary>
			/// <returns>
			/// all of the possible values.</returns>
			public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
				{
				// The byte values follow the order listed: Stateless 0, Pinned 1, Reserved 2,
				// Normal 3; changing one changes the encoding on the wire.
				return new EnumEntryDescriptor<byte>[]
					{
					new EnumEntryDescriptor<byte>("Stateless", "Stateless", "Stateless -- no join state", (byte)0),
					new EnumEntryDescriptor<byte>("Pinned", "Pinned", "Pinned -- persistant IGMP group", (byte)1),
					new EnumEntryDescriptor<byte>("Reserved", "Reserved", "Reserved -- do not use", (byte)2),
					new EnumEntryDescriptor<byte>("Normal", "Normal", "Normal -- normal IGMP group", (byte)3),
					};	
				}
			#endregion ******************************************* Public Methods
			}
	}
