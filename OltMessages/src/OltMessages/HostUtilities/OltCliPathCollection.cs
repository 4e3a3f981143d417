/*
 * Indexes path pairs parsed from the olt command line, so an endpoint can be found by its id or by
 * any allocated fifo it holds. The constructor fills both tables once. Each public lookup checks
 * its key first and throws ManagementException when the key is absent. A later path or fifo with a
 * repeated key replaces the earlier one.
 */
using System.Collections;
using Utilities;

namespace OltMessages.HostUtilities
{
    /// <summary>
    /// Lookup of paths parsed from the olt cli, by path id and by fifo
    /// </summary>
    public class OltCliPathCollection
    {
        private OltCliPathInfo[] paths;
        private Hashtable queueToPath = new Hashtable();
        private Hashtable pathToEndpoint = new Hashtable();

        public OltCliPathCollection(OltCliPathInfo[] paths)
        {
            this.paths = paths;

            foreach (OltCliPathInfo path in paths)
            {
                pathToEndpoint[path.a.id] = path.a;
                pathToEndpoint[path.b.id] = path.b;

                foreach (OltCliFifoInfo fifo in path.a.fifos)
                {
                    if (fifo.fifoAllocated)
                    {
                        queueToPath[fifo.fifo] = path.a.id;
                    }
                }

                foreach (OltCliFifoInfo fifo in path.b.fifos)
                {
                    if (fifo.fifoAllocated)
                    {
                        queueToPath[fifo.fifo] = path.b.id;
                    }
                }
            }
        }

        private void PathExists(ushort path)
        {
            if (!pathToEndpoint.ContainsKey(path))
            {
                throw new ManagementException("Could not find path " + path + " in collection");
            }
        }

        private void FifoExists(ushort fifo)
        {
            if (!queueToPath.ContainsKey(fifo))
            {
                throw new ManagementException("Could not find fifo " + fifo + " in collection");
            }
        }

        public OltCliPathInfo GetPath(ushort path)
        {
            PathExists(path);
            return GetPathPriv(path);
        }

        public OltCliPathInfo GetPathForFifo(ushort fifo)
        {
            FifoExists(fifo);
            return GetPathPriv((ushort)queueToPath[fifo]);
        }

        public OltCliPathEndpoint GetEndpoint(ushort path)
        {
            PathExists(path);
            return (OltCliPathEndpoint)pathToEndpoint[path];
        }

        public OltCliPathEndpoint GetEndpointForFifo(ushort fifo)
        {
            FifoExists(fifo);
            return (OltCliPathEndpoint)pathToEndpoint[(ushort)queueToPath[fifo]];
        }

        /// <summary>
        /// Returns the very array given to the constructor, so changes made to it show here but not
        /// in the lookup tables.
        /// </summary>
        public OltCliPathInfo[] GetAllPaths()
        {
            return paths;
        }

        /// <summary>
        /// Rebuilds a pair from the parity of the id rather than from the stored pairs: odd 7 gives
        /// (6, 7) and even 6 gives (6, 7). A partner id missing from the table gives a null
        /// endpoint.
        /// </summary>
        private OltCliPathInfo GetPathPriv(ushort path)
        {
            OltCliPathInfo info;
            if (path % 2 == 1)
            {
                info = new OltCliPathInfo((OltCliPathEndpoint)pathToEndpoint[(ushort)(path - 1)], (OltCliPathEndpoint)pathToEndpoint[path]);
            }
            else
            {
                info = new OltCliPathInfo((OltCliPathEndpoint)pathToEndpoint[path], (OltCliPathEndpoint)pathToEndpoint[(ushort)(path + 1)]);
            }
            return info;
        }
    }
}
