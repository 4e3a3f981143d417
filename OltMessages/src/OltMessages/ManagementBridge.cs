using System;
using System.Text;
using AutoPacker;
using Utilities;
using System.Reflection;
using OltCommunicationLib;

namespace OltMessages
{
    #region Bridging
    /// <summary>
    /// Not a message, contains the forwarding information for both directions.
    /// </summary>
    public class ForwardingControl : PackedClass
    {
        /// <summary>
        /// The downstream forwarding information.
        /// </summary>
        public ForwardingInfoPerFrameType down;

        /// <summary>
        /// The upstream forwarding information.
        /// </summary>
        public ForwardingInfoPerFrameType up;
    }

	/// <summary>
	/// This messages sets/gets the IGMP copy mode.
	/// </summary>
    public class HxIgmpOneVlanCopyMode : PackedClass
    {
		/// <summary>
		/// The IGMP copy mode for the links in this VLAN.
		/// </summary>
        public ForwardingInfoPerVlan perVlanMode;

        /// <summary>
        /// Creates a human readable string to be formatted specified in the implementation or because 
        /// it's abstract.
        /// </summary>
        /// <returns>A human readable string of the message.</returns>
        public string MessageData()
        {
            // The report shows each IGMP type's up and down forwarding settings, one field per
            // line.
            StringBuilder sb = new StringBuilder();
            sb.Append("\nGenerated Report Upstream\t\t: " + genReport.up.ToString());
            sb.Append("\nGenerated Report Downstream\t: " + genReport.down.ToString());

            sb.Append("\nGenerated Leave Upstream\t\t: " + genLeave.up.ToString());
            sb.Append("\nGenerated Leave Downstream\t: " + genLeave.down.ToString());

            sb.Append("\nGenerated Query Upstream\t\t: " + genQuery.up.ToString());
            sb.Append("\nGenerated Query Downstream\t\t: " + genQuery.down.ToString());

            sb.Append("\nReceived Report Upstream\t\t: " + recvReport.up.ToString());
            sb.Append("\nReceived Report Downstream\t\t: " + recvReport.down.ToString());

            sb.Append("\nReceived Leave Upstream\t\t: " + recvLeave.up.ToString());
            sb.Append("\nReceived Leave Downstream\t\t: " + recvLeave.down.ToString());

            sb.Append("\nReceived Query Upstream\t\t: " + recvQuery.up.ToString());
            sb.Append("\nReceived Query Downstream\t\t: " + recvQuery.down.ToString());

            sb.Append("\nReceived Other Upstream\t\t: " + recvOther.up.ToString());
            sb.Append("\nReceived Other Downstream\t\t: " + recvOther.down.ToString());

            return sb.ToString();
        }

        // Breaks things down into all the different IGMP types and then by direction
        /// <summary>
        /// This is the IGMP copy mode for a general group report.
        /// </summary>
        public ForwardingControl genReport = new ForwardingControl();

        /// <summary>
        /// This is the IGMP copy mode for a general group leave.
        /// </summary>
        public ForwardingControl genLeave = new ForwardingControl();

        /// <summary>
        /// This is the IGMP copy mode for a general query.
        /// </summary>
        public ForwardingControl genQuery = new ForwardingControl();

        /// <summary>
        /// This is the IGMP copy mode for a specific group report.
        /// </summary>
        public ForwardingControl recvReport = new ForwardingControl();

        /// <summary>
        /// This is the IGMP copy mode for a specific group leave.
        /// </summary>
        public ForwardingControl recvLeave = new ForwardingControl();

        /// <summary>
        /// This is the IGMP copy mode for a specific group query.
        /// </summary>
        public ForwardingControl recvQuery = new ForwardingControl();

        /// <summary>
        /// This is the IGMP copy mode for everything else not listed above.
        /// </summary>
        public ForwardingControl recvOther = new ForwardingControl();
    }
    #endregion

    #region Multi-get test helper
    /// <summary>
    /// This is used to test multi-packet GETs.
    /// </summary>
    public class MultiGetTestMessage : AutoPackMessage, IGetMessage
    {
        /// <summary>
        /// This makes the message into a test GET and tells the other end.
        /// </summary>
        public void SetToGetMessage()
        {
            SetType(MessageTypes.Header | MessageTypes.Get, MessageIds.TestMultiResponse);
        }

        /// <summary>
        /// This is the length of each packet to request. It is a variable length
        /// because it is requesting itself in response.
        /// </summary>
        [MessageField(PackAttributes.All ^ PackAttributes.Signed ^ PackAttributes.Skip ^
        PackAttributes.Count)]
        public ushort[] writeLengths = new ushort[4];

