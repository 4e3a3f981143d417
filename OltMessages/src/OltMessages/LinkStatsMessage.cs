/*
 * Carries the traffic and error counters of one logical link in one direction and offers ways to
 * read and print them. The counters sit in the variable-length stats array. Every named property
 * reads one slot of it through getStatById, using the LinkStatIds ordinal as the index, so the
 * enum's member order decides which value each property returns. GetStat maps the library-wide
 * statistic ids onto those properties. DisplayTable, MessageData and BeforeAfterTable turn the
 * array into text. Clone copies the array so that a snapshot can be kept and compared later.
 */
using System;
using Utilities;
using AutoPacker;

using System.Reflection;
namespace OltMessages
{
    public class LinkStatsMessage : AutoPackMessage,ICloneable,ICanGetStat,ICanSetCountAndArrayLength,IGetMessage
    {
        /// <summary>
        /// Free-text label with no MessageField attribute, unlike the fields around it. It starts
        /// as "Unknown", and Clone carries it over.
        /// </summary>
        private string _associatedLink = "Unknown";

        /// <summary>
        /// The direction whose counters are meant. ToString shows it and Clone copies it.
        /// </summary>
        [MessageField(PackAttributes.Default)]
        public Directions direction;

        /// <summary>
        /// Maps each of the 25 library statistic ids to the matching property, and that property
        /// reads stats by position. An id with no case here throws
        /// UnknownOrUnavailableStatException. A known id whose slot lies past the end of stats
        /// throws IndexOutOfRangeException from getStatById.
        /// </summary>
        public ulong GetStat(OltCommunicationLib.StatisticsIds stat)
        {
            switch (stat)
            {
            case OltCommunicationLib.StatisticsIds.Octetstransferred: return Octetstransferred;
            case OltCommunicationLib.StatisticsIds.Totalframestransferred: return TotalFramestransferred;
            case OltCommunicationLib.StatisticsIds.Unicastframestransferred: return UnicastFramestransferred;
            case OltCommunicationLib.StatisticsIds.Broadcastframestransferred: return BroadcastFramestransferred;
            case OltCommunicationLib.StatisticsIds.Multicastframestransferred: return MulticastFramestransferred;
            case OltCommunicationLib.StatisticsIds.CRC_32Errors: return CRC32Errors;
            case OltCommunicationLib.StatisticsIds.UndersizeFrames: return UndersizeFrames;
            case OltCommunicationLib.StatisticsIds.OversizeFrames: return OversizeFrames;
            case OltCommunicationLib.StatisticsIds.b64OctetFrames: return b64OctetFrames;
            case OltCommunicationLib.StatisticsIds.b65_127OctetFrames: return b65to127OctetFrames;
            case OltCommunicationLib.StatisticsIds.b128_255OctetFrames: return b128to255OctetFrames;
            case OltCommunicationLib.StatisticsIds.b256_511OctetFrames: return b256to511OctetFrames;
            case OltCommunicationLib.StatisticsIds.b512_1023OctetFrames: return b512to1023OctetFrames;
            case OltCommunicationLib.StatisticsIds.b1024_1518OctetFrames: return b1024to1518OctetFrames;
            case OltCommunicationLib.StatisticsIds.b1519PlusOctetFrames: return b1519orMoreOctetFrames;
            case OltCommunicationLib.StatisticsIds.Framesdroppedqueueoverflow: return Framesdropped;
            case OltCommunicationLib.StatisticsIds.Octetsdroppedqueueoverflow: return Octetsdropped;
            case OltCommunicationLib.StatisticsIds.Octetsdelayed: return Octetsdelayed;
            case OltCommunicationLib.StatisticsIds.Octetsgranted: return Octetsgranted;
            case OltCommunicationLib.StatisticsIds.Octetsgrantedbutunused: return Octetsgrantedbutunused;
            // The library id names the unit as 100 microseconds, but the value is returned as
            // stored, with no scaling.
            case OltCommunicationLib.StatisticsIds.MaximumDelayunitsof100usec: return Maximumdelay;
            case OltCommunicationLib.StatisticsIds.Linecodeerrors: return Linecodeviolations;
            case OltCommunicationLib.StatisticsIds.ErroredFrameSeconds: return ErroredFrameSeconds;
            case OltCommunicationLib.StatisticsIds.ErroredFramePeriod: return ErroredFramePeriod;
            case OltCommunicationLib.StatisticsIds.ErroredFrameSecondsSummary: return ErroredFrameSecondsSummary;
            default: throw new UnknownOrUnavailableStatException(stat);
            }
        }

