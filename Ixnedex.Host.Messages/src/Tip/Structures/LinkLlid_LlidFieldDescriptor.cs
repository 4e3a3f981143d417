namespace Ixnedex.Host.Messages.Tip.Structures
{
   /// <summary>
   /// Defines the format and accessors of the field 'Llid' on type 'LinkLlid'
   /// </summary>
   internal class LinkLlid_LlidFieldDescriptor : MessageFramework.FieldDescriptor<ushort, LinkLlid>
   {
      /// <summary>
      /// Gets and sets the 16-bit LLID through the property, which raises a change event only when
      /// the value changes.
      /// </summary>
      public LinkLlid_LlidFieldDescriptor()
         : base("Llid", "LLID", @"")
      {
      }

      /// <summary>
      /// Gets a strongly typed value of the field "Llid" on a LinkLlid instance
      /// </summary>
      /// <param name="parent">Instance to retrieve the value from.</param>
      /// <returns>The value of the field "Llid" on the provided instance</returns>
      public override ushort GetValue(LinkLlid parent)
      {
            return parent.Llid;
      }

      /// <summary>
      /// Sets the current value of the field "Llid" on a LinkLlid instance
      /// </summary>
      /// <param name="parent">Instance to set the value on.</param>
      /// <param name="value">Value to set</param>
      public override void SetValue(LinkLlid parent, ushort value)
      {
            parent.Llid = value;
      }
   }
}
