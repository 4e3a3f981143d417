/*
 * Gives the framework named access to the two directions of an IgmpStatsGenOrProc, one descriptor
 * per direction. Each getter returns the parent's nested object itself, not a copy. Each setter
 * goes through the parent's property, which throws ArgumentNullException for null and raises
 * PropertyChanged on a change.
 */
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1.Structures
{
/// <summary>
/// Down FieldDescriptor
/// </summary>
    internal class IgmpStatsGenOrProc_DownFieldDescriptor : FieldDescriptor<IgmpVlanStatsOneDir, IgmpStatsGenOrProc>
    {
        public IgmpStatsGenOrProc_DownFieldDescriptor()
            : base("Down",//name
            "Down",//display name
            "Downstream stats"//description
            )
        { }

        public override IgmpVlanStatsOneDir GetValue(IgmpStatsGenOrProc parent)
        {
            return parent.Down;
        }

        /// <summary>
        /// Replacing a direction swaps the whole IgmpVlanStatsOneDir reference; the previous object
        /// is no longer the one packed.
        /// </summary>
        public override void SetValue(IgmpStatsGenOrProc parent, IgmpVlanStatsOneDir value)
        {
            parent.Down = value;
        }

    }
    /// <summary>
    /// Up FieldDescriptor
    /// </summary>
    internal class IgmpStatsGenOrProc_UpFieldDescriptor : FieldDescriptor<IgmpVlanStatsOneDir, IgmpStatsGenOrProc>
    {
        public IgmpStatsGenOrProc_UpFieldDescriptor()
            : base("Up",//name
            "Up",//display name
            "Upstream stats"//description
            )
        { }

        public override IgmpVlanStatsOneDir GetValue(IgmpStatsGenOrProc parent)
        {
            return parent.Up;
        }

        public override void SetValue(IgmpStatsGenOrProc parent, IgmpVlanStatsOneDir value)
        {
            parent.Up = value;
        }

    }
}
