using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Ixnedex.Host.MessageFramework;


namespace Ixnedex.Host.Messages.Tip.Structures
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Ixnedex.ApplicationFramework.Code.CodeGenerators.Host.MessageFramework.TCustomTypeDescriptorGenerator", "3.2.8.1")]
    internal class OnuEgressShaperDescriptor : StructureDescriptor<OnuEgressShaper>
    { 
        public OnuEgressShaperDescriptor() 
            : base("OnuEgressShaper","ONU Egress Shaper","Single egress shaper",Categories.SwitchProvisioning,null)
        {

        }
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
			return new IFieldDescriptor[] {
				new OnuEgressShaper_QueueBmpFieldDescriptor(),
				new OnuEgressShaper_MaxRateFieldDescriptor(),
				new OnuEgressShaper_BurstSizeFieldDescriptor(),
				new OnuEgressShaper_SchedAlgorithmFieldDescriptor(),
				new OnuEgressShaper_WeightsCountFieldDescriptor(),
				new OnuEgressShaper_WeightsFieldDescriptor()
			};
        }
    }
    internal class OnuEgressShaper_QueueBmpFieldDescriptor : FieldDescriptor<Byte, OnuEgressShaper> {
        public OnuEgressShaper_QueueBmpFieldDescriptor()
            : base("QueueBmp", "Queue Bmp", "Queue bitmap to which shaping applies") { }
        public override Byte GetValue(OnuEgressShaper parent) { return parent.QueueBmp; }
		public override void SetValue(OnuEgressShaper parent, Byte value) { parent.QueueBmp = value; }
        
    }

    internal class OnuEgressShaper_MaxRateFieldDescriptor : FieldDescriptor<UInt32, OnuEgressShaper> {
        public OnuEgressShaper_MaxRateFieldDescriptor()
            : base("MaxRate", "Max Rate", "Maximum data rate") { }
        public override UInt32 GetValue(OnuEgressShaper parent) { return parent.MaxRate; }
		public override void SetValue(OnuEgressShaper parent, UInt32 value) { parent.MaxRate = value; }
        
    }

    internal class OnuEgressShaper_BurstSizeFieldDescriptor : FieldDescriptor<UInt16, OnuEgressShaper> {
        public OnuEgressShaper_BurstSizeFieldDescriptor()
            : base("BurstSize", "Burst Size", "Max burst size") { }
        public override UInt16 GetValue(OnuEgressShaper parent) { return parent.BurstSize; }
		public override void SetValue(OnuEgressShaper parent, UInt16 value) { parent.BurstSize = value; }
        
    }

    internal class OnuEgressShaper_SchedAlgorithmFieldDescriptor : FieldDescriptor<OnuSchedAlgorithm, OnuEgressShaper> {
        public OnuEgressShaper_SchedAlgorithmFieldDescriptor()
            : base("SchedAlgorithm", "Sched Algorithm", "Scheduling algorithm") { }
        public override OnuSchedAlgorithm GetValue(OnuEgressShaper parent) { return parent.SchedAlgorithm; }
		public override void SetValue(OnuEgressShaper parent, OnuSchedAlgorithm value) { parent.SchedAlgorithm = value; }
        
    }

    internal class OnuEgressShaper_WeightsCountFieldDescriptor : FieldDescriptor<Byte, OnuEgressShaper> {
        public OnuEgressShaper_WeightsCountFieldDescriptor()
            : base("WeightsCount", "Weights Count", "Number of elements in Weights") { }
        public override Byte GetValue(OnuEgressShaper parent) { return parent.WeightsCount; }
        public override bool CanSetValue { get { return false; } }
    }
}