        /// <summary>
        /// This is the dynamic length array for the data.
        /// </summary>
        [MessageField(PackAttributes.Dynamic | PackAttributes.Numeric | PackAttributes.Count |
        PackAttributes.Skip)]
        public byte[] incrData = new byte[0];
    }
    #endregion

    #region Better MAC Filtering
    /// <summary>
    /// Rule statement.
    /// </summary>
    public class BetterFilterRule : AutoPackable
    {
        /// <summary>
        /// The field being filtered on.
        /// </summary>
        [MessageField(PackAttributes.Numeric | PackAttributes.Skip)]
        public FilterFieldSelect field;

        /// <summary>
        /// The rule type.
        /// </summary>
        [MessageField(PackAttributes.Numeric | PackAttributes.Skip)]
        public FilterOperators op;

        /// <summary>
        /// The lookup value for the less than ethertype rule.
        /// </summary>
        [MessageField(PackAttributes.Skip)]
        public MacAddress lookUpValue = MacAddress.Default;

        
    }

    /// <summary>
    /// This message sets up or returns a user filter list.
    /// </summary>
    public class BetterFilterList : AutoPackable, ICanSetCountAndArrayLength
    {
        /// <summary>
        /// Whether or not the filter is in the up or down direction.
        /// </summary>
        [MessageField(PackAttributes.Numeric | PackAttributes.Skip)]
        public Directions direction;

        /// <summary>
        /// The filter priority for this filter set. No more than one of each direction.
        /// </summary>
        [MessageField(PackAttributes.Numeric | PackAttributes.Skip)]
        public byte priority;

        /// <summary>
        /// The action to take if the rule evaluates to true.
        /// </summary>
        [MessageField(PackAttributes.Numeric | PackAttributes.Skip)]
        public HxFilterActions action;

        /// <summary>
        /// The number of rule clauses followed.
        /// </summary>
        [MessageField(PackAttributes.Numeric | PackAttributes.Skip | PackAttributes.Length)]
        public byte numRules;

		/// <summary>
		/// Included for future-proofness and polymorphishism.
		/// </summary>
		/// <param name="fiToSet"></param>
		/// <param name="newLength"></param>
		public void SetLength(FieldInfo fiToSet, int newLength)
		{
			ICanGetSetLengthHelper.SetLength(this, fiToSet, newLength);
		}

		/// <summary>
		/// Included for future-proofness and polymorphishism.
		/// </summary>
		/// <param name="countFieldName"></param>
		/// <param name="newLength"></param>
		public void SetLength(string countFieldName, int newLength)
		{
			ICanGetSetLengthHelper.SetLength(this, countFieldName, newLength);
		}

        /// <summary>
        /// Filter clause array.
        /// </summary>
        [MessageField(PackAttributes.Numeric | PackAttributes.Count |
        PackAttributes.Skip)]
        public BetterFilterRule[] clauses = new BetterFilterRule[0];
    }
    #endregion

    #region Better OLT TCAM
    /// <summary>
    /// This is a rule for the OLT TCAM for doing forwarding classification.
    /// </summary>
    public class BetterOltRuleClause : AutoPackable
    {
		/// <summary>
		/// Empty constructor.
		/// </summary>
        public BetterOltRuleClause()
        {
        }

		/// <summary>
		/// Constructor to fill in all the fields of this rule clause.
		/// </summary>
		/// <param name="fieldSelect"></param>
		/// <param name="lookUpVal"></param>
		/// <param name="op"></param>
        public BetterOltRuleClause(OltFieldSelect fieldSelect, ulong lookUpVal,
        FilterOperators op)
        {
            this.fieldSelect = fieldSelect;
            this.lookupValue = lookUpVal;
            this.op = op;
        }


        /// <summary>
        /// Which field to do the operation on.
        /// </summary>
        [MessageField(PackAttributes.Numeric | PackAttributes.Skip)]
        public OltFieldSelect fieldSelect;

        /// <summary>
        /// The lookup value to use if the TCAM value field is used.
        /// </summary>
        [MessageField(PackAttributes.Numeric | PackAttributes.Skip)]
        public ulong lookupValue = 0;

        /// <summary>
        /// The operation to does the 
        /// </summary>
        [MessageField(PackAttributes.Numeric | PackAttributes.Skip)]
        public FilterOperators op;
    }

    /// <summary>
    /// This message has rule matching information and rule priority and action.
    /// </summary>
    public class BetterOltRuleEntry : AutoPackable, ICanSetCountAndArrayLength
    {
        /// <summary>
        /// Various rule entry flags to indicate what to do.
        /// </summary>
        [MessageField(PackAttributes.Numeric | PackAttributes.Skip)]
        public OltPerRuleFlags flags;

        /// <summary>
        /// The arbiter priority of the rule being evaluated, more than one rule at a time
        /// can match in a certain search area and the highest priority wins.
        /// </summary>
        [MessageField(PackAttributes.Numeric | PackAttributes.Skip)]
        public byte pri;

