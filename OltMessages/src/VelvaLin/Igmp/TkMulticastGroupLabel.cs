/*
 * Identifies one multicast group by a list of classified fields such as domain, VLAN or addresses,
 * limited by TkMaxLength(32).
 */
using MeldeRo;
using AutoPacker;
using Utilities;
namespace VelvaLin.Igmp
{
    [Comment("A unique multicast group label")]
    public class TkMulticastGroupLabel : TkAutoConstruct
    {
        [MessageField(PackAttributes.List)]
        [Comment("A list of fields to identify the group")]
        [TkMaxLength(32)]
        public readonly TkContinuousList<TkMulticastGroupFieldBase> fields;
    }
}
