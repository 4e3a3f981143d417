/*
 * Defines the response of the integrated loopback test message (ID 82) and the descriptor metadata
 * that pairs it with IntegratedLoopbackTestRequest. Target and Loc are ID fields present on both
 * request and response. TestInfo exists only on the request and Result only on the response. The
 * field descriptors read and write these through the message properties, so the setters' null
 * checks still apply. The response serializes Target, then Loc as one byte, then Result; Unpack
 * reads in the same order and wraps any failure with the name of the field that failed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;

using Utilities;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

using OltCommunicationLib;


namespace Ixnedex.Host.Messages.Tip
{

    public class IntegratedLoopbackTestResponse : PackableNotifyBase, IMessageResponse, IEquatable<IntegratedLoopbackTestResponse>
    {
        /// <summary>
        /// None of these is null after construction: the constructor fills each one, and the
        /// setters of the reference-type properties reject null.
        /// </summary>
        private TaggedLabelBase target;
        private LoopbackLocation loc;
        private LoopbackTestResult result;

        /// <summary>
        /// Defaults are a TaggedLabelUnknown target, the LoopbackLocation with underlying value 0,
        /// and a new LoopbackTestResult.
        /// </summary>
        public IntegratedLoopbackTestResponse()
        {
            target = new TaggedLabelUnknown();
            loc = (LoopbackLocation)0;
            result = new LoopbackTestResult();
        }
        public TaggedLabelBase Target
        {
            get { return target; }
            set
            {
                Debug.Assert(target != null);

                // If the value is the same as the current value, do nothing
                if (value == Target)
                    return;

                // If the value is null, throw an exception
                if (value == null)
                    throw new System.ArgumentNullException();

                // Set the new value and notify of change
                target = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Target"));
            }
        }
        /// <summary>
        /// Loc is a value type, so unlike Target and Result it has no null check. Any value is
        /// stored, including one cast from a byte that names no defined member.
        /// </summary>
        public LoopbackLocation Loc
        {
            get { return loc; }
            set
            {
                // If the value is the same as the current value, do nothing
                if (value == Loc)
                    return;

                // Set the new value and notify of change
                loc = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Loc"));
            }
        }
        /// <summary>
        /// Unpack fills the existing Result object in place, so assigning a new Result here changes
        /// which object a later Unpack writes into.
        /// </summary>
        public LoopbackTestResult Result
        {
            get { return result; }
            set
            {
                Debug.Assert(result != null);

                // If the value is the same as the current value, do nothing
                if (value == Result)
                    return;

                // If the value is null, throw an exception
                if (value == null)
                    throw new System.ArgumentNullException();

                // Set the new value and notify of change
                result = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Result"));
            }
        }

        #region IMessagePart Members

        /// <summary>
        /// Matches the 82 passed to IntegratedLoopbackTestDescriptor.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get { return 82; }
        }

        #endregion


        #region IMessage<IntegratedLoopbackTestResponse> Members

        /// <summary>
        /// Equality is field by field through each member's Equals, with Loc compared as an enum
        /// value. A null other gives false.
        /// </summary>
        public bool Equals(IntegratedLoopbackTestResponse other)
        {
            if ((object)other == null) return false;

            return 
                (Target.Equals(other.Target)) &&
                (Loc.Equals(other.Loc)) &&
                (Result.Equals(other.Result)) &&
                true;
        }

        #endregion

        #region IPackable Members

        /// <summary>
        /// This order defines the wire layout and must match Unpack: Target's own encoding, then
        /// one byte for Loc, then Result's encoding.
        /// </summary>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            Target.Pack(writer);
            writer.Write((byte)Loc);
            Result.Pack(writer);
        }

        /// <summary>
        /// Reads each field in Pack's order. A failure is rethrown as MessageUnpackException naming
        /// the field; for Target and Result the inner FailurePath is kept so the error points into
        /// the nested structure.
        /// </summary>
        public override void Unpack(System.IO.BinaryReader reader)
        {
            // Target is replaced with whatever object StaticUnpack returns, which can be a
            // different TaggedLabelBase subtype than before. Only MessageUnpackException is
            // wrapped here; other exceptions pass through unchanged.
            try { Target = TaggedLabelBase.StaticUnpack(reader); }
            catch (MessageUnpackException e)
            { throw new MessageUnpackException("Target", e.FailurePath); }

            // Any exception from ReadByte, such as reading past the end of the stream, becomes
            // MessageUnpackException for Loc. The byte is cast without checking that it names a
            // defined LoopbackLocation.
            try { Loc = (LoopbackLocation)reader.ReadByte(); }
            catch (Exception)
            { throw new MessageUnpackException("Loc"); }

            // Result is not replaced: its own Unpack overwrites the existing object, which keeps
            // Result non-null.
            try { Result.Unpack(reader); }
            catch (MessageUnpackException e)
            { throw new MessageUnpackException("Result", e.FailurePath); }

        }

        #endregion
        
        #region IBytePackable Members

        /// <summary>
        /// Sums Target's variable length, 1 byte for Loc and a fixed 12. For example, a Target of 4
        /// bytes gives 4 + 1 + 12 = 17.
        /// </summary>
        public virtual int GetByteLength()
        {
            int length = 0;
            length += ((IHasByteLength)Target).GetByteLength();
            length += 1;
            length += 12;
            return length;
        }

        #endregion


        #region ICloneable Members

        /// <summary>
        /// Target and Result are copied through their Clone methods and cast back, while Loc is a
        /// value and is copied directly. Assigning through the setters raises PropertyChanged on
        /// the new instance.
        /// </summary>
        public IntegratedLoopbackTestResponse Clone()
        {
            IntegratedLoopbackTestResponse other = new IntegratedLoopbackTestResponse();
            other.Target = (TaggedLabelBase)this.Target.Clone();
            other.Loc = this.Loc;
            other.Result = (LoopbackTestResult)this.Result.Clone();
            return other;
        }

        object System.ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion
    }

    internal class IntegratedLoopbackTestDescriptor : MessageDescriptor
    {
        /// <summary>
        /// Registers the request and response types under ID 82 in the Loopback category, with a
        /// name, display text and description.
        /// </summary>
        public IntegratedLoopbackTestDescriptor() : base(typeof(IntegratedLoopbackTestRequest), typeof(IntegratedLoopbackTestResponse), 82, "IntegratedLoopbackTest", "Integrated Loopback Test ", "ONU port/link integrated atomic loopback test", Categories.Loopback) { }

        /// <summary>
        /// No converters are supplied in either direction. Each get returns a new empty array.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get 
            { 
                return new IMessageConverter[] {   
		
    		};
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get 
            { 
                return new IMessageConverter[] {   
		
    		};
            }
        }

        /// <summary>
        /// Lists all four fields. The ID, request and response lists below are subsets of this one,
        /// and each starts with Target and Loc.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            var all = new IFieldDescriptor[] 
    		{	
	    		new IntegratedLoopbackTest_IDField_TargetFieldDescriptor(),
		 		new IntegratedLoopbackTest_IDField_LocFieldDescriptor(),
		 		new IntegratedLoopbackTest_Request_TestInfoFieldDescriptor(),
		 		new IntegratedLoopbackTest_Response_ResultFieldDescriptor(),
    		};
            return all;
        }
        /// <summary>
        /// Target and Loc identify the test. They are the only fields present on both message
        /// types.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            var all = new IFieldDescriptor[] 
    		{	
	    		new IntegratedLoopbackTest_IDField_TargetFieldDescriptor(),
		 		new IntegratedLoopbackTest_IDField_LocFieldDescriptor(),
    		};
            return all;
        }
        /// <summary>
        /// The request list adds TestInfo, which only IntegratedLoopbackTestRequest carries.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            var all = new IFieldDescriptor[] 
    		{	
	    		new IntegratedLoopbackTest_IDField_TargetFieldDescriptor(),
		 		new IntegratedLoopbackTest_IDField_LocFieldDescriptor(),
		 		new IntegratedLoopbackTest_Request_TestInfoFieldDescriptor(),
    		};
            return all;
        }
        /// <summary>
        /// The response list adds Result, which only the response carries.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            var all = new IFieldDescriptor[] 
    		{	
	    		new IntegratedLoopbackTest_IDField_TargetFieldDescriptor(),
		 		new IntegratedLoopbackTest_IDField_LocFieldDescriptor(),
		 		new IntegratedLoopbackTest_Response_ResultFieldDescriptor(),
    		};
            return all;
        }
    }




    /// <summary>
    /// Serves both message types, with a GetValue/SetValue pair for each, because Target is an ID
    /// field present on both.
    /// </summary>
    internal class IntegratedLoopbackTest_IDField_TargetFieldDescriptor : FieldDescriptor<TaggedLabelBase, IntegratedLoopbackTestRequest, IntegratedLoopbackTestResponse>
    {
        public IntegratedLoopbackTest_IDField_TargetFieldDescriptor() : base("Target", "Target", "Target ONU port or link") { }

        public override TaggedLabelBase GetValue(IntegratedLoopbackTestRequest parent) { return parent.Target; }
        public override void SetValue(IntegratedLoopbackTestRequest parent, TaggedLabelBase value) { parent.Target = value; }

        public override TaggedLabelBase GetValue(IntegratedLoopbackTestResponse parent) { return parent.Target; }
        public override void SetValue(IntegratedLoopbackTestResponse parent, TaggedLabelBase value) { parent.Target = value; }
    }

    /// <summary>
    /// Same two-type pattern as the Target descriptor, applied to the Loc ID field.
    /// </summary>
    internal class IntegratedLoopbackTest_IDField_LocFieldDescriptor : FieldDescriptor<LoopbackLocation, IntegratedLoopbackTestRequest, IntegratedLoopbackTestResponse>
    {
        public IntegratedLoopbackTest_IDField_LocFieldDescriptor() : base("Loc", "Loc", "Loopback location") { }

        public override LoopbackLocation GetValue(IntegratedLoopbackTestRequest parent) { return parent.Loc; }
        public override void SetValue(IntegratedLoopbackTestRequest parent, LoopbackLocation value) { parent.Loc = value; }

        public override LoopbackLocation GetValue(IntegratedLoopbackTestResponse parent) { return parent.Loc; }
        public override void SetValue(IntegratedLoopbackTestResponse parent, LoopbackLocation value) { parent.Loc = value; }
    }

    /// <summary>
    /// Bound only to the request type, since the response has no TestInfo.
    /// </summary>
    internal class IntegratedLoopbackTest_Request_TestInfoFieldDescriptor : FieldDescriptor<LoopbackTestRequestParams, IntegratedLoopbackTestRequest>
    {
        public IntegratedLoopbackTest_Request_TestInfoFieldDescriptor() : base("TestInfo", "Test Info", "Test parameters") { }

        public override LoopbackTestRequestParams GetValue(IntegratedLoopbackTestRequest parent) { return parent.TestInfo; }
        public override void SetValue(IntegratedLoopbackTestRequest parent, LoopbackTestRequestParams value) { parent.TestInfo = value; }
    }
    
    /// <summary>
    /// Bound only to the response type. SetValue goes through the Result setter, so null throws
    /// ArgumentNullException.
    /// </summary>
    internal class IntegratedLoopbackTest_Response_ResultFieldDescriptor : FieldDescriptor<LoopbackTestResult, IntegratedLoopbackTestResponse>
    {
        public IntegratedLoopbackTest_Response_ResultFieldDescriptor() : base("Result", "Result", "Test result") { }

        public override LoopbackTestResult GetValue(IntegratedLoopbackTestResponse parent) { return parent.Result; }
        public override void SetValue(IntegratedLoopbackTestResponse parent, LoopbackTestResult value) { parent.Result = value; }
    }
}
