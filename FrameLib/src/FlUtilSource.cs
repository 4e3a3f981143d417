using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using Utilities;

namespace FrameLib
{
    /// <summary>
    /// Class containing a source mac address and optional vlan tags
    /// </summary>
    [TypeDescriptionProvider(typeof(CustomTypeDescriptionProvider))]
    public class FlUtilSource
    {
        /// <summary>
        /// Gets/sets the MAC address
        /// </summary>
        public MacAddress MacSa { get; set; }

        /// <summary>
        /// Gets/sets the list of VLAN tags
        /// </summary>
        public List<FlEthVlan> Tags { get; private set; }


        /// <summary>
        /// Creates an instance of FlUtilSource by setting all properties to their default values
        /// </summary>
        public FlUtilSource()
            : this(new MacAddress(), new FlEthVlan[0])
        {
        }


        /// <summary>
        /// Creates an instance of FlUtilSource by setting the MAC address and defining no vlan tags
        /// </summary>
        /// <param name="macSa"></param>
        public FlUtilSource(MacAddress macSa)
            : this(macSa, new FlEthVlan[0])
        {
        }


        /// <summary>
        /// Creates an instance of FlUtilSource by setting the MAC address and the vlan tag
        /// </summary>
        /// <param name="macSa"></param>
        /// <param name="tags"></param>
        public FlUtilSource(MacAddress macSa, FlEthVlan[] tags)
        {
            MacSa = macSa;

            // The tags are copied into a new list, so later changes to the passed array are not
            // seen here.
            Tags = new List<FlEthVlan>();
            Tags.AddRange(tags);
        }

        public string Description()
        {
            return ClassPrinter.WriteObject(this, true);
        }


        /// <summary>
        /// Gets a string containing all properties including the VLAN tags
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append(MacSa.ToString());
            // Each tag is added after the MAC with a " <> " separator, in list order.
            Tags.ForEach(t =>
                {
                    sb.Append(" <> " + t.ToString());
                });

            return sb.ToString();
        }
    }
}