        #region Named Stats from order they come back from OLT
        public ulong Octetstransferred
        {
            get{ return getStatById(LinkStatIds.Octetstransferred);}
        }
        public ulong TotalFramestransferred
        {
            get{ return getStatById(LinkStatIds.TotalFramestransferred); }
        }
        public ulong UnicastFramestransferred
        {
            get{ return getStatById(LinkStatIds.UnicastFramestransferred); }
        }
        public ulong BroadcastFramestransferred
        {
            get{ return getStatById(LinkStatIds.BroadcastFramestransferred); }
        }
        public ulong MulticastFramestransferred
        {
            get{ return getStatById(LinkStatIds.MulticastFramestransferred); }
        }
        public ulong CRC32Errors
        {
            get{ return getStatById(LinkStatIds.CRC32Errors); }
        }
        public ulong UndersizeFrames
        {
            get{ return getStatById(LinkStatIds.UndersizeFrames); }
        }
        public ulong OversizeFrames
        {
            get{ return getStatById(LinkStatIds.OversizeFrames); }
        }
        public ulong b64OctetFrames
        {
            get{ return getStatById(LinkStatIds.b64OctetFrames); }
        }
        public ulong b65to127OctetFrames
        {
            get{ return getStatById(LinkStatIds.b65to127OctetFrames); }
        }
        public ulong b128to255OctetFrames
        {
            get{ return getStatById(LinkStatIds.b128to255OctetFrames); }
        }
        public ulong b256to511OctetFrames
        {
            get{ return getStatById(LinkStatIds.b256to511OctetFrames); }
        }
        public ulong b512to1023OctetFrames
        {
            get{ return getStatById(LinkStatIds.b512to1023OctetFrames); }
        }
        public ulong b1024to1518OctetFrames
        {
            get{ return getStatById(LinkStatIds.b1024to1518OctetFrames); }
        }
        public ulong b1519orMoreOctetFrames
        {
            get{ return getStatById(LinkStatIds.b1519orMoreOctetFrames); }
        }
        public ulong Framesdropped
        {
            get{ return getStatById(LinkStatIds.Framesdropped); }
        }
        public ulong Octetsdropped
        {
            get{ return getStatById(LinkStatIds.Octetsdropped); }
        }
        public ulong Octetsdelayed
        {
            get{ return getStatById(LinkStatIds.Octetsdelayed); }
        }
        public ulong Octetsgranted
        {
            get{ return getStatById(LinkStatIds.Octetsgranted); }
        }
        public ulong Octetsgrantedbutunused
        {
            get{ return getStatById(LinkStatIds.Octetsgrantedbutunused); }
        }
        public ulong Maximumdelay
        {
            get{ return getStatById(LinkStatIds.Maximumdelay); }
        }
        public ulong Linecodeviolations
        {
            get{ return getStatById(LinkStatIds.Linecodeviolations); }
        }
        public ulong ErroredFrameSeconds
        {
            get{ return getStatById(LinkStatIds.ErroredFrameSeconds); }
        }
        public ulong ErroredFramePeriod
        {
            get{ return getStatById(LinkStatIds.ErroredFramePeriod);}
        }
        public ulong ErroredFrameSecondsSummary
        {
            get{ return getStatById(LinkStatIds.ErroredFrameSecondsSummary);}
        }
        #endregion

        public string AssociatedLabel
        { 
            get { return _associatedLink; }
            set { _associatedLink = value; } 
        }

        /// <summary>
        /// Ordinals run from 0 (Octetstransferred) to 24 (ErroredFrameSecondsSummary) and serve as
        /// indexes into stats. Inserting or reordering a member moves every later property onto a
        /// different counter.
        /// </summary>
        public enum LinkStatIds
        {
            Octetstransferred,
            TotalFramestransferred,
            UnicastFramestransferred,
            BroadcastFramestransferred,
            MulticastFramestransferred,
            CRC32Errors,
            UndersizeFrames,
            OversizeFrames,
            b64OctetFrames,
            b65to127OctetFrames,
            b128to255OctetFrames,
            b256to511OctetFrames,
            b512to1023OctetFrames,
            b1024to1518OctetFrames,
            b1519orMoreOctetFrames,
            Framesdropped,
            Octetsdropped,
            Octetsdelayed,
            Octetsgranted,
            Octetsgrantedbutunused,
            Maximumdelay,
            Linecodeviolations,
            ErroredFrameSeconds,
            ErroredFramePeriod,
            ErroredFrameSecondsSummary,            
        }

