/*
 * Gives the framework typed access to TargetPort, the identifying field of the Telbezo ONU
 * classification messages. A single descriptor class serves both message sides by overloading
 * GetValue and SetValue, once for the request base and once for the response base. Each pair reads
 * or assigns the TelbezoOnuPortLabel on the parent directly.
 */
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1
{
	internal class GetTelbezoOnuClassification_IDField_TargetPortFieldDescriptor : FieldDescriptor<Ixnedex.Host.Messages.Version1.Structures.TelbezoOnuPortLabel, GetTelbezoOnuClassificationRequestBase, GetTelbezoOnuClassificationResponseBase>
	{
      public GetTelbezoOnuClassification_IDField_TargetPortFieldDescriptor()
            : base(id: "TargetPort",
                   name: "Target Port",
                   description: "Target ONU port") { }

      public override Ixnedex.Host.Messages.Version1.Structures.TelbezoOnuPortLabel GetValue(GetTelbezoOnuClassificationRequestBase parent)
      {
         return parent.TargetPort;
      }

      public override void SetValue(GetTelbezoOnuClassificationRequestBase parent, Ixnedex.Host.Messages.Version1.Structures.TelbezoOnuPortLabel value)
      {
         parent.TargetPort = value;
      }

      /// <summary>
      /// These response-side overloads let the same descriptor appear in both GetRequestFields and
      /// GetResponseFields.
      /// </summary>
      public override Ixnedex.Host.Messages.Version1.Structures.TelbezoOnuPortLabel GetValue(GetTelbezoOnuClassificationResponseBase parent)
      {
         return parent.TargetPort;
      }

      public override void SetValue(GetTelbezoOnuClassificationResponseBase parent, Ixnedex.Host.Messages.Version1.Structures.TelbezoOnuPortLabel value)
      {
         parent.TargetPort = value;
      }
	}
}
