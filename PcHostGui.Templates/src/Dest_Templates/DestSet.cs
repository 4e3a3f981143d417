/*
 * Holds a list of destination templates and a mode, and regenerates their paths. In MultiDest mode
 * the first destination gets new paths on its own and each later one is given the first
 * destination's params as a reference. In Single and MultiLink modes each destination is handled
 * independently. Default builds one destination with one link and one path, so GetCommonLinkMac
 * has a first link to read.
 */
using System;
using System.Collections.Generic;

namespace PcHostGui.Templates.Dest_Templates
{
    public class DestSet : Utilities.ExtensibleObject.ExtensibleObject
    {
        public List<DestTemplate> Dests { get; set; }
        public enum Type
        {
            Single,
            MultiLink, 
            MultiDest
        };
        public Type CurrentType { get; set; }

        public static DestSet Default
        {
            get
            {
                DestSet ds = new DestSet();
                ds.Dests.Add(new DestTemplate());
                ds.Dests[0].Params.Links.Add(new Dest_Templates.DestParamsTemplate.DestLink());
                ds.Dests[0].Params.Links[0].Paths.Add(new Dest_Templates.DestParamsTemplate.DestPath());
                return ds;
            }
        }

        public DestSet()
        {
            Dests = new List<DestTemplate>();
            CurrentType = Type.Single;
        }

        public Utilities.MacAddress GetCommonLinkMac() 
        {
            // Only the first link of the first destination is read; null is returned when either
            // list is empty.
            if (Dests.Count > 0 && Dests[0].Params.Links.Count > 0)
                return Dests[0].Params.Links[0].LinkMac;
            else
                return null;
        }

        public void SetNewPaths() 
        {
            if (CurrentType == Type.MultiDest)
                SetMultiDestNewPaths();
            else
            {
                foreach (var j in Dests)
                {
                    j.Params.SetNewPaths();
                }
            }
        }

        public void ForceNewPaths()
        {
            if (CurrentType == Type.MultiDest)
                ForceMultiDestNewPaths();
            else
            {
                foreach (var j in Dests)
                {
                    j.Params.ForceNewPaths();
                }
            }
        }
        

        private void SetMultiDestNewPaths()
        {
            if (Dests.Count > 0)
            {
                Dests[0].Params.SetNewPaths();
                // Index 0 was regenerated just above, so the loop starts at 1 and passes the first
                // destination's params to the rest; an empty list does nothing.
                for (int i = 1; i < Dests.Count; i++)
                {
                    Dests[i].Params.SetNewPaths(Dests[0].Params);
                }
            }
        }

        private void ForceMultiDestNewPaths()
        {
            if (Dests.Count > 0)
            {
                // Same order as SetMultiDestNewPaths: the first destination must be forced before
                // the others are forced against it.
                Dests[0].Params.ForceNewPaths();
                for (int i = 1; i < Dests.Count; i++)
                {
                    Dests[i].Params.ForceNewPaths(Dests[0].Params);
                }
            }
        }

    }
}
