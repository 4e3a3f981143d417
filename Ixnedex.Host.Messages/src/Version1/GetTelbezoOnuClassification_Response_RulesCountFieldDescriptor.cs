/*
 * Exposes the response's RulesCount byte as a read-only field: CanSetValue reports false and only
 * GetValue is overridden. The Rules descriptor uses an instance of this class as the length field
 * of its list.
 */
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1
{
   internal class GetTelbezoOnuClassification_Response_RulesCountFieldDescriptor : FieldDescriptor<byte, GetTelbezoOnuClassificationResponseBase>
   {
      public GetTelbezoOnuClassification_Response_RulesCountFieldDescriptor()
            : base(id: "RulesCount",
                   name: "Rules Count",
                   description: "Number of elements in Rules") { }

      public override bool CanSetValue
      {
         get
         {
            return false;
         }
      }

      public override byte GetValue(GetTelbezoOnuClassificationResponseBase parent)
      {
         return parent.RulesCount;
      }
   }
}
