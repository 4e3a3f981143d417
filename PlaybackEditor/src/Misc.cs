using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Windows;
using System.Reflection;
using System.Windows.Forms;
using Tamir.IPLib.Packets;
using Utilities;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;

namespace PlaybackEditor
{
    /// <summary>
    /// Contains functions related to operating on a packet.
    /// I chose to not to put these directly into the State object
    /// because I did not want the state object to be dependent
    /// on a specific library of the Packet object, sans the fact
    /// that the packet is referenced in the state object. 
    /// </summary>
    public static class PacketFunctions
    {
        /// <summary>
        /// Converts the capture timestamp to milliseconds, keeping the fraction: 3 s and 2500 µs
        /// give 3002.5.
        /// </summary>
        public static decimal GetTime( Packet packet )
        {
            return (decimal)packet.Timeval.Seconds * 1000 + (decimal)packet.Timeval.MicroSeconds / 1000.0m;
        }

        /// <summary>
        /// Gets the udp payload for a packet.
        /// </summary>
        public static byte[] GetPayload( UDPPacket udp )
        {
            if ( udp == null )
            {
                return new byte[0];
            }

            // The UDP length field counts the 8-byte header, so the payload is Length - 8 bytes;
            // Data can hold more bytes than that, such as trailing padding.
            if ( udp.Length - 8 == udp.Data.Length )
            {
                // When the sizes already agree, the existing array is returned, not a copy.
                return udp.Data;
            }

            // Only the first Length - 8 bytes are copied, dropping anything past the declared
            // datagram end.
            byte[] buffer = new byte[udp.Length - 8];
            for ( int i = 0; i < buffer.Length; i++ )
            {
                buffer[i] = udp.Data[i];
            }
            return buffer;
        }
    }

    /// <summary>
    /// Finds message-set plug-ins by scanning every DLL in the startup folder for types that
    /// implement IMessageSet.
    /// </summary>
    public static class MessageSetHost
    {
        private static readonly string MessageSetFolderPath = System.Windows.Forms.Application.StartupPath;

        private static List<IMessageSet> messageSets = null;

        public static IList<IMessageSet> GetAllMessageSets()
        {
            // The scan and instantiation run once per process; later calls reuse the cached list,
            // so DLLs added afterwards are not seen.
            if (messageSets == null)
            {
                var assemblies = LoadAssemblies();
                messageSets = GetMessageSets(assemblies);
            }

            // The sort runs on every call and changes the cached list in place, which is also the
            // list handed to callers.
            messageSets.Sort(CompareMessageSets);

            return messageSets;
        }

        /// <summary>
        /// Orders by long name, except that the set whose short name is "tip" always sorts after
        /// every other set.
        /// </summary>
        private static int CompareMessageSets(IMessageSet set1, IMessageSet set2)
        {
            if (set1.ShortName.Equals("tip", StringComparison.CurrentCultureIgnoreCase))
            {
                return 1; // Set 1 will appear last on the list
            }
            else if (set2.ShortName.Equals("tip", StringComparison.CurrentCultureIgnoreCase))
            {
                return -1; // Set 2 will appear last on the list
            }
            else
            {
                return set1.LongName.CompareTo(set2.LongName);
            }
        }


        private static List<Assembly> LoadAssemblies()
        {
            if (!Directory.Exists(MessageSetFolderPath))
            {
                return new List<Assembly>();
            }

            var assemblies = new List<Assembly>();
            foreach (string file in Directory.GetFiles(MessageSetFolderPath, "*.dll"))
            {
                // Every DLL in the folder is loaded, including non-plug-in libraries; a file that
                // fails to load is skipped.
                try
                {
                    assemblies.Add(Assembly.LoadFile(file));
                }
                catch
                { }
            }
            return assemblies;
        }

        private static List<IMessageSet> GetMessageSets(IEnumerable<Assembly> assemblies)
        {
            var messageSets = new List<IMessageSet>();
            foreach (var assembly in assemblies)
            {
                // An assembly whose types cannot be listed or created is skipped, along with any
                // sets it had already added before the failure.
                try
                {
                    foreach (Type type in assembly.GetTypes())
                    {
                        if (type.GetInterfaces().Contains(typeof(IMessageSet)))
                        {
                            messageSets.Add((IMessageSet)Activator.CreateInstance(type));
                        }
                    }
                }
                catch
                { }
            }
            return messageSets;
        }
    }
}
