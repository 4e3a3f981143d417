using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
   /// <summary>
   /// Defines the format and accessors of the field 'DA' on type 'MulticastGroupFieldIPv6DA'
   /// </summary>
   internal class MulticastGroupFieldIPv6DA_DaFieldDescriptor : MessageFramework.FieldDescriptor<Ipv6Address, MulticastGroupFieldIPv6DA>
   {
      /// <summary>
      /// Gets and sets Da for the descriptor framework. SetValue goes through the property, so a
      /// null value throws and an unchanged value raises no event.
      /// </summary>
      public MulticastGroupFieldIPv6DA_DaFieldDescriptor()
         : base("Da", "Da", @"The destination address")
      {
      }

      /// <summary>
      /// Gets a strongly typed value of the field "DA" on a MulticastGroupFieldIPv6DA instance
      /// </summary>
      /// <param name="parent">Instance to retrieve the value from.</param>
      /// <returns>The value of the field "DA" on the provided instance</returns>
      public override Ipv6Address GetValue(MulticastGroupFieldIPv6DA parent)
      {
            return parent.Da;
      }

      /// <summary>
      /// Sets the current value of the field "DA" on a MulticastGroupFieldIPv6DA instance
      /// </summary>
      /// <param name="parent">Instance to set the value on.</param>
      /// <param name="value">Value to set</param>
      public override void SetValue(MulticastGroupFieldIPv6DA parent, Ipv6Address value)
      {
            parent.Da = value;
      }
   }
}