        /// <summary>
        /// The action to take if the rule tests true.
        /// </summary>
        [MessageField(PackAttributes.Numeric | PackAttributes.Skip)]
        public OltRuleResult action;

        /// <summary>
        /// The rule parameter (path ID for forwarding rules).
        /// </summary>
        [MessageField(PackAttributes.Numeric | PackAttributes.Skip)]
        public uint actionParam;

        /// <summary>
        /// The number of matching clauses per rule.
        /// </summary>
        [MessageField(PackAttributes.Numeric | PackAttributes.Skip | PackAttributes.Length)]
        public byte numClauses;

		/// <summary>
		/// Included for future-proofness and polymorphishism.
		/// </summary>
		/// <param name="fiToSet"></param>
		/// <param name="newLength"></param>
		public void SetLength(FieldInfo fiToSet, int newLength)
		{
			ICanGetSetLengthHelper.SetLength(this, fiToSet, newLength);
		}

		/// <summary>
		/// Included for future-proofness and polymorphishism.
		/// </summary>
		/// <param name="countFieldName"></param>
		/// <param name="newLength"></param>
		public void SetLength(string countFieldName, int newLength)
		{
			ICanGetSetLengthHelper.SetLength(this, countFieldName, newLength);
		}

        /// <summary>
        /// The TCAM rule clause information.
        /// </summary>
        [MessageField(PackAttributes.Numeric | PackAttributes.Count |
        PackAttributes.Skip)]
        public BetterOltRuleClause[] clauses = new BetterOltRuleClause[0];
    }
    #endregion

    #region User Statistics
    /// <summary>
    /// Not a message, this contains a singls statistics request entry for each field for which to gather
    /// statistics.
    /// </summary>
    public class UserStatsReqEntry : PackedClass
    {
        /// <summary>
        /// Which of the 8 statistics fields are being requested.
        /// </summary>
        public byte statIndex;

        /// <summary>
        /// What flags to give this statistics entry, including what type of statistics to count.
        /// </summary>
        public UserStatsFlags flags;
    }

    /// <summary>
    /// Not a message, this contains a single statistics entry for each field.
    /// </summary>
    public class UserStats : PackedClass
    {
        /// <summary>
        /// Which of the 8 statistics fields are being returned.
        /// </summary>
        public byte index;

        /// <summary>
        /// The number of bytes for this counter.
        /// </summary>
        public ulong bytes;

        /// <summary>
        /// The number of frames for this counter.
        /// </summary>
        public ulong frames;
    }
    #endregion

    #region Pass-Through stats
    /// <summary>
    /// The port goes up to 12, but the array isn't sized to 16.
    /// Not a Message, contains one entry in a pass-through frames statistics.
    /// </summary>
    public class PassThroughStatsEntry : PackedClass
    {
        /// <summary>
        /// The VLAN on which these frames were counted.
        /// </summary>
        public ushort vlan;

        /// <summary>
        /// The number of frames counted for this VLAN.
        /// </summary>
        public uint numFrames;
    }

    /// <summary>
    /// It is possible to send this to either an OLT or a QSM.
    /// This base was created for future versions that may need to support more
    /// than just the fields that exist as of 3.7.
    /// </summary>
    public class OltPassThroughStatsBase : AutoPackMessage
    {
        /// <summary>
        /// Whether to reset the count after reading.
        /// </summary>
        [MessageField(PackAttributes.All ^ PackAttributes.Signed ^ PackAttributes.Skip ^
        PackAttributes.Count)]
        public byte resetAfterRead;

        /// <summary>
        /// How many pass-through frames had no 802.1Q tag on them.
        /// </summary>
        [MessageField(PackAttributes.Numeric | PackAttributes.Skip)]
        public uint untaggedCount;

        /// <summary>
        /// How many pass-through frames failed because the frame type
        /// enumeration in the packet description didn't match any of the
        /// supported packet types.
        /// </summary>
        [MessageField(PackAttributes.Numeric | PackAttributes.Skip)]
        public uint frameTypeMismatch;

        /// <summary>
        /// How many pass-through frames failed because the hardware result
        /// did not provide an enformcement index of any kind to type-case
        /// or do a software LUE lookup.
        /// </summary>
        [MessageField(PackAttributes.Numeric | PackAttributes.Skip)]
        public uint forwardLookupFail;

        /// <summary>
        /// How many pass-through frames failed because a software LUE lookup
        /// for an untyped frame type failed to return a rule match.
        /// </summary>
        [MessageField(PackAttributes.Numeric | PackAttributes.Skip)]
        public uint softwareLueLookupFail;

