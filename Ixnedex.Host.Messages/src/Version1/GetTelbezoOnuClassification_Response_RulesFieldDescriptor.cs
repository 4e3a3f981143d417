/*
 * Exposes the response's bounded list of TelbezoOnuClassifRule entries as a list field, reading
 * and replacing the whole list on the parent.
 */
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1
{
   internal class GetTelbezoOnuClassification_Response_RulesFieldDescriptor : FieldDescriptor<BoundedList<Ixnedex.Host.Messages.Version1.Structures.TelbezoOnuClassifRule>, GetTelbezoOnuClassificationResponseBase>
   {
      public GetTelbezoOnuClassification_Response_RulesFieldDescriptor()
            : base(id: "Rules",
                   name: "Rules",
                   description: "Classification rules") { }

      /// <summary>
      /// Links the list to a RulesCount descriptor so the framework knows which field holds its
      /// length. A new descriptor and info object are made on each call.
      /// </summary>
      public override IListFieldInfo GetListInfo()
      {
         return new ListFieldInfo<Ixnedex.Host.Messages.Version1.Structures.TelbezoOnuClassifRule>(fieldDesc: new GetTelbezoOnuClassification_Response_RulesCountFieldDescriptor());
      }

      public override BoundedList<Ixnedex.Host.Messages.Version1.Structures.TelbezoOnuClassifRule> GetValue(GetTelbezoOnuClassificationResponseBase parent)
      {
         return parent.Rules;
      }

      public override void SetValue(GetTelbezoOnuClassificationResponseBase parent, BoundedList<Ixnedex.Host.Messages.Version1.Structures.TelbezoOnuClassifRule> value)
      {
         parent.Rules = value;
      }
   }
}
