using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
   /// <summary>
   /// Defines the format and accessors of the field 'SA' on type 'MulticastGroupFieldIPv4SA'
   /// </summary>
   internal class MulticastGroupFieldIPv4SA_SaFieldDescriptor : MessageFramework.FieldDescriptor<IpAddress, MulticastGroupFieldIPv4SA>
   {
      /// <summary>
      /// Gets and sets Sa for the descriptor framework. Setting goes through the property, so null
      /// throws.
      /// </summary>
      public MulticastGroupFieldIPv4SA_SaFieldDescriptor()
         : base("Sa", "Sa", @"The source address")
      {
      }

      /// <summary>
      /// Gets a strongly typed value of the field "SA" on a MulticastGroupFieldIPv4SA instance
      /// </summary>
      /// <param name="parent">Instance to retrieve the value from.</param>
      /// <returns>The value of the field "SA" on the provided instance</returns>
      public override IpAddress GetValue(MulticastGroupFieldIPv4SA parent)
      {
            return parent.Sa;
      }

      /// <summary>
      /// Sets the current value of the field "SA" on a MulticastGroupFieldIPv4SA instance
      /// </summary>
      /// <param name="parent">Instance to set the value on.</param>
      /// <param name="value">Value to set</param>
      public override void SetValue(MulticastGroupFieldIPv4SA parent, IpAddress value)
      {
            parent.Sa = value;
      }
   }
}
