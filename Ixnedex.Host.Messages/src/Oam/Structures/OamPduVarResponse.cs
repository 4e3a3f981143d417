/*
 * Models the variable-response OAM PDU: the common OamPduBase header followed by a list of
 * variable containers, with the Code classifier fixed at VarResponse. Pack writes the containers
 * back to back with no count. UnpackClassifiedFields reads containers until the stream ends, so
 * any bytes left after this PDU would be parsed as more containers. GetSpecificByteLength sums the
 * container lengths, matching Pack. The descriptor classes expose Vars by name through the
 * property.
 */
using Utilities;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Reflection;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
  public class OamPduVarResponse
    : OamPduBase,
      IEquatable<OamPduVarResponse>
  {
    /// <summary>
    /// Never null. The setter accepts only lists with the same entry bounds as the one created in
    /// the constructor.
    /// </summary>
    private BoundedList<VarContainerBase> vars;

    public OamPduVarResponse()
      : base()
    {
      this.vars = new BoundedList<VarContainerBase>();
      // Written on the base because the Code override below only validates and never stores a
      // value.
      base.Code = OamOpcode.VarResponse;
    } //OamPduVarResponse

    public OamPduVarResponse(MacAddress dA, MacAddress sA, ProtocolType protocolType, SlowProtocolSubtype subtype, OamFlags flags, IEnumerable<VarContainerBase> vars)
    : this()
    {
      DA = dA;
      SA = sA;
      ProtocolType = protocolType;
      Subtype = subtype;
      Flags = flags;
      Vars.AddRange(vars);
    } //OamPduVarResponse

    public OamPduVarResponse(MacAddress dA, MacAddress sA, ProtocolType protocolType, SlowProtocolSubtype subtype, OamFlags flags, params VarContainerBase[] vars)
      : this()
    {
      DA = dA;
      SA = sA;
      ProtocolType = protocolType;
      Subtype = subtype;
      Flags = flags;
      Vars.AddRange(vars);
    } //OamPduVarResponse

    public BoundedList<VarContainerBase> Vars
    {
      get { return this.vars; }
      set
      {
        if (value == Vars)
          return;
        if (value == null)
          throw new ArgumentNullException();

        // A different minimum or maximum throws ArgumentException and leaves the current list in
        // place.
        if (value.MinimumEntries != vars.MinimumEntries
          || value.MaximumEntries != vars.MaximumEntries)
          throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
        
        this.vars = value;
        OnPropertyChanged(new PropertyChangedEventArgs("Vars"));
      } //set
    } //Vars

    public override OamOpcode Code
    {
      get { return base.Code; }
      set
      {
        if (value != OamOpcode.VarResponse)
          throw new MessageFrameworkOperationException("Classifier value cannot be changed from VarResponse");
      } //set
    } //Code


    public bool Equals(OamPduVarResponse other)
    {
      // A null argument is unequal. Vars are compared with EntriesEqual, not by list reference.
      if (other == null)
        return false;
      else if (base.Equals(other)
            && Vars.EntriesEqual(other.Vars))
        return true;
      else
        return false;
    } //Equals

    public override bool Equals(OamPduBase other)
    {
      return (other != null) && typeof(OamPduVarResponse).IsAssignableFrom(other.GetType()) && this.Equals((OamPduVarResponse)other);
    } //Equals

    public override void Pack(BinaryWriter writer)
    {
      base.Pack(writer);

      // With no Vars, only the base part is written.
      for (int i = 0; i < Vars.Count; ++i)
        Vars[i].Pack(writer);
    } //Pack

    public OamPduVarResponse CloneSpecific()
    {
      OamPduVarResponse ret = new OamPduVarResponse();

      ret.DA = DA.Clone();
      ret.SA = SA.Clone();
      ret.ProtocolType = this.ProtocolType;
      ret.Subtype = Subtype;
      ret.Flags = Flags;
      // Goes through the setter, so the cloned list's bounds are checked against the new
      // instance's list.
      ret.Vars = Vars.Clone();
      return ret;
    } //Clone

    protected override int GetSpecificByteLength()
    {
      int length = 0;

      // Example: containers of 4 and 10 bytes give 14; an empty list gives 0.
      for (int i = 0; i < Vars.Count; ++i)
        length += Vars[i].GetByteLength();

      return length;
    } //GetByteLength

    protected override void UnpackClassifiedFields(BinaryReader reader)
    {

      #region Vars
      try
      {
        // Cleared so that a second unpack replaces the old entries rather than appending to them.
        Vars.Clear();
        // Reads until Position reaches Length, which needs a stream that reports both. A remainder
        // of zero bytes leaves Vars empty.
        while (reader.BaseStream.Position < reader.BaseStream.Length)
        {
          VarContainerBase listitem = VarContainerBase.StaticUnpack(reader);
          Vars.Add(listitem);
        } //while
      }
      catch (MessageUnpackException e)
      {
        // A failure inside a container is rethrown under "Vars", keeping the inner FailurePath.
        throw new MessageUnpackException("Vars", e.FailurePath);
      } //try-catch
      #endregion Vars
    } //ClassifiedUnpack

    public override object Clone() {
      return this.CloneSpecific();
    } //Clone
  } //OamPduVarResponse

  internal class OamPduVarResponseDescriptor
    : StructureDescriptor<OamPduVarResponse>
  {
    #region Constructors
    public OamPduVarResponseDescriptor()
      : base("OamPduVarResponse",
             "OAM PDU Variable Response",
             "",
             Categories.Misc,
             null)
    {

    }
    #endregion

    #region Methods
    public override IEnumerable<IFieldDescriptor> GetFields()
    {
      IFieldDescriptor[] fields = new IFieldDescriptor[1];
      fields[0] = new OamPduVarResponse_VarsFieldDescriptor();
      return fields;
    } //GetFields
    #endregion //Methods
  } //OamPduVarResponseDescriptor

  #region Individual Field Descriptors
  internal class OamPduVarResponse_VarsFieldDescriptor
     : FieldDescriptor<BoundedList<VarContainerBase>, OamPduVarResponse>
  {
    #region Constructors
    public OamPduVarResponse_VarsFieldDescriptor()
      : base("Vars",
             "Vars",
             "")
    {
    }
    #endregion
    #region Methods
    public override IListFieldInfo GetListInfo()
    {
      IListFieldInfo ret = new ListFieldInfo<VarContainerBase>(null, null, null, null);
      return ret;
    }
    public override BoundedList<VarContainerBase> GetValue(OamPduVarResponse parent)
    {
      return parent.Vars;
    }
    public override void SetValue(OamPduVarResponse parent, BoundedList<VarContainerBase> value)
    {
      parent.Vars = value;
    }
    #endregion //Methods
  } //OamPduVarResponse_VarsFieldDescriptor
  #endregion
} //Ixnedex.Host.Messages.Oam.Structures
