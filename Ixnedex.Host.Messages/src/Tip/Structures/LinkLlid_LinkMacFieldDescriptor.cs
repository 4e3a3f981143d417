using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
   /// <summary>
   /// Defines the format and accessors of the field 'LinkMac' on type 'LinkLlid'
   /// </summary>
   internal class LinkLlid_LinkMacFieldDescriptor : MessageFramework.FieldDescriptor<MacAddress, LinkLlid>
   {
      /// <summary>
      /// Gets and sets LinkMac through the property, so a null value throws.
      /// </summary>
      public LinkLlid_LinkMacFieldDescriptor()
         : base("LinkMac", "Link MAC", @"")
      {
      }

      /// <summary>
      /// Gets a strongly typed value of the field "LinkMac" on a LinkLlid instance
      /// </summary>
      /// <param name="parent">Instance to retrieve the value from.</param>
      /// <returns>The value of the field "LinkMac" on the provided instance</returns>
      public override MacAddress GetValue(LinkLlid parent)
      {
            return parent.LinkMac;
      }

      /// <summary>
      /// Sets the current value of the field "LinkMac" on a LinkLlid instance
      /// </summary>
      /// <param name="parent">Instance to set the value on.</param>
      /// <param name="value">Value to set</param>
      public override void SetValue(LinkLlid parent, MacAddress value)
      {
            parent.LinkMac = value;
      }
   }
}
