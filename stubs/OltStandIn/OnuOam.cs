// STAND-IN, not part of the product: the ONUs' answers to vendor OAM PDUs for the OLT stand-in
// (Program.cs).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Ixnedex.Host.Messages.Oam.Structures;
using Ixnedex.Host.Messages.Tip;
using OltCommunicationLib;
using Utilities;

namespace OltStandIn
{
    /// <summary>
    /// The ONUs' side of the vendor OAM PDUs that a
    /// TransmitVendorOamPdu request carries, with Ixnedex.Host.Messages' OAM classes. A vendor-extended set is
    /// kept per ONU, object context and attribute, and answered with a set response; a
    /// vendor-extended get is answered with a get response holding, for each attribute asked
    /// for, the value a set kept for the same context (or the attribute type's empty value).
    /// Other OAM PDUs, and PDUs for a MAC that is none of the OLT's devices, get no ONU answer.
    /// </summary>
    internal class OnuOam
    {
        /// <summary>Attribute leaf -> the attribute type (its parameterless value is the empty one).</summary>
        private static readonly Dictionary<TekLeafAttribute, Type> attributeTypes = AttributeTypes();

        /// <summary>"ONU MAC/context bytes/leaf" -> the attribute value a set stored.</summary>
        private readonly Dictionary<string, TekAttributeValueBase> attributes = new Dictionary<string, TekAttributeValueBase>();

        public ReturnCodes Answer(TransmitVendorOamPduRequest request, TransmitVendorOamPduResponse response, List<MacAddress> deviceMacs)
        {
            if (!deviceMacs.Contains(request.Link))
                return ReturnCodes.NoOnuResponse;
            VendorExtendedOamBase oam;
            try
            {
                oam = VendorExtendedOamBase.StaticUnpack(new BigEndianBinaryReader(new MemoryStream(request.ToSend.ToArray())));
            }
            catch (Exception)
            {
                return ReturnCodes.NoOnuResponse;
            }

            BeltaraVendorExtendedBase answer;
            if ((oam as VendorExtendedOamBeltara)?.Value is TekVendorExtendedGetRequest get)
                answer = Get(request.Link, get);
            else if ((oam as VendorExtendedOamBeltara)?.Value is BeltaraVendorExtendedSetRequest set)
                answer = Set(request.Link, set);
            else
                return ReturnCodes.NoOnuResponse;

            response.Link = request.Link;
            response.ToSend.Clear();
            response.ToSend.AddRange(new VendorExtendedOamBeltara(answer).Pack());
            return ReturnCodes.Ok;
        }

        private TekVendorExtendedGetResponse Get(MacAddress onu, TekVendorExtendedGetRequest request)
        {
            var response = new TekVendorExtendedGetResponse();
            BeltaraObjectContextBase context = null;
            foreach (BeltaraVarDescriptorBase descriptor in request.Vars)
            {
                if (descriptor is TekVarDescriptorNameBinding binding)
                {
                    context = binding.ObjectContext;
                    response.Vars.Add(new BeltaraVarContainerNameBinding((BeltaraObjectContextBase)context.Clone()));
                }
                else if (descriptor is TekVarDescriptorAttribute attribute)
                {
                    attributes.TryGetValue(Key(onu, context, attribute.Leaf), out TekAttributeValueBase value);
                    response.Vars.Add(new TekVarContainerAttribute(value != null ? (TekAttributeValueBase)value.Clone() : Empty(attribute.Leaf)));
                }
                else if (descriptor is TekVarDescriptorEnd)
                    response.Vars.Add(new TekVarContainerEnd());
            }
            return response;
        }

        private BeltaraVendorExtendedSetResponse Set(MacAddress onu, BeltaraVendorExtendedSetRequest request)
        {
            var response = new BeltaraVendorExtendedSetResponse();
            BeltaraObjectContextBase context = null;
            foreach (BeltaraVarContainerBase container in request.Vars)
            {
                if (container is BeltaraVarContainerNameBinding binding)
                {
                    context = binding.ObjectContext;
                    response.Vars.Add(new BeltaraEmptyVarContainerNameBinding((BeltaraObjectContextBase)context.Clone()));
                }
                else if (container is TekVarContainerAttribute attribute)
                {
                    attributes[Key(onu, context, attribute.Attribute.Leaf)] = (TekAttributeValueBase)attribute.Attribute.Clone();
                    response.Vars.Add(new BeltaraEmptyVarContainerAttribute(attribute.Attribute.Leaf, OamErrorCode.NoError));
                }
                else if (container is TekVarContainerEnd)
                    response.Vars.Add(new BeltaraEmptyVarContainerEnd());
            }
            return response;
        }

        private static string Key(MacAddress onu, BeltaraObjectContextBase context, TekLeafAttribute leaf)
        {
            string contextBytes = "";
            if (context != null)
            {
                var stream = new MemoryStream();
                context.Pack(new BigEndianBinaryWriter(stream));
                contextBytes = BitConverter.ToString(stream.ToArray());
            }
            return onu + "/" + contextBytes + "/" + leaf;
        }

        private static TekAttributeValueBase Empty(TekLeafAttribute leaf)
        {
            if (attributeTypes.TryGetValue(leaf, out Type type))
                return (TekAttributeValueBase)Activator.CreateInstance(type);
            return new BeltaraAttributeValueUnknown { Leaf = leaf };
        }

        private static Dictionary<TekLeafAttribute, Type> AttributeTypes()
        {
            var types = new Dictionary<TekLeafAttribute, Type>();
            foreach (Type type in typeof(TekAttributeValueBase).Assembly.GetTypes()
                .Where(t => typeof(TekAttributeValueBase).IsAssignableFrom(t) && !t.IsAbstract && t.GetConstructor(Type.EmptyTypes) != null))
            {
                try
                {
                    TekLeafAttribute leaf = ((TekAttributeValueBase)Activator.CreateInstance(type)).Leaf;
                    if (leaf != 0 && !types.ContainsKey(leaf))
                        types[leaf] = type;
                }
                catch (Exception)
                {
                    // A type that cannot be made empty answers as an unknown value.
                }
            }
            return types;
        }
    }
}
