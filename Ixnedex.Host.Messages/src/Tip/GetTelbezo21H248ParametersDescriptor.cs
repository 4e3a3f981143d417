/*
 * Describes message 610 for the host message framework: its request and response types, display
 * names, category, the converters that turn it into its Set counterpart, and one descriptor object
 * per field. The descriptor classes below read and write each field through typed property
 * accessors on the request and response base classes. TargetOnu is the one field present on both
 * sides. The remaining eleven fields exist only on the response, and three of them supply default
 * values. The field lists returned here drive which of those descriptors apply to the ID, the
 * request or the response.
 */
using System;
using System.Collections.Generic;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Adds no state; everything is fixed by the constructor arguments and the overridden members.
    /// </summary>
    internal class GetTelbezo21H248ParametersDescriptor : MessageDescriptor
    {
        /// <summary>
        /// Pairs the request and response types with ID 610, a short name, two display strings and
        /// the Telbezo category.
        /// </summary>
        public GetTelbezo21H248ParametersDescriptor()
            : base(typeof(GetTelbezo21H248ParametersRequest), typeof(GetTelbezo21H248ParametersResponse), 
                   (ushort)610, "GetTelbezo21H248Parameters",
                   "Get TELBEZO 2.1 H248 Parameters", "Get TELBEZO 2.1 H248 Parameters", Categories.Telbezo) { }

        /// <summary>
        /// Lets a Get request be turned into a Set response, converting ID 610 into message 611.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // Builds a new array on each read, and the lambda-free method group ToSetResponse
                // is wrapped as the part converter.
                return new IMessageConverter[] { 
                    new MessageConverter<GetTelbezo21H248ParametersRequest, SetTelbezo21H248ParametersResponse>("Set TELBEZO 2.1 H248 Parameters Response", 611, new MessagePartConverter<GetTelbezo21H248ParametersRequest, SetTelbezo21H248ParametersResponse>(ToSetResponse)) 
                };
            }
        }

        /// <summary>
        /// Mirrors RequestConverters the other way: a Get response becomes a Set request, so values
        /// read from an ONU can be sent back as message 611.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // Like the request side, this returns a fresh single-element array per access.
                return new IMessageConverter[] { 
                    new MessageConverter<GetTelbezo21H248ParametersResponse, SetTelbezo21H248ParametersRequest>("Set TELBEZO 2.1 H248 Parameters Request", 611, new MessagePartConverter<GetTelbezo21H248ParametersResponse, SetTelbezo21H248ParametersRequest>(ToSetRequest)) 
                };
            }
        }

        /// <summary>
        /// Thin adapter that turns the request's own ToSetResponse into a delegate; that method
        /// copies only a clone of TargetOnu.
        /// </summary>
        private static SetTelbezo21H248ParametersResponse ToSetResponse(GetTelbezo21H248ParametersRequest source)
        {
            return source.ToSetResponse();
        }

        /// <summary>
        /// Delegates to ToSetRequest on the response, which copies all twelve fields and clones the
        /// reference-typed ones (TargetOnu, MgcIP, BackupMgcIP, Mid).
        /// </summary>
        private static SetTelbezo21H248ParametersRequest ToSetRequest(GetTelbezo21H248ParametersResponse source)
        {
            return source.ToSetRequest();
        }

        #region GetAllFields
        /// <summary>
        /// Returns all fields in this message.
        /// </summary>
        /// <returns>All fields, included nested fields.</returns>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            // Lists the same twelve descriptors, in the same order, as GetResponseFields, because
            // the request carries no field beyond the shared ID. New instances are made on every
            // call.
            return new IFieldDescriptor[]{
              new GetTelbezo21H248Parameters_IDField_TargetOnuFieldDescriptor(),
              new GetTelbezo21H248Parameters_Response_MGPortNumberFieldDescriptor(),
              new GetTelbezo21H248Parameters_Response_MgcIPFieldDescriptor(),
              new GetTelbezo21H248Parameters_Response_MgcComPortFieldDescriptor(),
              new GetTelbezo21H248Parameters_Response_BackupMgcIPFieldDescriptor(),
              new GetTelbezo21H248Parameters_Response_BackupMgcComPortFieldDescriptor(),
              new GetTelbezo21H248Parameters_Response_UseActiveMgcFieldDescriptor(),
              new GetTelbezo21H248Parameters_Response_RegModeFieldDescriptor(),
              new GetTelbezo21H248Parameters_Response_MidFieldDescriptor(),
              new GetTelbezo21H248Parameters_Response_HeartbeatModeFieldDescriptor(),
              new GetTelbezo21H248Parameters_Response_HeartbeatCycleFieldDescriptor(),
              new GetTelbezo21H248Parameters_Response_HeartbeatCountFieldDescriptor(),
            };
        }
        #endregion
        #region GetIDFields
        /// <summary>
        /// Returns the fields that compose this message's ID.
        /// </summary>
        /// <returns>The ID fields.</returns>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            // TargetOnu alone forms the ID; SendResult on the request compares this value between
            // request and response and throws on a mismatch.
            return new IFieldDescriptor[]{
              new GetTelbezo21H248Parameters_IDField_TargetOnuFieldDescriptor(),
            };
        }
        #endregion
        #region GetRequestFields
        /// <summary>
        /// Returns the request fields, including ID fields.
        /// </summary>
        /// <returns>The request fields.</returns>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            // The request has no fields beyond its ID, so this matches GetIDFields.
            return new IFieldDescriptor[]{
              new GetTelbezo21H248Parameters_IDField_TargetOnuFieldDescriptor(),
            };
        }
        #endregion
        #region GetResponseFields
        /// <summary>
        /// Returns the response fields, including ID fields.
        /// </summary>
        /// <returns>The response fields.</returns>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            // The order follows the property order that the response's Clone and ToSetRequest
            // copy. A field added to the response needs a descriptor here and in GetAllFields.
            return new IFieldDescriptor[]{
              new GetTelbezo21H248Parameters_IDField_TargetOnuFieldDescriptor(),
              new GetTelbezo21H248Parameters_Response_MGPortNumberFieldDescriptor(),
              new GetTelbezo21H248Parameters_Response_MgcIPFieldDescriptor(),
              new GetTelbezo21H248Parameters_Response_MgcComPortFieldDescriptor(),
              new GetTelbezo21H248Parameters_Response_BackupMgcIPFieldDescriptor(),
              new GetTelbezo21H248Parameters_Response_BackupMgcComPortFieldDescriptor(),
              new GetTelbezo21H248Parameters_Response_UseActiveMgcFieldDescriptor(),
              new GetTelbezo21H248Parameters_Response_RegModeFieldDescriptor(),
              new GetTelbezo21H248Parameters_Response_MidFieldDescriptor(),
              new GetTelbezo21H248Parameters_Response_HeartbeatModeFieldDescriptor(),
              new GetTelbezo21H248Parameters_Response_HeartbeatCycleFieldDescriptor(),
              new GetTelbezo21H248Parameters_Response_HeartbeatCountFieldDescriptor(),
            };
        }
        #endregion
    }
    #region GetTelbezo21H248ParametersDescriptor Field Descriptors
    // **** Descriptors for fields of GetTelbezo21H248ParametersDescriptor ****
    #region IDField: TargetOnu
    internal class GetTelbezo21H248Parameters_IDField_TargetOnuFieldDescriptor : FieldDescriptor<MacAddress, GetTelbezo21H248ParametersRequestBase, GetTelbezo21H248ParametersResponseBase>
    {
        /// <summary>
        /// Generic over both parent types, so one descriptor serves the request and the response
        /// alike.
        /// </summary>
        public GetTelbezo21H248Parameters_IDField_TargetOnuFieldDescriptor()
            : base("TargetOnu", "Target ONU", "Target ONU MAC address") { }

        /// <summary>
        /// Each get/set pair reads or writes the parent's TargetOnu directly, with no validation or
        /// copying.
        /// </summary>
        public override MacAddress GetValue(GetTelbezo21H248ParametersRequestBase parent) { return parent.TargetOnu; }
        public override void SetValue(GetTelbezo21H248ParametersRequestBase parent, MacAddress value) { parent.TargetOnu = value; }

        public override MacAddress GetValue(GetTelbezo21H248ParametersResponseBase parent) { return parent.TargetOnu; }
        public override void SetValue(GetTelbezo21H248ParametersResponseBase parent, MacAddress value) { parent.TargetOnu = value; }
    }
    #endregion
    #region Response: MGPortNumber
    /// <summary>
    /// A ushort field that exists only on the response base class.
    /// </summary>
    internal class GetTelbezo21H248Parameters_Response_MGPortNumberFieldDescriptor : FieldDescriptor<UInt16, GetTelbezo21H248ParametersResponseBase>
    {
        public GetTelbezo21H248Parameters_Response_MGPortNumberFieldDescriptor()
            : base("MGPortNumber", "MG Port Number", "MG Port Number") { }

        /// <summary>
        /// Returning true here makes DefaultValue meaningful; fields without this override supply
        /// no default.
        /// </summary>
        public override bool HasDefaultValue { get { return true; } }
        /// <summary>
        /// The default is 2944 whenever the framework asks for one.
        /// </summary>
        public override ushort DefaultValue { get { UInt16 value = 2944; return value; } }
        public override UInt16 GetValue(GetTelbezo21H248ParametersResponseBase parent) { return parent.MGPortNumber; }
        public override void SetValue(GetTelbezo21H248ParametersResponseBase parent, UInt16 value) { parent.MGPortNumber = value; }
    }
    #endregion
    #region Response: MgcIP
    /// <summary>
    /// Takes an IpAddress; Clone and ToSetRequest copy this field by calling its Clone.
    /// </summary>
    internal class GetTelbezo21H248Parameters_Response_MgcIPFieldDescriptor : FieldDescriptor<IpAddress, GetTelbezo21H248ParametersResponseBase>
    {
        public GetTelbezo21H248Parameters_Response_MgcIPFieldDescriptor()
            : base("MgcIP", "MGC IP Address", "Activate softswitch platform IP address") { }

        /// <summary>
        /// Passes the value through unchanged, with no address check.
        /// </summary>
        public override IpAddress GetValue(GetTelbezo21H248ParametersResponseBase parent) { return parent.MgcIP; }
        public override void SetValue(GetTelbezo21H248ParametersResponseBase parent, IpAddress value) { parent.MgcIP = value; }
    }
    #endregion
    #region Response: MgcComPort
    /// <summary>
    /// A plain ushort with no default, so a value of 0 is stored as given.
    /// </summary>
    internal class GetTelbezo21H248Parameters_Response_MgcComPortFieldDescriptor : FieldDescriptor<UInt16, GetTelbezo21H248ParametersResponseBase>
    {
        public GetTelbezo21H248Parameters_Response_MgcComPortFieldDescriptor()
            : base("MgcComPort", "MGC COM Port Number", "Activate softswitch platform COM port number") { }

        public override UInt16 GetValue(GetTelbezo21H248ParametersResponseBase parent) { return parent.MgcComPort; }
        public override void SetValue(GetTelbezo21H248ParametersResponseBase parent, UInt16 value) { parent.MgcComPort = value; }
    }
    #endregion
    #region Response: BackupMgcIP
    /// <summary>
    /// Handled the same way as MgcIP. The accessors do not enforce the meaning that the description
    /// text gives to a zero value.
    /// </summary>
    internal class GetTelbezo21H248Parameters_Response_BackupMgcIPFieldDescriptor : FieldDescriptor<IpAddress, GetTelbezo21H248ParametersResponseBase>
    {
        public GetTelbezo21H248Parameters_Response_BackupMgcIPFieldDescriptor()
            : base("BackupMgcIP", "Backup MGC IP Address", "Backup softswitch platform IP address. If it is 0x00000000, dual homing is not enable") { }

        public override IpAddress GetValue(GetTelbezo21H248ParametersResponseBase parent) { return parent.BackupMgcIP; }
        public override void SetValue(GetTelbezo21H248ParametersResponseBase parent, IpAddress value) { parent.BackupMgcIP = value; }
    }
    #endregion
    #region Response: BackupMgcComPort
    /// <summary>
    /// A ushort copied by value. The 0 case described in its text is not checked anywhere in this
    /// file.
    /// </summary>
    internal class GetTelbezo21H248Parameters_Response_BackupMgcComPortFieldDescriptor : FieldDescriptor<UInt16, GetTelbezo21H248ParametersResponseBase>
    {
        public GetTelbezo21H248Parameters_Response_BackupMgcComPortFieldDescriptor()
            : base("BackupMgcComPort", "Backup MGC COM Port Number", "Backup softswitch platform COM port number, if it is 0, dual homing is not enabled") { }

        public override UInt16 GetValue(GetTelbezo21H248ParametersResponseBase parent) { return parent.BackupMgcComPort; }
        public override void SetValue(GetTelbezo21H248ParametersResponseBase parent, UInt16 value) { parent.BackupMgcComPort = value; }
    }
    #endregion
    #region Response: UseActiveMgc
    /// <summary>
    /// A bool flag. Clone and ToSetRequest copy it by value.
    /// </summary>
    internal class GetTelbezo21H248Parameters_Response_UseActiveMgcFieldDescriptor : FieldDescriptor<Boolean, GetTelbezo21H248ParametersResponseBase>
    {
        public GetTelbezo21H248Parameters_Response_UseActiveMgcFieldDescriptor()
            : base("UseActiveMgc", "Use Active MGC", "Should we use the active softswitch platform instead of the backup?") { }

        public override Boolean GetValue(GetTelbezo21H248ParametersResponseBase parent) { return parent.UseActiveMgc; }
        public override void SetValue(GetTelbezo21H248ParametersResponseBase parent, Boolean value) { parent.UseActiveMgc = value; }
    }
    #endregion
    #region Response: RegMode
    /// <summary>
    /// Typed by the fully qualified Structures enum Telbezo21H248RegMode, which is copied by value
    /// in Clone and ToSetRequest.
    /// </summary>
    internal class GetTelbezo21H248Parameters_Response_RegModeFieldDescriptor : FieldDescriptor<Ixnedex.Host.Messages.Tip.Structures.Telbezo21H248RegMode, GetTelbezo21H248ParametersResponseBase>
    {
        public GetTelbezo21H248Parameters_Response_RegModeFieldDescriptor()
            : base("RegMode", "Reg Mode", "H248 Reg Mode") { }

        public override Ixnedex.Host.Messages.Tip.Structures.Telbezo21H248RegMode GetValue(GetTelbezo21H248ParametersResponseBase parent) { return parent.RegMode; }
        public override void SetValue(GetTelbezo21H248ParametersResponseBase parent, Ixnedex.Host.Messages.Tip.Structures.Telbezo21H248RegMode value) { parent.RegMode = value; }
    }
    #endregion
    #region Response: Mid
    /// <summary>
    /// The only list-typed field. Unlike the value fields, it is copied with Mid.Clone() in the
    /// response's Clone and ToSetRequest.
    /// </summary>
    internal class GetTelbezo21H248Parameters_Response_MidFieldDescriptor : FieldDescriptor<BoundedList<byte>, GetTelbezo21H248ParametersResponseBase>
    {
        public GetTelbezo21H248Parameters_Response_MidFieldDescriptor()
            : base("Mid", "MID", "MID") { }

        /// <summary>
        /// Gives the framework the list's size constraints, which plain value fields do not need.
        /// </summary>
        public override IListFieldInfo GetListInfo()
        {
            // Sets the first two bounds to 64 and leaves the other two null.
            return new ListFieldInfo<byte>(new int?(64), new int?(64), null, null);
        }
        /// <summary>
        /// Returns the parent's own list instance, so callers that change it change the message.
        /// </summary>
        public override BoundedList<byte> GetValue(GetTelbezo21H248ParametersResponseBase parent) { return parent.Mid; }
        public override void SetValue(GetTelbezo21H248ParametersResponseBase parent, BoundedList<byte> value) { parent.Mid = value; }
    }
    #endregion
    #region Response: HeartbeatMode
    /// <summary>
    /// An enum from the Structures namespace, with no default value.
    /// </summary>
    internal class GetTelbezo21H248Parameters_Response_HeartbeatModeFieldDescriptor : FieldDescriptor<Ixnedex.Host.Messages.Tip.Structures.Telbezo21H248HeartbeatMode, GetTelbezo21H248ParametersResponseBase>
    {
        public GetTelbezo21H248Parameters_Response_HeartbeatModeFieldDescriptor()
            : base("HeartbeatMode", "Heartbeat Mode", "Heartbeat Mode") { }

        public override Ixnedex.Host.Messages.Tip.Structures.Telbezo21H248HeartbeatMode GetValue(GetTelbezo21H248ParametersResponseBase parent) { return parent.HeartbeatMode; }
        public override void SetValue(GetTelbezo21H248ParametersResponseBase parent, Ixnedex.Host.Messages.Tip.Structures.Telbezo21H248HeartbeatMode value) { parent.HeartbeatMode = value; }
    }
    #endregion
    #region Response: HeartbeatCycle
    /// <summary>
    /// A ushort with a default value, like MGPortNumber.
    /// </summary>
    internal class GetTelbezo21H248Parameters_Response_HeartbeatCycleFieldDescriptor : FieldDescriptor<UInt16, GetTelbezo21H248ParametersResponseBase>
    {
        public GetTelbezo21H248Parameters_Response_HeartbeatCycleFieldDescriptor()
            : base("HeartbeatCycle", "Heartbeat Cycle", "Heartbeat Cycle") { }

        public override bool HasDefaultValue { get { return true; } }
        /// <summary>
        /// The default for this field is 60.
        /// </summary>
        public override ushort DefaultValue { get { UInt16 value = 60; return value; } }
        public override UInt16 GetValue(GetTelbezo21H248ParametersResponseBase parent) { return parent.HeartbeatCycle; }
        public override void SetValue(GetTelbezo21H248ParametersResponseBase parent, UInt16 value) { parent.HeartbeatCycle = value; }
    }
    #endregion
    #region Response: HeartbeatCount
    /// <summary>
    /// Stored as a single byte, so the value ranges from 0 to 255.
    /// </summary>
    internal class GetTelbezo21H248Parameters_Response_HeartbeatCountFieldDescriptor : FieldDescriptor<byte, GetTelbezo21H248ParametersResponseBase>
    {
        public GetTelbezo21H248Parameters_Response_HeartbeatCountFieldDescriptor()
            : base("HeartbeatCount", "Heartbeat Count", "Heartbeat Count") { }

        public override bool HasDefaultValue { get { return true; } }
        /// <summary>
        /// The default is 3; the Byte local makes the byte type explicit.
        /// </summary>
        public override byte DefaultValue { get { Byte value = 3; return value; } }
        public override Byte GetValue(GetTelbezo21H248ParametersResponseBase parent) { return parent.HeartbeatCount; }
        public override void SetValue(GetTelbezo21H248ParametersResponseBase parent, Byte value) { parent.HeartbeatCount = value; }
    }
    #endregion
    #endregion // GetTelbezo21H248ParametersDescriptor Field Descriptors
}