        /// <summary>
        /// Puts the statistics into a linear array where each index corresponds to a VLAN.
        /// PVID zero figures untagged counts, and since the array index 0 is for frames that were
        /// pass-through but not tagged as VID==0, then we arrange the object so that array index 0
        /// shows untagged frames.
        /// </summary>
        /// <returns></returns>
        public uint[] ConvertToArray()
        {
            // The array has 4097 slots. Indexes 0 to 4095 hold VLAN counts and the extra index
            // 4096 holds untagged frames. A VLAN not present in stats stays zero.
            uint[] retVal = new uint[4096 + 1];

            // Each entry's VLAN is used directly as an index. A VLAN above 4096 would throw, and a
            // duplicate VLAN keeps its last count.
            for (int i = 0; i < stats.Length; ++i)
                retVal[stats[i].vlan] = stats[i].numFrames;
            retVal[4096] = untaggedCount;

            return retVal;
        }

        /// <summary>
        /// The port on which these stats were requested.
        /// </summary>
		[MessageField(PackAttributes.All ^ PackAttributes.Signed)]
		public PortLabel port = PortLabel.Default;

        /// <summary>
        /// The PVID sorted array pass-through frame stats, only certain entries
        /// are present depending on what VLANs are actually pass-through.
        /// </summary>
        [MessageField(PackAttributes.Count | PackAttributes.Dynamic | PackAttributes.Skip)]
        public PassThroughStatsEntry[] stats = new PassThroughStatsEntry[0];
    }
    #endregion

    #region Malformed messages (for debugging) (and Timeout (for testing))
    /// <summary>
    /// This message allows sending baddly formed frames to the OLT for debugging.
    /// </summary>
    public class SendBadMessageToOlt : AutoPackMessage, ICanSetCountAndArrayLength, IGetMessage,
    IFakeLength
    {
        /// <summary>
        /// The message bytes contain everything the next Mac header has
        /// ahead of the message ID, including the Mac header itself,
        /// but they don't allow user control over the other header fields
        /// so we write them in from here.
        /// </summary>
        public ushort correlationTag = 0;

        /// <summary>
        /// Gets set from the AutoPackMessage class upon Pack() depending
        /// on the message ID in that message object. This member then gets
        /// overwritten with an arbitrary number for the test.
        /// </summary>
        public ushort fakeMessageId = 0;

        /// <summary>
        /// We can specify an arbitrary length for the new message
        /// which is not the actual length of the data portion.
        /// </summary>
        public ushort specifiedMessageLength;

		/// <summary>
		/// Number of bytes in the data portion.
		/// </summary>
        [MessageField(PackAttributes.Numeric | PackAttributes.Image | PackAttributes.Length)]
        public ushort actualDataLength = 0;

		/// <summary>
		/// Needed class to overload, but overloading does nothing, data is already overloaded.
		/// </summary>
		/// <param name="corrTag"></param>
		/// <returns></returns>
        public override byte[] Pack(ushort corrTag)
        {
            // This is important
            msgId = fakeMessageId;

            // The corrTag argument is ignored. The correlationTag field is used instead, so a
            // caller can send a chosen tag.
            return base.Pack(correlationTag);
        }

		/// <summary>
		/// Included for future-proofness and polymorphishism.
		/// </summary>
		/// <param name="fiToSet"></param>
		/// <param name="newLength"></param>
        public void SetLength(FieldInfo fiToSet, int newLength)
        {
            ICanGetSetLengthHelper.SetLength(this, fiToSet, newLength);
        }

		/// <summary>
		/// Included for future-proofness and polymorphishism.
		/// </summary>
		/// <param name="countFieldName"></param>
		/// <param name="newLength"></param>
        public void SetLength(string countFieldName, int newLength)
        {
            ICanGetSetLengthHelper.SetLength(this, countFieldName, newLength);
        }

        /// <summary>
        /// Sets the message type and id correctly.
        /// </summary>
        public void SetToGetMessage()
        {
            // The fake ID is cast to MessageIds so the header can carry an ID that may not be one
            // of the defined values.
            SetType(MessageTypes.Header | MessageTypes.Get, (MessageIds)fakeMessageId);
        }

		/// <summary>
		/// Returns the specified message length, even though the correct length will probably be sent.
		/// </summary>
		/// <returns></returns>
        public ushort GetLength()
        {
            // The reported length is the one the caller specified, not the packed length, so a
            // mismatched header length can be sent on purpose.
            return specifiedMessageLength;
        }

        /// <summary>
        /// The data portion of our message (if we're also specifying the
        /// arbitrary ID and/or a wrong actual data length, then we need to
        /// put the right data in here yourself to correspond to that ID).
        /// </summary>
        [MessageField(PackAttributes.All ^ PackAttributes.Signed ^ PackAttributes.Skip ^
        PackAttributes.Count)]
        public byte[] dataPortion = { };
    }
    #endregion
}
