/*
 * Gathers and changes the OLT's IPv4 bindings as a whole, across every destination the OLT
 * exposes. Reads come from the per-destination binding templates. Clears, adds and reverts each go
 * out as a single request over Comm.Comm and report only whether that send succeeded. Revert is
 * the one path that pushes device state back into the destination templates.
 */
using System.Collections.Generic;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace PcHostGui.Templates.OLT_Templates
{
    [OltSettingsAttribute("IPv4 Bindings", Ixnedex.Utils.Internal.OltProductIDs.All)]
    public class OltIPv4BindingsTemplate : OltSettingsTemplate
    {
        public OltIPv4BindingsTemplate() : base()
        {
        }

        /// <summary>
        /// Concatenates each destination's bindings in the order Olt.GetAllDests yields them; with
        /// no destinations the result is an empty list.
        /// </summary>
        public List<Dest_Templates.DestIPv4BindingsTemplate.AbsoluteBinding> GetAllBindings()
        {
            var result = new List<Dest_Templates.DestIPv4BindingsTemplate.AbsoluteBinding>();
            foreach (var dest in Olt.GetAllDests())
            {
                result.AddRange(dest.IPv4Bindings.GetAllBindings());
            }
            return result;
        }

        public bool ClearAllStatic()
        {
            // Sends the delete request with destination ID 0 and address 0; the return value is
            // only the send outcome.
            return new Ixnedex.Host.Messages.Tip.DeleteIpv4StaticBindingSRequest
            {
                DestID = 0,
                Ip = new IpAddress(0),
            }.TrySend(Comm.Comm)
            .IsSuccess;
        }

        public bool ClearAllDynamic()
        {
            return new Ixnedex.Host.Messages.Tip.DeleteIpv4DynamicBindingSRequest
            {
                DestID = 0,
                Ip = new IpAddress(0),
            }.TrySend(Comm.Comm)
            .IsSuccess;
        }

        public bool AddBindings(IEnumerable<Dest_Templates.DestIPv4BindingsTemplate.AbsoluteBinding> bindings)
        {
            // All bindings travel in one request; an empty sequence still sends a request that
            // carries no bindings.
            var msg = new AddIpv4BindingsRequest();
            foreach (var binding in bindings)
            {
                msg.Bindings.Add(binding.ToMsgStructure());
            }
            return msg.TrySend(Comm.Comm).IsSuccess;
        }

        protected override bool RevertSingleInner()
        {
            // Fetches every binding with one request; if the send fails, no destination is touched
            // and false is returned.
            var msg = new GetAllIpv4BindingsRequest();
            var sendResult = msg.TrySend(Comm.Comm);
            if (!sendResult.IsSuccess)
            {
                return false;
            }

            var newBindings = sendResult.Response.Bindings.ConvertAll(
                e => Dest_Templates.DestIPv4BindingsTemplate.AbsoluteBinding.FromMsgStructure(e)
                );

            // The same converted list object is handed to every destination, and each destination
            // overwrites its own bindings from it.
            foreach (var dest in Olt.GetAllDests())
            {
                dest.IPv4Bindings.OverwriteAllBindings(newBindings);
            }
            return true;
        }
    }
}
