using Ixnedex.Host.Messages.Tip.Structures;
using Utilities.ExtensibleObject;

namespace PcHostGui.Templates
{
    /// <summary>
    /// One statistic: its group and its element number within the group (the pair the
    /// Statistics name tables are keyed by). Compared by value, also with == and !=.
    /// </summary>
    public class StatisticId : ExtensibleObject
    {
        public StatisticGroup Group { get; set; }
        public byte Element { get; set; }

        /// <summary>
        /// Group and element of a message's statistic ID.
        /// </summary>
        public static StatisticId FromMsg(StatId id)
        {
            return new StatisticId()
            {
                Group = (StatisticGroup)id.Val.Group,
                Element = id.Val.GetIdAsByte()
            };
        }

        /// <summary>
        /// The message's statistic ID for this group and element, with no flags set.
        /// </summary>
        public StatId ToMsg()
        {
            StatId ret = new StatId();
            ret.Val = Statistics.ConstructFromGroup(Group);
            ret.Val.SetStatId(Element);
            return ret;
        }

        public static bool operator ==(StatisticId a, StatisticId b)
        {
            return Equals(a, b);
        }

        public static bool operator !=(StatisticId a, StatisticId b)
        {
            return !Equals(a, b);
        }

        public override bool Equals(object obj)
        {
            return base.Equals(obj);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
