namespace Ixnedex.Host.Messages.Tip.Structures
{
   /// <summary>
   /// Defines the format and accessors of the field 'Mask' on type 'MulticastGroupFieldBase'
   /// </summary>
   internal class MulticastGroupFieldBase_MaskFieldDescriptor : MessageFramework.FieldDescriptor<MulticastGroupType, MulticastGroupFieldBase>
   {
      /// <summary>
      /// Gets and sets Mask for the descriptor framework. On the shown field types, setting any
      /// value other than the type's own classifier throws.
      /// </summary>
      public MulticastGroupFieldBase_MaskFieldDescriptor()
         : base("Mask", "Mask", @"Mask defining which fields are present in the label")
      {
      }

      /// <summary>
      /// Gets a strongly typed value of the field "Mask" on a MulticastGroupFieldBase instance
      /// </summary>
      /// <param name="parent">Instance to retrieve the value from.</param>
      /// <returns>The value of the field "Mask" on the provided instance</returns>
      public override MulticastGroupType GetValue(MulticastGroupFieldBase parent)
      {
            return parent.Mask;
      }

      /// <summary>
      /// Sets the current value of the field "Mask" on a MulticastGroupFieldBase instance
      /// </summary>
      /// <param name="parent">Instance to set the value on.</param>
      /// <param name="value">Value to set</param>
      public override void SetValue(MulticastGroupFieldBase parent, MulticastGroupType value)
      {
            parent.Mask = value;
      }
   }
}
