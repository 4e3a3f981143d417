using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

using OltCommunicationLib;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Persistent;

using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    #region Messages

    /// <summary>
    /// Description of message "GetTelbezoDbaResponse".
    /// <para>Get TELBEZO DBA Attributes Response</para>
    /// </summary>
    [MessageFramework.MessageAttribute(226)]
    public class GetTelbezoDbaResponse : GetTelbezoDbaResponseBase, IMessageResponse
    {                
        /// <summary>
        /// Creates a new instance.
        /// </summary>
        public GetTelbezoDbaResponse()
        {
        }
        #region IMessagePart Members.
        /// <summary>
        /// Must equal the 226 in the MessageAttribute and the descriptor, so the framework pairs
        /// this response with GetTelbezoDbaRequest.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get { return 226; }
        }
        #endregion
        
        #region IEquatable<GetTelbezoDbaResponse> Members.
        /// <summary>
        /// Indicates if the parameter and this message have the same values of all fields.
        /// </summary>
        /// <param name="other">Other message to compare with.</param>
        /// <returns><b>true</b> if all fields are equal, <b>false</b> otherwise.</returns>
        /// <remarks>Partial or complete field name match is ignored in this comparison.</remarks>
        public bool Equals(GetTelbezoDbaResponse other)
        {
            // A null argument compares unequal rather than throwing; the field comparison itself
            // is left to the base class.
            if (other == null)
            {
                return false;
            }

            return base.Equals(other);
        }

        #endregion

        #region Pack.
        /// <summary>
        /// Pack to a BinaryWriter.
        /// </summary>
        /// <param name="writer">The BinaryWriter to pack to.</param>
        public override void Pack(BinaryWriter writer)
        {
            // All wire layout lives in the base class; this override adds no bytes, so Pack,
            // Unpack and GetByteLength stay in step.
            base.Pack(writer);
        }

        #endregion Pack.

        #region Unpack.
        /// <summary>
        /// Unpack from a BinaryReader.
        /// </summary>
        /// <param name="reader">The BinaryReader to unpack from.</param>
        /// <exception cref="MessageUnpackException">Unpacking problem.</exception>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }


        #endregion Unpack.

        #region GetLength.
        /// <summary>
        /// The length of this message in bytes.
        /// </summary>
        /// <returns>Length in bytes.</returns>
        public override int GetByteLength()
        {
            // No fields of its own, so the length is exactly the base length.
            int Length = base.GetByteLength();
            return Length;
        }
        #endregion GetLength.

        #region ICloneable Members

        /// <summary>
        /// Make a copy.
        /// </summary>
        /// <returns>The copy.</returns>
        public GetTelbezoDbaResponse Clone()
        {
            // Each field is cloned rather than shared, so changing the copy's MAC or queue sets
            // leaves this message untouched.
            GetTelbezoDbaResponse Result = new GetTelbezoDbaResponse();

            Result.TargetMac = TargetMac.Clone();
            Result.QSets = QSets.Clone();

            return Result;
        }

        /// <summary>
        /// Make a copy of this message.
        /// </summary>
        /// <returns>A copy of this message.</returns>
        /// <seealso cref="System.ICloneable.Clone">
        /// See remarks on difference between ICloneable and Clone.
        /// </seealso>
        object System.ICloneable.Clone()
        {
            return Clone();
        }
        #endregion

        /// <summary>
        /// Creates a corresponding set message that can test-set back what this message shows, when no setting is done.
        /// </summary>
        /// <returns>A corresponding message of Type SetTelbezoDbaRequest with identical field values of this message.</returns>
        public SetTelbezoDbaRequest ToSetRequest()
        {
            // Copies the ID field and every response field into a set request, so sending it back
            // writes the same settings the get returned.
            SetTelbezoDbaRequest Result = new SetTelbezoDbaRequest();

            Result.TargetMac = TargetMac.Clone();
            Result.QSets = QSets.Clone();

            return Result;
        }
    }
    #endregion Messages

    #region Collapsed Messages

    #region DescriptorsClassFor Collapsed
    /// <summary>
    /// Describes the GetTelbezoDba pair under ID 226; the converters below map it to the set pair under
    /// ID 227.
    /// </summary>
    internal class GetTelbezoDbaDescriptor : MessageDescriptor
    {
        /// <summary>
        /// Construct the message descriptor.
        /// </summary>
        public GetTelbezoDbaDescriptor()
            : base(typeof(GetTelbezoDbaRequest),typeof(GetTelbezoDbaResponse),226,"GetTelbezoDba","TELBEZO Get DBA","Get/set TELBEZO DBA parameters per link", Categories.Telbezo)
        {
       
        }

        /// <summary>
        /// Returns children request converters, if any exists.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // A get request becomes a set response that carries the same ID field, giving the
                // shape of the reply a set would return.
                return new IMessageConverter[] {
                        new MessageFramework.MessageConverter<GetTelbezoDbaRequest, SetTelbezoDbaResponse>(
                            "TELBEZO Set DBA Response",227,
                            ToSetResponse
                        )
                    };
            }
        }

        /// <summary>
        /// Returns children converters, if any exists.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // A get response becomes a set request that carries all of its values.
                return new IMessageConverter[] {
                        new MessageFramework.MessageConverter<GetTelbezoDbaResponse, SetTelbezoDbaRequest>(
                            "TELBEZO Set DBA Request",227,
                            ToSetRequest
                        )
                    };
            }
        }
        private static SetTelbezoDbaResponse ToSetResponse(GetTelbezoDbaRequest source)
        {
            return source.ToSetResponse();
        }
        private static SetTelbezoDbaRequest ToSetRequest(GetTelbezoDbaResponse source)
        {
            return source.ToSetRequest();
        }
        /// <summary>
        /// Returns all message fiels or field shadows defined by this descriptor.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            // TargetMac is listed in all four field sets because it is the ID field shared by
            // request and response.
            return new IFieldDescriptor[]
                {
                    new GetTelbezoDba_IDField_TargetMacFieldDescriptor(),
                    new GetTelbezoDba_Response_QSetsCountFieldDescriptor(),
                    new GetTelbezoDba_Response_QSetsFieldDescriptor()
                };
        }

        /// <summary>
        /// Returns the ID fields descriptors.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]
                {
                    new GetTelbezoDba_IDField_TargetMacFieldDescriptor()
                };
        }


        /// <summary>
        /// Returns the request fields descriptors.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
                {
                    new GetTelbezoDba_IDField_TargetMacFieldDescriptor()
                };
        }

        /// <summary>
        /// Returns the response fields descriptors.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            // QSetsCount is listed before QSets, and QSets takes its entry count from it.
            return new IFieldDescriptor[]
                {
                    new GetTelbezoDba_IDField_TargetMacFieldDescriptor(),
                    new GetTelbezoDba_Response_QSetsCountFieldDescriptor(),
                    new GetTelbezoDba_Response_QSetsFieldDescriptor()
                };
        }
    }
    #endregion DescriptorsClassFor Collapsed
    #region FieldDescriptorsClassesFor Collapsed


    #region Field "TargetMac" of "GetTelbezoDba" message.
    internal class GetTelbezoDba_IDField_TargetMacFieldDescriptor : FieldDescriptor<MacAddress, GetTelbezoDbaRequestBase, GetTelbezoDbaResponseBase>
    {
        /// <summary>
        /// Construct the fields descriptor.
        /// </summary>
        public GetTelbezoDba_IDField_TargetMacFieldDescriptor()
            : base("TargetMac", "Target MAC", "Target link MAC address")
        {
        }

        /// <summary>
        /// Reads the field value of the request.
        /// </summary>
        /// <param name="parent">Request to read.</param>
        /// <returns>The field value.</returns>
        public override MacAddress GetValue(GetTelbezoDbaRequestBase parent)
        {
            return parent.TargetMac;
        }
        /// <summary>
        /// Writes the field value of the request.
        /// </summary>
        /// <param name="parent">Request to write.</param>
        /// <param name="value">The field's new value.</param>
        public override void SetValue(GetTelbezoDbaRequestBase parent, MacAddress value)
        {
            parent.TargetMac = value;
        }
        /// <summary>
        /// Reads the field value of the response.
        /// </summary>
        /// <param name="parent">Response to read.</param>
        /// <returns>The field value.</returns>
        public override MacAddress GetValue(GetTelbezoDbaResponseBase parent)
        {
            return parent.TargetMac;
        }
        /// <summary>
        /// Writes the field value of the response.
        /// </summary>
        /// <param name="parent">Response to write.</param>
        /// <param name="value">The field's new value.</param>
        public override void SetValue(GetTelbezoDbaResponseBase parent, MacAddress value)
        {
            parent.TargetMac = value;
        }

    }
    #endregion Field "TargetMac" of "GetTelbezoDba" message.
    #region Field "QSetsCount" of "GetTelbezoDba" message.
    /// <summary>
    /// Read-only because the count always comes from the list length, not from a stored value.
    /// </summary>
    internal class GetTelbezoDba_Response_QSetsCountFieldDescriptor : FieldDescriptor<byte, GetTelbezoDbaResponseBase>
    {
        /// <summary>
        /// Construct the fields descriptor.
        /// </summary>
        public GetTelbezoDba_Response_QSetsCountFieldDescriptor()
            : base("QSetsCount", "Q Sets Count", "Number of elements in Q Sets")
        {
        }

        /// <summary>
        /// Indicates the write capability.
        /// </summary>
        /// <remarks>This field is read Only.</remarks>
        public override bool CanSetValue { get { return false; } }


        /// <summary>
        /// Reads the field value of the response.
        /// </summary>
        /// <param name="parent">Response to read.</param>
        /// <returns>The field value.</returns>
        public override byte GetValue(GetTelbezoDbaResponseBase parent)
        {
            return parent.QSetsCount;
        }

    }
    #endregion Field "QSetsCount" of "GetTelbezoDba" message.
    #region Field "QSets" of "GetTelbezoDba" message.
    internal class GetTelbezoDba_Response_QSetsFieldDescriptor : FieldDescriptor<Ixnedex.Host.MessageFramework.BoundedList
        <Tip.Structures.TelbezoDbaQueueSet>, GetTelbezoDbaResponseBase>
    {
        /// <summary>
        /// Construct the fields descriptor.
        /// </summary>
        public GetTelbezoDba_Response_QSetsFieldDescriptor()
            : base("QSets", "Q Sets", "DBA queue sets")
        {
        }

        /// <summary>
        /// Returns the list information.
        /// </summary>
        /// <returns>List information.</returns>
        public override IListFieldInfo GetListInfo()
        {
            // No fixed bounds on the entries; the count comes from QSetsCount, and on the wire
            // that is a single byte.
            return new ListFieldInfo<Ixnedex.Host.Messages.Tip.Structures.TelbezoDbaQueueSet>(
                minLength:null,maxLength:null,
                countField:new GetTelbezoDba_Response_QSetsCountFieldDescriptor(),
                delimiterValue:null
            );
        }
        /// <summary>
        /// Reads the field value of the response.
        /// </summary>
        /// <param name="parent">Response to read.</param>
        /// <returns>The field value.</returns>
        public override BoundedList<Tip.Structures.TelbezoDbaQueueSet> GetValue(GetTelbezoDbaResponseBase parent)
        {
            return parent.QSets;
        }
        /// <summary>
        /// Writes the field value of the response.
        /// </summary>
        /// <param name="parent">Response to write.</param>
        /// <param name="value">The field's new value.</param>
        public override void SetValue(GetTelbezoDbaResponseBase parent, Ixnedex.Host.MessageFramework.BoundedList
        <Tip.Structures.TelbezoDbaQueueSet> value)
        {
            parent.QSets = value;
        }

    }
    #endregion Field "QSets" of "GetTelbezoDba" message.

    #endregion FieldDescriptorsClassesFor Collapsed
    #endregion Collapsed Messages

}
