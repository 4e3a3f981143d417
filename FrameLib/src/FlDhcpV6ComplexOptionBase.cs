using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.IO;
using Utilities;

namespace FrameLib
{
    /// <summary>
    /// A DHCPv6 option that carries other options after its own fields (IA_NA, IA_TA, IA_PD,
    /// IA address, IA prefix). OptionLength counts the own fields (GetBaseLength) plus the nested
    /// options.
    /// </summary>
    public abstract class FlDhcpV6ComplexOptionBase : FlDhcpV6OptionBase
    {
        [Editor(typeof(CustomUiTypeEditor), typeof(UITypeEditor))]
        public List<FlDhcpV6OptionBase> Options { get; private set; }

        protected FlDhcpV6ComplexOptionBase()
        {
            Options = new List<FlDhcpV6OptionBase>();
        }

        public void AddOption(FlDhcpV6OptionBase newOption)
        {
            Options.Add(newOption);
        }

        /// <summary>
        /// Bytes of the option's own fields between the option header and the nested options.
        /// </summary>
        internal abstract UInt16 GetBaseLength();

        /// <summary>
        /// Fills the nested options.
        /// </summary>
        public override void FillDynamicFields()
        {
            foreach (FlDhcpV6OptionBase option in Options)
            {
                option.FillDynamicFields();
            }
        }

        /// <summary>
        /// Packed size of the nested options, their headers included.
        /// </summary>
        protected UInt16 GetOptionsLength()
        {
            MemoryStream ms = new MemoryStream();
            BinaryWriter b = new BinaryWriter(ms);
            PackOptions(b);
            b.Close();
            return (UInt16)ms.ToArray().Length;
        }

        protected void PackOptions(BinaryWriter b)
        {
            foreach (FlDhcpV6OptionBase option in Options)
            {
                option.Pack(b);
            }
        }

        /// <summary>
        /// Reads the nested options that fill the rest of OptionLength. Options that are not
        /// handled are skipped by their length.
        /// </summary>
        protected void UnpackOptions(BinaryReader b)
        {
            Options.Clear();
            int bytesLeft = OptionLength - GetBaseLength();
            while (bytesLeft >= 4)
            {
                ushort optCode = b.ReadUInt16();
                ushort optLength = b.ReadUInt16();
                FlDhcpV6OptionBase option = null;
                if (IsSupportedOption(optCode))
                {
                    // UnpackOption steps back over the code itself, so leave the stream at the
                    // length field.
                    b.BaseStream.Position -= 2;
                    option = UnpackOption(b, (FlDhcpV6OptCodes)optCode);
                    if (option == null)
                    {
                        b.BaseStream.Position += 4;
                    }
                }
                if (option == null)
                {
                    b.ReadBytes(optLength);
                }
                else
                {
                    Options.Add(option);
                }
                bytesLeft -= optLength + 4;
            }
        }
    }
}
