/*
 * Registers the multicast-control attribute value with the message framework, listing Width before
 * Value in the order Pack writes them. It also supplies a nested length-field description that
 * points at the Width field, so the framework can tie the width byte to the content length in
 * bytes and reach any unparsed bytes the structure carries.
 */
#region

using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Oam.Structures;

#endregion

namespace Ixnedex.Host.Messages.Oam.Structures
{
	#region TelbezoExtAttributeValueMulticastControl Descriptor
	internal class TelbezoExtAttributeValueMulticastControlDescriptor : StructureDescriptor<TelbezoExtAttributeValueMulticastControl>
	{
		public TelbezoExtAttributeValueMulticastControlDescriptor()
			: base( "TelbezoExtAttributeValueMulticastControl", "TELBEZO Ext Attribute Value Multicast Control", "",Categories.Misc, new TelbezoExtAttributeValueMulticastControlLengthFieldInfo())
		{}

		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			return new IFieldDescriptor[] 
				{
					new TelbezoExtAttributeValueMulticastControl_WidthFieldDescriptor(),
					new TelbezoExtAttributeValueMulticastControl_ValueFieldDescriptor()
				};
		}

            #region TelbezoExtAttributeValueMulticastControl LengthFieldInfo
            // A custom length content not defined in the standard length functions above
            private class TelbezoExtAttributeValueMulticastControlLengthFieldInfo : ILengthFieldInfo
            {
                /// <summary>
                /// Each read builds a new Width descriptor; that descriptor reports CanSetValue as
                /// false, so the width cannot be written through it.
                /// </summary>
                public IFieldDescriptor Field
                {
                    get { return new TelbezoExtAttributeValueMulticastControl_WidthFieldDescriptor(); }
                }
                public int Add
                {
                    // Zero: the width byte counts content bytes only, with nothing added to it.
                    get { return 0; }
                }
                
                public LengthFieldOptions Options
                {
                    get { return LengthFieldOptions.InBytes; }
                }

                public IList<byte> GetUnparsedBytes(object parent)
                {
                    // Hands back the structure's leftover bytes; the cast throws if the parent is
                    // not a multicast-control value.
                    return ((TelbezoExtAttributeValueMulticastControl)parent).GetUnparsedBytes();
                }
            }                        
            #endregion
	}
	#endregion
}
