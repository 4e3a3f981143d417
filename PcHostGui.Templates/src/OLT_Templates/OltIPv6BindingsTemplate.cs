/*
 * Works on IPv6 bindings across the whole OLT, while each destination keeps its own bindings in
 * its IPv6Bindings template. GetAllBindings gathers them from every destination. Revert fetches
 * all bindings from the device in one request and passes the complete list to each destination's
 * OverwriteAllBindings. The clear and add methods send requests straight to the device and change
 * no local state.
 */
using System.Collections.Generic;
using System.Drawing.Design;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Utils.Internal;
using System.Windows.Forms;
using PcHostGui.Templates.Dest_Templates;

namespace PcHostGui.Templates.OLT_Templates
{
    [OltSettings("IPv6 Bindings", OltProductIDs.All)]
    public class OltIPv6BindingsTemplate : OltSettingsTemplate
    {
        public OltIPv6BindingsTemplate()
        {
        }

        /// <summary>
        /// The result holds the bindings of each destination in the order GetAllDests returns them.
        /// </summary>
        public List<DestIPv6BindingsTemplate.AbsoluteBinding> GetAllBindings()
        {
            var ret = new List<DestIPv6BindingsTemplate.AbsoluteBinding>();
            foreach (var dest in Olt.GetAllDests())
            {
                ret.AddRange(dest.IPv6Bindings.GetAllBindings());
            }
            return ret;
        }

        /// <summary>
        /// Returns only whether the delete request succeeded; the local destination templates keep
        /// their bindings until a revert reloads them.
        /// </summary>
        public bool ClearAllStatic()
        {
            var req = new DeleteIpv6StaticBindingsRequest
                          {
                              DestID = 0,
                              Addr = new Utilities.Ipv6Address(0, 0)
                          };

            return req.TrySend(Comm.Comm).IsSuccess;
        }

        /// <summary>
        /// Like ClearAllStatic, this returns only the request's success and leaves the local
        /// bindings in place.
        /// </summary>
        public bool ClearAllDynamic()
        {
            var req = new DeleteIpv6DynamicBindingsRequest();
            req.DestID = 0;
            req.Duid.Bytes.SetEntries(new byte[10]);
            req.PrefixLen = 0;
            req.Addr = new Utilities.Ipv6Address(0, 0);

            return req.TrySend(Comm.Comm).IsSuccess;
        }

        /// <summary>
        /// All bindings go into one request. An empty sequence still sends a request, and it
        /// carries no bindings.
        /// </summary>
        public bool AddBindings(IEnumerable<DestIPv6BindingsTemplate.AbsoluteBinding> bindings)
        {
            var req = new AddIpv6BindingsRequest();

            foreach (var binding in bindings)
            {
                req.Bindings.Add(binding.ToMsgStructure());
            }

            return req.TrySend(Comm.Comm).IsSuccess;
        }

        protected override bool RevertSingleInner()
        {
            var req = new GetAllIpv6BindingsRequest();
            var ret = req.TrySend(Comm.Comm);

            if (!ret.IsSuccess)
            {
                return false;
            }

            // On failure nothing local changes; on success every entry of the response is
            // converted before any destination is touched.
            var bindings = ret.Response.Bindings.ConvertAll(e => DestIPv6BindingsTemplate.AbsoluteBinding.FromMsgStructure(e));

            // distribute into correct templates
            foreach (var dest in Olt.GetAllDests())
            {
                dest.IPv6Bindings.OverwriteAllBindings(bindings);
            }

            return true;
        }
    }
}