        /// <summary>
        /// Marked VariableLength, and no count field in this class sizes it. Only the first 25
        /// slots have names. DisplayTable still prints any extra slots, using the bare number where
        /// the name would go.
        /// </summary>
        [MessageField(PackAttributes.GetSet | PackAttributes.VariableLength)]
        public ulong[] stats = new ulong[0];

        /// <summary>
        /// Neither constructor calls SetToGetMessage, so the type must be set before a request is
        /// sent.
        /// </summary>
        public LinkStatsMessage() { }
        public LinkStatsMessage(OltCommunicationLib.TaggedLogicalLinkLabel linkToGet,
                                Directions direction)
        {
            this.linkToGet = linkToGet;
            this.direction = direction;
        }

        /// <summary>
        /// Example: getStatById(LinkStatIds.Octetsdropped) returns stats[16]. While stats is still
        /// the empty array set at construction, any call throws IndexOutOfRangeException.
        /// </summary>
        public ulong getStatById(LinkStatIds p)
        {
            return stats[(int)p];
        }

        /// <summary>
        /// Writes one line per element of stats, with the id name left-aligned in a 25-character
        /// column. An empty array gives an empty string.
        /// </summary>
        public string DisplayTable()
        {
            String returnString = "";
            for (int counter = 0; counter < stats.Length; counter++)
            {
                returnString += "Statistic " + String.Format( "{0,-25}",((LinkStatIds)counter)) + " is " +  (stats[counter]) + "\n";
            }
            return returnString;
        }

        /// <summary>
        /// Joins the ToString output of the link label and of the direction, with a colon between
        /// them.
        /// </summary>
        public override string ToString()
        {
            return linkToGet + ":" + direction; 
        }
        /// <summary>
        /// Puts the link label in front of the table, so the dump shows which link it belongs to.
        /// </summary>
        public override string MessageData()
        {
            return "Stats for " + linkToGet + "\n" + DisplayTable();
        }

        [MessageField(PackAttributes.Default)]
        public OltCommunicationLib.TaggedLabel linkToGet = OltCommunicationLib.OnuTaggedLogicalLinkLabel.Default;

        /// <summary>
        /// Builds a new message for the same link and direction and copies every counter into a
        /// fresh array, so a later change to either copy does not reach the other. AssociatedLabel
        /// is carried over too. linkToGet must be a TaggedLogicalLinkLabel, or the cast throws
        /// InvalidCastException.
        /// </summary>
        public object Clone()
        {
            LinkStatsMessage retval = new LinkStatsMessage((OltCommunicationLib.TaggedLogicalLinkLabel)linkToGet, direction );
            retval.stats = new ulong[stats.Length];
            for (int i =0; i < stats.Length; i++)
            {
                retval.stats[i] = stats[i];
            }
            retval.AssociatedLabel = AssociatedLabel;
            return retval;
        }

        public void SetLength(FieldInfo fiToSet, int newLength)
        {
            ICanGetSetLengthHelper.SetLength(this, fiToSet, newLength);
        }
        public void SetLength(string countFieldName, int newLength)
        {
            ICanGetSetLengthHelper.SetLength(this, countFieldName, newLength);
        }

        /// <summary>
        /// Reads only its two arguments, never this instance. Rows stop at the shorter of the two
        /// stats arrays. Each row shows the before value, the after value and after minus before:
        /// 100 and 150 give 50.
        /// </summary>
        public string BeforeAfterTable(LinkStatsMessage before, LinkStatsMessage after)
        {
            string output = "Collected before at " + 0 + "\n";
            output += "Collected after at  " + 0 + "\n";
            output += "Before\tAfter\tDiff\n";
            for (int counter = 0; counter < before.stats.Length && counter < after.stats.Length; counter++)
            {
                output += String.Format("{0,-26}", ((LinkStatIds)counter)) + " : " + before.stats[counter] + "\t" + after.stats[counter] + "\t" + (after.stats[counter] - before.stats[counter]) + "\n";
            }
            return output;
        }

        public void SetToGetMessage()
        {
            SetType(MessageTypes.GetOrResponse, OltMessages.MessageIds.GetLinkStatistics);
        }
    }
}
