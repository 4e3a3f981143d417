/*
 * Holds a reported byte and eight 16-bit threshold values as a PackedClass.
 */
using System;
using AutoPacker;
using OltCommunicationLib;
using Utilities;

namespace OltMessages
{
public class OamTelbezoDbaQueueSet  : PackedClass
{
    public byte reported;
    public UInt16[] thresholds = new UInt16[8];
}
}
