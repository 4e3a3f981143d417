using System;
using System.Linq;
using AutoPacker;
using Utilities;
using MeldeRo;

namespace VelvaLin.Developer
{
    /// <summary>
    /// LUE data port read results
    /// </summary>
    [Comment("LUE data port read result structure")]
    [MessageVisibility(MessageVisibility.Developer)]
    public class DpReadResult : TkAutoConstruct
    {
        /// <summary>
        /// Index
        /// </summary>
        [Comment("Index")]
        [MessageField(PackAttributes.Packable | PackAttributes.AlwaysPacked)]
        public ushort index;
        /// <summary>
        /// Result
        /// </summary>
        [Comment("Data result")]
        [MessageField(PackAttributes.Packable | PackAttributes.AlwaysPacked)]
        [TkFixedLength(4)]
        [DisplayInfo(DisplayModeInfo.AsHex)]
        public TkFixedList<uint> result;
    }

    /// <summary>
    /// Data port write
    /// </summary>
    [MessageVisibility(MessageVisibility.Developer)]
    [TkMessageClassifier(333, MessageTypes.Set)]
    [Comment("Write to an LUE data port")]
    public class LueDpWrite : TkMessage
    {
        /// <summary>
        /// Table select
        /// </summary>
        [Comment("LUE table to write to")]
        [MessageField(PackAttributes.Compressed | PackAttributes.Index | PackAttributes.AlwaysPacked | PackAttributes.Key)]
        public LueDataPortTableSel table;
        /// <summary>
        /// RAM number
        /// </summary>
        [Comment("LUE RAM to write to")]
        [MessageField(PackAttributes.Compressed | PackAttributes.Index | PackAttributes.AlwaysPacked | PackAttributes.Key)]
        public LueRamNum ram;
        /// <summary>
        /// Address
        /// </summary>
        [Comment("Address to write to")]
        [MessageField(PackAttributes.Compressed | PackAttributes.Index | PackAttributes.AlwaysPacked | PackAttributes.Key)]
        public ushort addr;
        /// <summary>
        /// Value to write
        /// </summary>
        [Comment("Data to write")]
        [MessageField(PackAttributes.Settable | PackAttributes.Gettable | PackAttributes.Packable | PackAttributes.Required | PackAttributes.AlwaysPacked)]
        [TkFixedLength(4)]
        public TkFixedList<uint> toWrite;
    }

    /// <summary>
    /// Data port read
    /// </summary>
    [MessageVisibility(MessageVisibility.Developer)]
    [Comment("Read from an LUE data port")]
    [TkMessageClassifier(332, MessageTypes.Get)]
    public class LueDpRead : TkMessage
    {
        /// <summary>
        /// Tabel select
        /// </summary>
        [Comment("LUE table to read from")]
        [MessageField(PackAttributes.Compressed | PackAttributes.Index | PackAttributes.AlwaysPacked | PackAttributes.Key)]
        public LueDataPortTableSel table;
        /// <summary>
        /// RAM number
        /// </summary>
        [Comment("LUE RAM to read from")]
        [MessageField(PackAttributes.Compressed | PackAttributes.Index | PackAttributes.AlwaysPacked | PackAttributes.Key)]
        public LueRamNum ram;
        /// <summary>
        /// Starting index
        /// </summary>
        [Comment("Starting index for read")]
        [MessageField(PackAttributes.Compressed | PackAttributes.Index | PackAttributes.AlwaysPacked | PackAttributes.Key)]
        public ushort indexStart;
        /// <summary>
        /// Ending index
        /// </summary>
        [Comment("Endind index for read")]
        [MessageField(PackAttributes.Compressed | PackAttributes.Index | PackAttributes.AlwaysPacked | PackAttributes.Key)]
        public ushort indexEnd;
        /// <summary>
        /// Results
        /// </summary>
        [Comment("Results data from the LUE")]
        [MessageField(PackAttributes.Settable | PackAttributes.Gettable | PackAttributes.Packable | PackAttributes.Required | PackAttributes.AlwaysPacked)]
        public TkContinuousList<DpReadResult> results;
    }
}
