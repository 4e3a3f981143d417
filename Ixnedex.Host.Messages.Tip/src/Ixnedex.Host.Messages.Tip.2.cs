/*
 * Defines binary message pairs exchanged with an OLT, plus descriptors that expose their fields by
 * name for generic tooling. Each request and response packs its fields to a BinaryWriter in a
 * fixed order and unpacks them in that same order. Each also reports its packed byte length,
 * clones its fields deeply and compares them field by field. Send creates an empty response, hands
 * it with the request to OltCommunication.Send, and wraps the outcome in a SendResult. On success,
 * SendResult checks that the ID fields echoed back equal the ones sent. Message IDs 81, 82 and 83
 * pair each descriptor with its request and response types.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
  #region Request/Response

  #region LogicalLinksForVlanTag

  /// <summary>
  /// Describes message 81 for tooling: its request and response types, its category and which named
  /// fields belong to the request, the response and the ID set.
  /// </summary>
  internal sealed class GetLogicalLinksForVlanTagDescriptor
    : MessageDescriptor
  {
    /// <summary>
    /// Exposes the VLAN tag on either side of the exchange, because it is the ID field that appears
    /// in both the request and the response.
    /// </summary>
    private class NetworkVlanIDFieldDescriptor
      : FieldDescriptor<VlanTag>
    {
      public override string ShortName
      {
        get { return "NetworkVlan"; }
      }

      public override string LongName
      {
        get { return "Network Vlan"; }
      }

      public override string Description
      {
        get { return "Tag to get links for"; }
      }

      /// <summary>
      /// The request type is tested before the response type, and IsAssignableFrom also accepts
      /// derived instances. A null parent throws ArgumentNullException, and any other type throws
      /// ArgumentException.
      /// </summary>
      public override VlanTag GetValue(object parent)
      {
        if (parent == null)
          throw new ArgumentNullException("parent");

        if ((parent != null) && (typeof(GetLogicalLinksForVlanTagRequest).IsAssignableFrom(parent.GetType())))
          return ((GetLogicalLinksForVlanTagRequest)parent).NetworkVlan;

        if ((parent != null) && (typeof(GetLogicalLinksForVlanTagResponse).IsAssignableFrom(parent.GetType())))
          return ((GetLogicalLinksForVlanTagResponse)parent).NetworkVlan;

        throw new ArgumentException("parent was not of correct type for this field");
      }
      /// <summary>
      /// Uses the same type dispatch as GetValue, returning right after the first matching
      /// assignment.
      /// </summary>
      public override void SetValue(object parent, VlanTag value)
      {
        if (parent == null)
          throw new ArgumentNullException("parent");

        if ((parent != null) && (typeof(GetLogicalLinksForVlanTagRequest).IsAssignableFrom(parent.GetType()))) {
          ((GetLogicalLinksForVlanTagRequest)parent).NetworkVlan = value;
          return;
        }

        if ((parent != null) && (typeof(GetLogicalLinksForVlanTagResponse).IsAssignableFrom(parent.GetType()))) {
          ((GetLogicalLinksForVlanTagResponse)parent).NetworkVlan = value;
          return;
        }

        throw new ArgumentException("parent was not of correct type for this field");
      }
    }

    /// <summary>
    /// A read-only view of the response's element count: CanSetValue is false and no SetValue
    /// override exists, so the count cannot be set through this descriptor.
    /// </summary>
    private class LinksCountResponseFieldDescriptor
      : FieldDescriptor<UInt16>
    {
      public override string ShortName
      {
        get { return "LinksCount"; }
      }

      public override string LongName
      {
        get { return "Links Count"; }
      }

      public override string Description
      {
        get { return "Number of elements in Links"; }
      }

      public override bool CanSetValue
      {
        get
        {
          return false;
        }
      }

      /// <summary>
      /// Only the response carries the count, so a request passed here falls through to
      /// ArgumentException.
      /// </summary>
      public override UInt16 GetValue(object parent)
      {
        if (parent == null)
          throw new ArgumentNullException("parent");

        if ((parent != null) && (typeof(GetLogicalLinksForVlanTagResponse).IsAssignableFrom(parent.GetType())))
          return ((GetLogicalLinksForVlanTagResponse)parent).LinksCount;

        throw new ArgumentException("parent was not of correct type for this field");
      }
    }

    /// <summary>
    /// Exposes the response's list of MAC addresses; the request has no such field.
    /// </summary>
    private class LinksResponseFieldDescriptor
      : FieldDescriptor<BoundedList<MacAddress>>
    {
      public override string ShortName
      {
        get { return "Links"; }
      }

      public override string LongName
      {
        get { return "Links"; }
      }

      public override string Description
      {
        get { return "Links associated with tag"; }
      }

      /// <summary>
      /// Builds list metadata around a fresh instance of this same descriptor type, leaving the
      /// other three arguments null.
      /// </summary>
      public override IListFieldInfo GetListInfo()
      {
        return new ListFieldInfo<MacAddress>
          (null, null,
          new LinksResponseFieldDescriptor(),
          null
          );
      }

      public override BoundedList<MacAddress> GetValue(object parent)
      {
        if (parent == null)
          throw new ArgumentNullException("parent");

        if ((parent != null) && (typeof(GetLogicalLinksForVlanTagResponse).IsAssignableFrom(parent.GetType())))
          return ((GetLogicalLinksForVlanTagResponse)parent).Links;

        throw new ArgumentException("parent was not of correct type for this field");
      }
      /// <summary>
      /// Replaces the whole list on the response rather than editing its elements; any non-response
      /// parent throws ArgumentException.
      /// </summary>
      public override void SetValue(object parent, BoundedList<MacAddress> value)
      {
        if (parent == null)
          throw new ArgumentNullException("parent");

        if ((parent != null) && (typeof(GetLogicalLinksForVlanTagResponse).IsAssignableFrom(parent.GetType()))) {
          ((GetLogicalLinksForVlanTagResponse)parent).Links = value;
          return;
        }

        throw new ArgumentException("parent was not of correct type for this field");
      }
    }

    public override Type RequestType
    {
      get { return typeof(GetLogicalLinksForVlanTagRequest); }
    }

    public override Type ResponseType
    {
      get { return typeof(GetLogicalLinksForVlanTagResponse); }
    }

    /// <summary>
    /// Must equal the IMessagePart.MessageID of the message pair it describes.
    /// </summary>
    public override UInt16 MessageID
    {
      get { return 81; }
    }

    public override string ShortName
    {
      get { return "GetLogicalLinksForVlanTag"; }
    }

    public override string LongName
    {
      get { return "Get Logical Links for VLAN Tag"; }
    }

    public override string Description
    {
      get { return "Get links associated with VLAN"; }
    }

    public override ICategory Category
    {
      get { return Categories.Classification; }
    }

    /// <summary>
    /// Yields an empty converter array, so no request conversions are offered; the response side
    /// below is empty in the same way.
    /// </summary>
    public override IEnumerable<IMessageConverter> RequestConverters
    {
      get { return new[] { new IMessageConverter[] { } }.First(); }
    }
    
    public override IEnumerable<IMessageConverter> ResponseConverters
    {
      get { return new[] { new IMessageConverter[] { } }.First(); }
    }

    /// <summary>
    /// Returns the union of the request and response fields, with new descriptor instances built on
    /// every call.
    /// </summary>
    public override IEnumerable<IFieldDescriptor> GetAllFields()
    {
      return new[]
       {
        new IFieldDescriptor[]
         { 
           new NetworkVlanIDFieldDescriptor(),
           new LinksCountResponseFieldDescriptor(),
           new LinksResponseFieldDescriptor()
         }
       }.First();
    }

    /// <summary>
    /// The VLAN tag is the only ID field, so it is the only value expected to match between request
    /// and response.
    /// </summary>
    public override IEnumerable<IFieldDescriptor> GetIDFields()
    {
      return new[]
      { 
        new IFieldDescriptor[] { new NetworkVlanIDFieldDescriptor() }
        }.First();
    }

    public override IEnumerable<IFieldDescriptor> GetRequestFields()
    {
      return new[]
      { 
        new IFieldDescriptor[] { new NetworkVlanIDFieldDescriptor() }
        }.First();
    }

    /// <summary>
    /// The response repeats the VLAN tag ahead of the count and the list.
    /// </summary>
    public override IEnumerable<IFieldDescriptor> GetResponseFields()
    {
     return new[]
       {
        new IFieldDescriptor[]
         {
           new NetworkVlanIDFieldDescriptor(),
           new LinksCountResponseFieldDescriptor(),
           new LinksResponseFieldDescriptor()
        }
       }.First();
    }
  }

  #endregion

  #region IntegratedLoopbackTest
  
  public sealed partial class IntegratedLoopbackTestRequest
   : PackableBase, IMessageRequest, IEquatable<IntegratedLoopbackTestRequest>, ICloneable
  {
    /// <summary>
    /// Starts as TaggedLabelUnknown from the constructor, so Pack and Clone never see null.
    /// </summary>
    private Structures.TaggedLabelBase target;
    /// <summary>
    /// The setter rejects null, which keeps Pack, GetByteLength, Clone and Equals free to
    /// dereference Target without checks.
    /// </summary>
    public Structures.TaggedLabelBase Target
    {
      get { return target; }
      set
      {
        if (value == null)
          throw new ArgumentNullException();
        target = value;
      }
    }

    /// <summary>
    /// An enum value with no null check; any value is accepted, including ones cast from a byte
    /// that match no named member.
    /// </summary>
    private Structures.LoopbackLocation loc;
    public Structures.LoopbackLocation Loc
    {
      get { return loc; }
      set
      {
        loc = value;
      }
    }

    /// <summary>
    /// Unpack fills this instance in place, so it must never be null; the setter enforces that.
    /// </summary>
    private Structures.LoopbackTestRequestParams testInfo;
    public Structures.LoopbackTestRequestParams TestInfo
    {
      get { return testInfo; }
      set
      {
        if (value == null)
          throw new ArgumentNullException();
        testInfo = value;
      }
    }

    /// <summary>
    /// Shares ID 82 with IntegratedLoopbackTestResponse and IntegratedLoopbackTestDescriptor.
    /// </summary>
    UInt16 IMessagePart.MessageID
    {
      get { return 82; }
    }
  }

  public sealed partial class IntegratedLoopbackTestRequest
  {
    /// <summary>
    /// Wraps the raw send result and re-exposes Request and Response under their concrete types.
    /// </summary>
    public sealed class SendResult
      : OltCommunicationLib.SendMessageResponse
    {

      internal SendResult(OltCommunicationLib.SendMessageResponse result)
        : base(result)
      {
        // Runs the check only when the send succeeded, since a failed send may leave the response
        // unfilled. Target is compared before Loc, so when both differ, the exception reports
        // Target. TestInfo and Result are not ID fields and are not compared.
        if (this.IsSuccess) {
          if (!this.Request.Target.Equals(this.Response.Target))
            throw new IDFieldMismatchException(string.Format("ID field mismatch! Target value was {0}, is now {1}", this.Request.Target, this.Response.Target));
          if (!this.Request.Loc.Equals(this.Response.Loc))
            throw new IDFieldMismatchException(string.Format("ID field mismatch! Loc value was {0}, is now {1}", this.Request.Loc, this.Response.Loc));
        }
      }
      /// <summary>
      /// The cast assumes base.Request is the instance that Send passed in, which holds because
      /// Send always passes this.
      /// </summary>
      public new IntegratedLoopbackTestRequest Request
      {
        get { return (IntegratedLoopbackTestRequest)base.Request; }
      }
      public new IntegratedLoopbackTestResponse Response
      {
        get { return (IntegratedLoopbackTestResponse)base.Response; }
      }
    }

    /// <summary>
    /// Each overload builds a fresh response as the destination for decoding. The SendResult
    /// constructor can throw IDFieldMismatchException even after a successful send.
    /// </summary>
    public SendResult Send(OltCommunicationLib.OltCommunication olt)
    {
      return new SendResult(olt.Send(this, new IntegratedLoopbackTestResponse()));
    }
    public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
    {
      return new SendResult(olt.Send(this, new IntegratedLoopbackTestResponse(), timeout));
    }
    public SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
    {
      return new SendResult(olt.Send(this, new IntegratedLoopbackTestResponse(), timeoutMs));
    }
  }

  public sealed partial class IntegratedLoopbackTestRequest
  {
    /// <summary>
    /// Fills every field with a non-null default, so a bare instance can be packed or cloned at
    /// once; Loc starts at the enum's zero value.
    /// </summary>
    public IntegratedLoopbackTestRequest()
    {
      this.target = new Ixnedex.Host.Messages.Tip.Structures.TaggedLabelUnknown();
      this.loc = ((Ixnedex.Host.Messages.Tip.Structures.LoopbackLocation)(0));
      this.testInfo = new Ixnedex.Host.Messages.Tip.Structures.LoopbackTestRequestParams();
    }

    /// <summary>
    /// Chains to the default constructor first, then assigns through the properties. A null target
    /// or testInfo therefore throws ArgumentNullException, and no object is returned.
    /// </summary>
    public IntegratedLoopbackTestRequest(Ixnedex.Host.Messages.Tip.Structures.TaggedLabelBase target,
      Ixnedex.Host.Messages.Tip.Structures.LoopbackLocation loc,
      Ixnedex.Host.Messages.Tip.Structures.LoopbackTestRequestParams testInfo)
      : this()
    {
      this.Target = target;
      this.Loc = loc;
      this.TestInfo = testInfo;
    }

    /// <summary>
    /// The wire order is Target, then Loc as a single byte, then TestInfo; Unpack and GetByteLength
    /// depend on this same order.
    /// </summary>
    public override void Pack(BinaryWriter writer)
    {
      this.Target.Pack(writer);
      writer.Write((byte)this.Loc);
      this.TestInfo.Pack(writer);
    }
  }

  public sealed partial class IntegratedLoopbackTestRequest
  {
    /// <summary>
    /// Target is replaced by the object that StaticUnpack returns, while TestInfo is unpacked into
    /// the instance already held. Loc reads exactly one byte in between.
    /// </summary>
    public override void Unpack(BinaryReader reader)
    {
      this.Target = Ixnedex.Host.Messages.Tip.Structures.TaggedLabelBase.StaticUnpack(reader);
      this.Loc = (Ixnedex.Host.Messages.Tip.Structures.LoopbackLocation)(reader.ReadByte());
      this.TestInfo.Unpack(reader);
    }
  }

  public sealed partial class IntegratedLoopbackTestRequest
  {
    /// <summary>
    /// Sums the parts in Pack order, with Loc as 1 byte and the trailing 0 adding nothing. For
    /// example, a Target of 4 bytes and a TestInfo of 8 bytes give 4 + 1 + 8 = 13.
    /// </summary>
    public int GetByteLength()
    {
      return
        this.Target.GetByteLength()+
        (1)+
        this.TestInfo.GetByteLength()+
        0;
    }
  }

  public sealed partial class IntegratedLoopbackTestRequest
  {
    /// <summary>
    /// Produces a deep copy: Target and TestInfo are cloned, and the Loc enum is copied by value.
    /// The result's Clone is cast back to TaggedLabelBase before assignment.
    /// </summary>
    public IntegratedLoopbackTestRequest Clone()
    {
      var ret = new IntegratedLoopbackTestRequest();
      ret.Target = (Ixnedex.Host.Messages.Tip.Structures.TaggedLabelBase)this.Target.Clone();
      ret.Loc = this.Loc;
      ret.TestInfo = this.TestInfo.Clone();
      return ret;
    }

    object ICloneable.Clone()
    {
      return this.Clone();
    }
  }

  public sealed partial class IntegratedLoopbackTestRequest
  {
    /// <summary>
    /// A null argument returns false. Otherwise all three fields must be equal, checked in order
    /// with short-circuiting; the trailing true only ends the chain.
    /// </summary>
    public bool Equals(IntegratedLoopbackTestRequest other)
    {
      if (other == null)
        return false;

      return
        this.Target.Equals(other.Target) &&
        this.Loc.Equals(other.Loc) &&
        this.TestInfo.Equals(other.TestInfo) &&
        true;
    }
  }

  public sealed partial class IntegratedLoopbackTestResponse
   : PackableBase, IMessageResponse, IEquatable<IntegratedLoopbackTestResponse>, ICloneable
  {
    /// <summary>
    /// The response mirrors the request's ID fields, Target and Loc, and replaces TestInfo with
    /// Result; the same null rules apply.
    /// </summary>
    private Structures.TaggedLabelBase target;
    public Structures.TaggedLabelBase Target
    {
      get { return target; }
      set
      {
        if (value == null)
          throw new ArgumentNullException();
        target = value;
      }
    }

    private Structures.LoopbackLocation loc;
    public Structures.LoopbackLocation Loc
    {
      get { return loc; }
      set
      {
        loc = value;
      }
    }

    /// <summary>
    /// Unpack fills this object in place, so the setter keeps it non-null.
    /// </summary>
    private Structures.LoopbackTestResult result;
    public Structures.LoopbackTestResult Result
    {
      get { return result; }
      set
      {
        if (value == null)
          throw new ArgumentNullException();
        result = value;
      }
    }
    /// <summary>
    /// Must match the request's ID 82 so that the two are treated as one exchange.
    /// </summary>
    UInt16 IMessagePart.MessageID
    {
      get { return 82; }
    }
  }

  public sealed partial class IntegratedLoopbackTestResponse
  {
    /// <summary>
    /// Gives every field a non-null default, because Send creates a response this way before Unpack
    /// fills it.
    /// </summary>
    public IntegratedLoopbackTestResponse()
    {
      this.target = new Ixnedex.Host.Messages.Tip.Structures.TaggedLabelUnknown();
      this.loc = ((Ixnedex.Host.Messages.Tip.Structures.LoopbackLocation)(0));
      this.result = new Ixnedex.Host.Messages.Tip.Structures.LoopbackTestResult();
    }

    /// <summary>
    /// Uses the request's layout, but the last part is Result instead of TestInfo.
    /// </summary>
    public override void Pack(BinaryWriter writer)
    {
      this.Target.Pack(writer);
      writer.Write((byte)this.Loc);
      this.Result.Pack(writer);
    }
  }

  public sealed partial class IntegratedLoopbackTestResponse
  {
    /// <summary>
    /// Reads in the same order as Pack. If the stream ends early, BinaryReader throws, and fields
    /// read before that point have already been replaced.
    /// </summary>
    public override void Unpack(BinaryReader reader)
    {
      this.Target = Ixnedex.Host.Messages.Tip.Structures.TaggedLabelBase.StaticUnpack(reader);
      this.Loc = (Ixnedex.Host.Messages.Tip.Structures.LoopbackLocation)(reader.ReadByte());
      this.Result.Unpack(reader);
    }
  }

  public sealed partial class IntegratedLoopbackTestResponse
  {
    /// <summary>
    /// Computed like the request's length, as Target bytes + 1 + Result bytes.
    /// </summary>
    public int GetByteLength()
    {
      return
        this.Target.GetByteLength()+
        (1)+
        this.Result.GetByteLength()+
        0;
    }
  }

  public sealed partial class IntegratedLoopbackTestResponse
  {
    /// <summary>
    /// Makes a deep copy, with Result cloned through its own Clone.
    /// </summary>
    public IntegratedLoopbackTestResponse Clone()
    {
      var ret = new IntegratedLoopbackTestResponse();
      ret.Target = (Ixnedex.Host.Messages.Tip.Structures.TaggedLabelBase)this.Target.Clone();
      ret.Loc = this.Loc;
      ret.Result = this.Result.Clone();
      return ret;
    }

    object ICloneable.Clone()
    {
      return this.Clone();
    }
  }

  public sealed partial class IntegratedLoopbackTestResponse
  {
    /// <summary>
    /// Compares Target, Loc and Result, so two responses that differ only in Result count as
    /// unequal.
    /// </summary>
    public bool Equals(IntegratedLoopbackTestResponse other)
    {
      if (other == null)
        return false;

      return
        this.Target.Equals(other.Target) &&
        this.Loc.Equals(other.Loc) &&
        this.Result.Equals(other.Result) &&
        true;
    }
  }

  /// <summary>
  /// Describes message 82, the loopback test. Target and Loc are ID fields shared by both sides,
  /// TestInfo belongs only to the request, and Result only to the response.
  /// </summary>
  internal sealed class IntegratedLoopbackTestDescriptor
    : MessageDescriptor
  {
    /// <summary>
    /// Maps the Target name onto whichever side is passed in, checking the request type first.
    /// </summary>
    private class TargetIDFieldDescriptor
      : FieldDescriptor<Ixnedex.Host.Messages.Tip.Structures.TaggedLabelBase>
    {
      public override string ShortName
      {
        get { return "Target"; }
      }

      public override string LongName
      {
        get { return "Target"; }
      }

      public override string Description
      {
        get { return "Target ONU port or link"; }
      }

      /// <summary>
      /// A null parent throws ArgumentNullException, and a parent of neither type throws
      /// ArgumentException.
      /// </summary>
      public override Ixnedex.Host.Messages.Tip.Structures.TaggedLabelBase GetValue(object parent)
      {
        if (parent == null)
          throw new ArgumentNullException("parent");

        if ((parent != null) && (typeof(IntegratedLoopbackTestRequest).IsAssignableFrom(parent.GetType())))
          return ((IntegratedLoopbackTestRequest)parent).Target;

        if ((parent != null) && (typeof(IntegratedLoopbackTestResponse).IsAssignableFrom(parent.GetType())))
          return ((IntegratedLoopbackTestResponse)parent).Target;

        throw new ArgumentException("parent was not of correct type for this field");
      }
      public override void SetValue(object parent, Ixnedex.Host.Messages.Tip.Structures.TaggedLabelBase value)
      {
        if (parent == null)
          throw new ArgumentNullException("parent");

        if ((parent != null) && (typeof(IntegratedLoopbackTestRequest).IsAssignableFrom(parent.GetType()))) {
          ((IntegratedLoopbackTestRequest)parent).Target = value;
          return;
        }

        if ((parent != null) && (typeof(IntegratedLoopbackTestResponse).IsAssignableFrom(parent.GetType()))) {
          ((IntegratedLoopbackTestResponse)parent).Target = value;
          return;
        }

        throw new ArgumentException("parent was not of correct type for this field");
      }
    }

    /// <summary>
    /// Maps Loc on both the request and the response, in the same way as Target.
    /// </summary>
    private class LocIDFieldDescriptor
      : FieldDescriptor<Ixnedex.Host.Messages.Tip.Structures.LoopbackLocation>
    {
      public override string ShortName
      {
        get { return "Loc"; }
      }

      public override string LongName
      {
        get { return "Loc"; }
      }

      public override string Description
      {
        get { return "Loopback location"; }
      }

      public override Ixnedex.Host.Messages.Tip.Structures.LoopbackLocation GetValue(object parent)
      {
        if (parent == null)
          throw new ArgumentNullException("parent");

        if ((parent != null) && (typeof(IntegratedLoopbackTestRequest).IsAssignableFrom(parent.GetType())))
          return ((IntegratedLoopbackTestRequest)parent).Loc;

        if ((parent != null) && (typeof(IntegratedLoopbackTestResponse).IsAssignableFrom(parent.GetType())))
          return ((IntegratedLoopbackTestResponse)parent).Loc;

        throw new ArgumentException("parent was not of correct type for this field");
      }
      public override void SetValue(object parent, Ixnedex.Host.Messages.Tip.Structures.LoopbackLocation value)
      {
        if (parent == null)
          throw new ArgumentNullException("parent");

        if ((parent != null) && (typeof(IntegratedLoopbackTestRequest).IsAssignableFrom(parent.GetType()))) {
          ((IntegratedLoopbackTestRequest)parent).Loc = value;
          return;
        }

        if ((parent != null) && (typeof(IntegratedLoopbackTestResponse).IsAssignableFrom(parent.GetType()))) {
          ((IntegratedLoopbackTestResponse)parent).Loc = value;
          return;
        }

        throw new ArgumentException("parent was not of correct type for this field");
      }
    }

    /// <summary>
    /// A request-only field; passing a response throws ArgumentException.
    /// </summary>
    private class TestInfoRequestFieldDescriptor
      : FieldDescriptor<Ixnedex.Host.Messages.Tip.Structures.LoopbackTestRequestParams>
    {
      public override string ShortName
      {
        get { return "TestInfo"; }
      }

      public override string LongName
      {
        get { return "Test Info"; }
      }

      public override string Description
      {
        get { return "Test parameters"; }
      }

      public override Ixnedex.Host.Messages.Tip.Structures.LoopbackTestRequestParams GetValue(object parent)
      {
        if (parent == null)
          throw new ArgumentNullException("parent");

        if ((parent != null) && (typeof(IntegratedLoopbackTestRequest).IsAssignableFrom(parent.GetType())))
          return ((IntegratedLoopbackTestRequest)parent).TestInfo;

        throw new ArgumentException("parent was not of correct type for this field");
      }
      public override void SetValue(object parent, Ixnedex.Host.Messages.Tip.Structures.LoopbackTestRequestParams value)
      {
        if (parent == null)
          throw new ArgumentNullException("parent");

        if ((parent != null) && (typeof(IntegratedLoopbackTestRequest).IsAssignableFrom(parent.GetType()))) {
          ((IntegratedLoopbackTestRequest)parent).TestInfo = value;
          return;
        }

        throw new ArgumentException("parent was not of correct type for this field");
      }
    }

    /// <summary>
    /// A response-only field; passing a request throws ArgumentException.
    /// </summary>
    private class ResultResponseFieldDescriptor
      : FieldDescriptor<Ixnedex.Host.Messages.Tip.Structures.LoopbackTestResult>
    {
      public override string ShortName
      {
        get { return "Result"; }
      }

      public override string LongName
      {
        get { return "Result"; }
      }

      public override string Description
      {
        get { return "Test result"; }
      }

      public override Ixnedex.Host.Messages.Tip.Structures.LoopbackTestResult GetValue(object parent)
      {
        if (parent == null)
          throw new ArgumentNullException("parent");

        if ((parent != null) && (typeof(IntegratedLoopbackTestResponse).IsAssignableFrom(parent.GetType())))
          return ((IntegratedLoopbackTestResponse)parent).Result;

        throw new ArgumentException("parent was not of correct type for this field");
      }
      public override void SetValue(object parent, Ixnedex.Host.Messages.Tip.Structures.LoopbackTestResult value)
      {
        if (parent == null)
          throw new ArgumentNullException("parent");

        if ((parent != null) && (typeof(IntegratedLoopbackTestResponse).IsAssignableFrom(parent.GetType()))) {
          ((IntegratedLoopbackTestResponse)parent).Result = value;
          return;
        }

        throw new ArgumentException("parent was not of correct type for this field");
      }
    }

    public override Type RequestType
    {
      get { return typeof(IntegratedLoopbackTestRequest); }
    }

    public override Type ResponseType
    {
      get { return typeof(IntegratedLoopbackTestResponse); }
    }

    /// <summary>
    /// Must equal the IMessagePart.MessageID on IntegratedLoopbackTestRequest and
    /// IntegratedLoopbackTestResponse.
    /// </summary>
    public override UInt16 MessageID
    {
      get { return 82; }
    }

    public override string ShortName
    {
      get { return "IntegratedLoopbackTest"; }
    }

    public override string LongName
    {
      get { return "Integrated Loopback Test "; }
    }

    public override string Description
    {
      get { return "ONU port/link integrated atomic loopback test"; }
    }

    public override ICategory Category
    {
      get { return Categories.Loopback; }
    }

    public override IEnumerable<IMessageConverter> RequestConverters
    {
      get { return new[] { new IMessageConverter[] { } }.First(); }
    }
    
    public override IEnumerable<IMessageConverter> ResponseConverters
    {
      get { return new[] { new IMessageConverter[] { } }.First(); }
    }

    public override IEnumerable<IFieldDescriptor> GetAllFields()
    {
      return new[]
       {
        new IFieldDescriptor[]
         { 
           new TargetIDFieldDescriptor(),
           new LocIDFieldDescriptor(),
           new TestInfoRequestFieldDescriptor(),
           new ResultResponseFieldDescriptor()
         }
       }.First();
    }

    /// <summary>
    /// These two ID fields are the ones SendResult compares after a successful send.
    /// </summary>
    public override IEnumerable<IFieldDescriptor> GetIDFields()
    {
      return new[]
      { 
        new IFieldDescriptor[] { new TargetIDFieldDescriptor(), new LocIDFieldDescriptor() }
        }.First();
    }

    /// <summary>
    /// Lists the request's fields in their Pack order: Target, Loc, TestInfo.
    /// </summary>
    public override IEnumerable<IFieldDescriptor> GetRequestFields()
    {
      return new[]
      { 
        new IFieldDescriptor[] { new TargetIDFieldDescriptor(), new LocIDFieldDescriptor(), new TestInfoRequestFieldDescriptor() }
        }.First();
    }

    /// <summary>
    /// Lists the response's fields in their Pack order: Target, Loc, Result.
    /// </summary>
    public override IEnumerable<IFieldDescriptor> GetResponseFields()
    {
     return new[]
       {
        new IFieldDescriptor[]
         {
           new TargetIDFieldDescriptor(),
           new LocIDFieldDescriptor(),
           new ResultResponseFieldDescriptor()
        }
       }.First();
    }
  }

  #endregion

  #region ResetOnu
  
  public sealed partial class ResetOnuRequest
   : PackableBase, IMessageRequest, IEquatable<ResetOnuRequest>, ICloneable
  {
    /// <summary>
    /// Starts as a default MacAddress and cannot be set to null, so Pack and Unpack always have an
    /// instance to work on.
    /// </summary>
    private MacAddress toReset;
    public MacAddress ToReset
    {
      get { return toReset; }
      set
      {
        if (value == null)
          throw new ArgumentNullException();
        toReset = value;
      }
    }

    /// <summary>
    /// Message ID 83, shared with ResetOnuResponse.
    /// </summary>
    UInt16 IMessagePart.MessageID
    {
      get { return 83; }
    }
  }

  public sealed partial class ResetOnuRequest
  {
    /// <summary>
    /// Wraps the send result for message 83 and exposes typed Request and Response.
    /// </summary>
    public sealed class SendResult
      : OltCommunicationLib.SendMessageResponse
    {

      internal SendResult(OltCommunicationLib.SendMessageResponse result)
        : base(result)
      {
        // The only ID field is ToReset, so a success whose response names a different address
        // throws IDFieldMismatchException.
        if (this.IsSuccess) {
          if (!this.Request.ToReset.Equals(this.Response.ToReset))
            throw new IDFieldMismatchException(string.Format("ID field mismatch! ToReset value was {0}, is now {1}", this.Request.ToReset, this.Response.ToReset));
        }
      }
      public new ResetOnuRequest Request
      {
        get { return (ResetOnuRequest)base.Request; }
      }
      public new ResetOnuResponse Response
      {
        get { return (ResetOnuResponse)base.Response; }
      }
    }

    /// <summary>
    /// Each overload decodes into a new ResetOnuResponse. The three differ only in how the timeout
    /// is given: none, a TimeSpan, or milliseconds.
    /// </summary>
    public SendResult Send(OltCommunicationLib.OltCommunication olt)
    {
      return new SendResult(olt.Send(this, new ResetOnuResponse()));
    }
    public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
    {
      return new SendResult(olt.Send(this, new ResetOnuResponse(), timeout));
    }
    public SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
    {
      return new SendResult(olt.Send(this, new ResetOnuResponse(), timeoutMs));
    }
  }

  public sealed partial class ResetOnuRequest
  {
    /// <summary>
    /// Gives toReset a default instance, which Unpack later overwrites in place.
    /// </summary>
    public ResetOnuRequest()
    {
      this.toReset = new MacAddress();
    }

    /// <summary>
    /// Assigns through the property, so a null address throws ArgumentNullException.
    /// </summary>
    public ResetOnuRequest(Utilities.MacAddress toReset)
      : this()
    {
      this.ToReset = toReset;
    }

    /// <summary>
    /// The payload is the packed MAC address and nothing else.
    /// </summary>
    public override void Pack(BinaryWriter writer)
    {
      this.ToReset.Pack(writer);
    }
  }

  public sealed partial class ResetOnuRequest
  {
    /// <summary>
    /// Fills the MacAddress already held instead of creating a new one.
    /// </summary>
    public override void Unpack(BinaryReader reader)
    {
      this.ToReset.Unpack(reader);
    }
  }

  public sealed partial class ResetOnuRequest
  {
    /// <summary>
    /// A fixed 6 bytes, the length of a MAC address; this stays correct only while MacAddress.Pack
    /// writes exactly six bytes.
    /// </summary>
    public int GetByteLength()
    {
      return
        (6)+
        0;
    }
  }

  public sealed partial class ResetOnuRequest
  {
    /// <summary>
    /// Clones the address, so later changes to the copy do not affect this request.
    /// </summary>
    public ResetOnuRequest Clone()
    {
      var ret = new ResetOnuRequest();
      ret.ToReset = this.ToReset.Clone();
      return ret;
    }

    object ICloneable.Clone()
    {
      return this.Clone();
    }
  }

  public sealed partial class ResetOnuRequest
  {
    /// <summary>
    /// A null argument returns false; otherwise the result is the equality of the two addresses.
    /// </summary>
    public bool Equals(ResetOnuRequest other)
    {
      if (other == null)
        return false;

      return
        this.ToReset.Equals(other.ToReset) &&
        true;
    }
  }

  public sealed partial class ResetOnuResponse
   : PackableBase, IMessageResponse, IEquatable<ResetOnuResponse>, ICloneable
  {
    /// <summary>
    /// The response echoes back the reset address, which SendResult compares with the request's.
    /// </summary>
    private MacAddress toReset;
    public MacAddress ToReset
    {
      get { return toReset; }
      set
      {
        if (value == null)
          throw new ArgumentNullException();
        toReset = value;
      }
    }
    UInt16 IMessagePart.MessageID
    {
      get { return 83; }
    }
  }

  public sealed partial class ResetOnuResponse
  {
    /// <summary>
    /// Creates a default address so that Unpack has an instance to fill.
    /// </summary>
    public ResetOnuResponse()
    {
      this.toReset = new MacAddress();
    }

    public override void Pack(BinaryWriter writer)
    {
      this.ToReset.Pack(writer);
    }
  }

  public sealed partial class ResetOnuResponse
  {
    /// <summary>
    /// Reads the echoed address into the existing MacAddress.
    /// </summary>
    public override void Unpack(BinaryReader reader)
    {
      this.ToReset.Unpack(reader);
    }
  }

  public sealed partial class ResetOnuResponse
  {
    /// <summary>
    /// The same fixed 6-byte length as the request.
    /// </summary>
    public int GetByteLength()
    {
      return
        (6)+
        0;
    }
  }

  public sealed partial class ResetOnuResponse
  {
    /// <summary>
    /// Makes a deep copy by cloning the address.
    /// </summary>
    public ResetOnuResponse Clone()
    {
      var ret = new ResetOnuResponse();
      ret.ToReset = this.ToReset.Clone();
      return ret;
    }

    object ICloneable.Clone()
    {
      return this.Clone();
    }
  }

  public sealed partial class ResetOnuResponse
  {
    /// <summary>
    /// A null argument returns false; otherwise the result is the equality of the two addresses.
    /// </summary>
    public bool Equals(ResetOnuResponse other)
    {
      if (other == null)
        return false;

      return
        this.ToReset.Equals(other.ToReset) &&
        true;
    }
  }

  #endregion

  #endregion

}
