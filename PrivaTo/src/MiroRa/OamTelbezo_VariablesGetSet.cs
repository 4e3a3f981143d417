/*
 * Describes the management-object branch in four message kinds: get response, get request, set
 * response and set request. Each kind has a base class picked by the ManageObject branch, which
 * reads a leaf byte and then a length byte. The leaf picks a subclass through a classifier
 * attribute kept for that kind alone. Because the four attributes are separate types, a leaf class
 * tagged for one kind is not matched by another kind's leaf field, which is why PortInstance is
 * declared four times.
 */
using System;
using AutoPacker;
using Utilities;

namespace MiroRa
{
	//response
	[OamTelbezoVariableGetRespClassifier(TelbezoBranch.OamTelbezoBranchManageObject)]//FE->branch(4)
	public class TelbezoManagementObjectGetResp : TelbezoVariableGetRespBase
	{
		//FE->branch(4)->leaf(a)->len(a)->value[]
		[MessageField]//leaf = 10
		[ClassifiedBy(typeof(OamTelbezoMngGetRespLeafClassifierAttribute))]
		public TelbezoManageObjectLeafs leaf;

		/// <summary>
		/// FieldIsTlvLength(0) marks this byte as the TLV's length, and each of the four base
		/// classes marks its length byte the same way.
		/// </summary>
		[MessageField, FieldIsTlvLength(0)]
		public byte length;
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class OamTelbezoMngGetRespLeafClassifierAttribute : ObjectClassifierAttribute
	{
		/// <summary>
		/// Hands the tagged leaf value to ObjectClassifierAttribute.
		/// </summary>
		public OamTelbezoMngGetRespLeafClassifierAttribute(object classifier) : base(classifier)
		{	}

		public OamTelbezoMngGetRespLeafClassifierAttribute()
		{	}
	}

	[OamTelbezoMngGetRespLeafClassifier(TelbezoManageObjectLeafs.PortInstance)]//length = 0x10
	public class OamTelbezoPortInstanceGetResp : TelbezoManagementObjectGetResp
	{
		/// <summary>
		/// The port number is the only value this leaf adds after the leaf and length bytes.
		/// </summary>
		[MessageField]
		public byte port;
	}

	//request
	[OamTelbezoVariableGetClassifier(TelbezoBranch.OamTelbezoBranchManageObject )]//FE->branch(4)
	public class TelbezoManagementObjectGetReq : TelbezoVariableGetBase
	{
		//FE->branch(4)->leaf(a)->len(a)
		[MessageField]//leaf = 10
		[ClassifiedBy(typeof(OamTelbezoMngGetReqLeafClassifierAttribute))]
		public TelbezoManageObjectLeafs leaf;

		[MessageField, FieldIsTlvLength(0)]
		public byte length;
	}

	/// <summary>
	/// Separate from the get-response attribute above, so leaves tagged with it apply only to get
	/// requests.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	public class OamTelbezoMngGetReqLeafClassifierAttribute : ObjectClassifierAttribute
	{
		public OamTelbezoMngGetReqLeafClassifierAttribute(object classifier) : base(classifier)
		{}

		public OamTelbezoMngGetReqLeafClassifierAttribute()
		{}
	}

	[OamTelbezoMngGetReqLeafClassifier(TelbezoManageObjectLeafs.PortInstance)]//length = 0x10
	public class OamTelbezoPortInstanceGetReq : TelbezoManagementObjectGetReq
	{
		[MessageField]
		public byte port;
	}

	//response
	[OamTelbezoVariableSetRespClassifier(TelbezoBranch.OamTelbezoBranchManageObject)]//FE->branch(4)
	public class TelbezoManagementObjectSetResp : TelbezoVariableSetRespBase
	{
		//FE->branch(4)->leaf(a)->len(a)->value[]
		[MessageField]//leaf = 10
		[ClassifiedBy(typeof(OamTelbezoMngSetRespLeafClassifierAttribute))]
		public TelbezoManageObjectLeafs leaf;

		[MessageField, FieldIsTlvLength(0)]
		public byte length;
	}

	//setResp
	[AttributeUsage(AttributeTargets.Class)]
	public class OamTelbezoMngSetRespLeafClassifierAttribute : ObjectClassifierAttribute
	{
		public OamTelbezoMngSetRespLeafClassifierAttribute(object classifier) : base(classifier)
		{	}

		public OamTelbezoMngSetRespLeafClassifierAttribute()
		{	}
	}

	[OamTelbezoMngSetRespLeafClassifier(TelbezoManageObjectLeafs.PortInstance)]//length = 0x10
	public class OamTelbezoPortInstanceSetResp : TelbezoManagementObjectSetResp
	{
		[MessageField]
		public byte port;
	}

	//request
	[OamTelbezoVariableSetReqClassifier(TelbezoBranch.OamTelbezoBranchManageObject)]//FE->branch(4)
	public class TelbezoManagementObjectSetReq : TelbezoVariableSetReqBase
	{
		//FE->branch(4)->leaf(a)->len(a)->value[]
		[MessageField]//leaf = 10
		[ClassifiedBy(typeof(OamTelbezoMngSetReqLeafClassifierAttribute))]
		public TelbezoManageObjectLeafs leaf;

		[MessageField, FieldIsTlvLength(0)]
		public byte length;
	}

	//setReq
	[AttributeUsage(AttributeTargets.Class)]
	public class OamTelbezoMngSetReqLeafClassifierAttribute : ObjectClassifierAttribute
	{
		public OamTelbezoMngSetReqLeafClassifierAttribute(object classifier) : base(classifier)
		{}

		public OamTelbezoMngSetReqLeafClassifierAttribute()
		{}
	}

	//portInstance
	[OamTelbezoMngSetReqLeafClassifier(TelbezoManageObjectLeafs.PortInstance)]//length = 0x10
	public class OamTelbezoPortInstanceSetReq : TelbezoManagementObjectSetReq
	{
		/// <summary>
		/// Same single port byte as the other three PortInstance classes, so a change to one layout
		/// needs checking against the others.
		/// </summary>
		[MessageField]
		public byte port;
	}
}
