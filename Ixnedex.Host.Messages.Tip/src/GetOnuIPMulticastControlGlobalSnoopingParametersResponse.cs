/*
 * Response for message 432 holding an ONU's global IP multicast snooping settings: robustness
 * count, last member query count, fast-leave flag, IGMP/MLD mode and option flags, tagged with the
 * ONU address. Pack and Unpack use one fixed field order, and GetByteLength mirrors it at 12
 * bytes. Adding or reordering a field therefore means changing all three together. ToSetRequest
 * copies every value into a Set request, so settings read from an ONU can be sent back.
 */
using System;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    public sealed class GetOnuIPMulticastControlGlobalSnoopingParametersResponse : PackableBase,
        IMessageResponse,
        IEquatable<GetOnuIPMulticastControlGlobalSnoopingParametersResponse>
    {
        private MacAddress onu;
		private Byte robustnessCount;
		private Byte lastMemberQueryCount;
		private Boolean fastLeaveEnabled;
		private OnuIgmpMldMode igmpMldMode;
		private OnuIpmcSnoopingOptions options;
		


        #region Construction
        /// <summary>
        /// Initializes the required properties to default values.
        /// </summary>
        public GetOnuIPMulticastControlGlobalSnoopingParametersResponse()
            : base()
        {
            // The defaults give zeroed counts, fast leave off, mode IgmpV12 and no options; Onu
            // starts non-null, and its setter keeps it that way.
            onu = new MacAddress();
			robustnessCount = default(Byte);
			lastMemberQueryCount = default(Byte);
			fastLeaveEnabled = default(Boolean);
			igmpMldMode = OnuIgmpMldMode.IgmpV12;
			options = OnuIpmcSnoopingOptions.None;
        }
		
        #endregion

        #region Properties
        public MacAddress Onu
        {
            get { return (onu); }
			set
			{
				if (value == null) { throw new ArgumentNullException(); }
				
				this.onu = value;
			}
        }
		
		public Byte RobustnessCount
		{
			get { return (robustnessCount); }
			set
			{	
				robustnessCount = value;
			}
		}
		
		public Byte LastMemberQueryCount
		{
			get { return (lastMemberQueryCount); }
			set
			{	
				lastMemberQueryCount = value;
			}
		}
		
		public Boolean FastLeaveEnabled
		{
			get { return (fastLeaveEnabled); }
			set
			{	
				fastLeaveEnabled = value;
			}
		}
		
		public OnuIgmpMldMode IgmpMldMode
		{
			get { return (igmpMldMode); }
			set
			{	
				igmpMldMode = value;
			}
		}
		
		public OnuIpmcSnoopingOptions Options
		{
			get { return (options); }
			set
			{	
				options = value;
			}
		}
		

        UInt16 IMessagePart.MessageID
        {
            // The same 432 that the request reports.
            get { return 432; }
        }
        #endregion

        #region Comparing
        

        public Boolean Equals(GetOnuIPMulticastControlGlobalSnoopingParametersResponse other)
        {
            if (other == null) { return (false); }

			// All six fields take part: Onu through MacAddress.Equals, and the counts, flag and
			// enums by value.
			return (
			Onu.Equals(other.Onu) && RobustnessCount.Equals(other.RobustnessCount) && LastMemberQueryCount.Equals(other.LastMemberQueryCount) && FastLeaveEnabled.Equals(other.FastLeaveEnabled) && IgmpMldMode.Equals(other.IgmpMldMode) && Options.Equals(other.Options)
			);
        }
        #endregion

        #region Packing
        public override void Pack(BinaryWriter writer)
        {
			Onu.Pack(writer);
			writer.Write(RobustnessCount);
			writer.Write(LastMemberQueryCount);
			// BinaryWriter writes a Boolean as a single byte, 0 or 1.
			writer.Write(FastLeaveEnabled);
			// The mode goes out as one byte and the options as a two-byte little-endian value,
			// matching the 1 and 2 counted in GetByteLength.
			writer.Write((Byte)IgmpMldMode);
			writer.Write((UInt16)Options);
			
        }
        public override void Unpack(BinaryReader reader)
        {
			Onu.Unpack(reader);
			RobustnessCount = reader.ReadByte();
			LastMemberQueryCount = reader.ReadByte();
			// ReadBoolean treats any nonzero byte as true.
			FastLeaveEnabled = reader.ReadBoolean();
			// Casting to the enums does not check that the value is a defined member, so an
			// unknown byte or flag combination is kept exactly as read.
			IgmpMldMode = (OnuIgmpMldMode)reader.ReadByte();
			Options = (OnuIpmcSnoopingOptions)reader.ReadUInt16();
			
        }

        public int GetByteLength()
        {
            var result = 0;

			// 6 for the ONU address, plus one byte each for the two counts, the flag and the mode,
			// plus 2 for the options: 6+1+1+1+1+2 = 12.
			result += 6;
			result += 1;
			result += 1;
			result += 1;
			result += 1;
			result += 2;

			
            return (result);
        }
        #endregion

        #region ICloneable Members
        public GetOnuIPMulticastControlGlobalSnoopingParametersResponse Clone()
        {
            var result = new GetOnuIPMulticastControlGlobalSnoopingParametersResponse();
			result.Onu = Onu.Clone();
			result.RobustnessCount = RobustnessCount;
			result.LastMemberQueryCount = LastMemberQueryCount;
			result.FastLeaveEnabled = FastLeaveEnabled;
			result.IgmpMldMode = IgmpMldMode;
			result.Options = Options;
			
			
            return (result);
        }

        /// <summary>
        /// Performs a clone of this object.
        /// </summary>
        /// <returns>a copy of this object.</returns>
        Object ICloneable.Clone()
        {
            return Clone();
        }
	/// <summary>
	/// Copies every field into a Set request, with the ONU address passed through Clone() and the
	/// other values assigned directly.
	/// </summary>
	public SetOnuIPMulticastControlGlobalSnoopingParametersRequest ToSetRequest()
		{
            var result = new SetOnuIPMulticastControlGlobalSnoopingParametersRequest();
			result.Onu = Onu.Clone();
			result.RobustnessCount = RobustnessCount;
			result.LastMemberQueryCount = LastMemberQueryCount;
			result.FastLeaveEnabled = FastLeaveEnabled;
			result.IgmpMldMode = IgmpMldMode;
			result.Options = Options;
			

			return (result);
		}
        #endregion
    }
}
