using System.IO;
using AutoPacker;
using Utilities;
using Xunit;

namespace AutoPacker.Tests
{
    public class Reading : AutoPackable
    {
        [MessageField(PackAttributes.IdField)]
        public byte kind = 7;

        // Sent in a set request, read back from a get response.
        [MessageField(PackAttributes.Param)]
        public ushort level;

        // Sent in a get request only: neither in the set request nor in the get response.
        [MessageField(PackAttributes.GetRequest)]
        public ushort query = 0x5555;

        // A name of another part: a count field the next array takes its length from.
        [MessageField(PackAttributes.Count)]
        public byte count;

        [MessageField]
        public uint[] samples = new uint[0];

        // Takes the rest of the data.
        [MessageField(PackAttributes.Rest)]
        public byte[] trailer = new byte[0];
    }

    public class Shape : AutoPackable, IUsesClassifier
    {
        [MessageField]
        [ClassifiedBy(typeof(ShapeClassifierAttribute))]
        public byte form;
    }

    [ShapeClassifier((byte)1)]
    public class Circle : Shape
    {
        [MessageField]
        public ushort radius;
    }

    [ShapeClassifier]
    public class OtherShape : Shape
    {
        [MessageField(PackAttributes.Rest)]
        public byte[] rest = new byte[0];
    }

    public class ShapeClassifierAttribute : ObjectClassifierAttribute
    {
        public ShapeClassifierAttribute(object classifier) : base(classifier) { }
        public ShapeClassifierAttribute() { }
    }

    // A variable container: the array after the width field takes its count from it (flag bit 7
    // masked off), then an array with a count before it and one taking the rest.
    public class Container : AutoPackable
    {
        [MessageField]
        public ushort leaf;

        [MessageField]
        public byte length;

        [MessageField, CountFieldPrior("length", 0x80)]
        public byte[] val = new byte[0];

        [MessageField(AutoPackAttributes.BY_REF | AutoPackAttributes.AUTO_SIZE | AutoPackAttributes.PREPEND_COUNT)]
        public ushort[] words = new ushort[0];

        [MessageField(AutoPackAttributes.BY_REF | AutoPackAttributes.AUTO_SIZE)]
        public byte[] rest = new byte[0];
    }

    // A length-prefixed body whose status field stops unpacking when it reports a failure.
    public class StatusReport : AutoPackable
    {
        [MessageField, FieldIsTlvLength(0)]
        public byte length;

        [MessageField, ClassifyStopIfError("IsFailure")]
        public byte status;

        [MessageField]
        public ushort value;

        public bool IsFailure() { return status != 0; }
    }

    public class AutoPackerTests
    {
        static byte[] PackSet(AutoPackable message)
        {
            MemoryStream ms = new MemoryStream();
            message.Pack(new BigEndianBinaryWriter(ms), MessageTypes.SetMessage);
            return ms.ToArray();
        }

        [Fact]
        public void PackThenUnpackFollowsTheFieldAttributes()
        {
            Reading sent = new Reading { level = 0x0102, count = 2, samples = new uint[] { 0x0A0B0C0D, 5 }, trailer = new byte[] { 0xEE, 0xFF } };

            byte[] bytes = PackSet(sent);

            Assert.Equal(new byte[] { 7, 0x01, 0x02, 2, 0x0A, 0x0B, 0x0C, 0x0D, 0, 0, 0, 5, 0xEE, 0xFF }, bytes);

            Reading got = new Reading { query = 1 };
            got.Unpack(new BigEndianBinaryReader(new MemoryStream(bytes)), MessageTypes.GetMessage);

            Assert.Equal(0x0102, got.level);
            Assert.Equal(1, got.query);
            Assert.Equal(new uint[] { 0x0A0B0C0D, 5 }, got.samples);
            Assert.Equal(new byte[] { 0xEE, 0xFF }, got.trailer);
        }

        [Fact]
        public void UnpackOfAShortBufferThrows()
        {
            byte[] bytes = PackSet(new Reading { count = 2, samples = new uint[] { 1, 2 } });
            byte[] shortBytes = new byte[bytes.Length - 3];
            System.Array.Copy(bytes, shortBytes, shortBytes.Length);

            Assert.Throws<CouldNotUnpackException>(() =>
                new Reading().Unpack(new BigEndianBinaryReader(new MemoryStream(shortBytes)), MessageTypes.GetMessage));
        }

        [Fact]
        public void UnpackOfAnotherIdentifierThrows()
        {
            byte[] bytes = PackSet(new Reading { kind = 8 });

            Assert.Throws<UnpackedIDWithWrongIdentifier>(() =>
                new Reading().Unpack(new BigEndianBinaryReader(new MemoryStream(bytes)), MessageTypes.GetMessage));
        }

        [Fact]
        public void ArraysAreSizedByTheNamedCountFieldByACountBeforeThemOrByTheRestOfTheData()
        {
            Container sent = new Container { leaf = 0x00AC, length = 0x82, val = new byte[] { 1, 2 }, words = new ushort[] { 0x0304 }, rest = new byte[] { 9 } };

            byte[] bytes = PackSet(sent);

            Assert.Equal(new byte[] { 0x00, 0xAC, 0x82, 1, 2, 1, 0x03, 0x04, 9 }, bytes);

            Container got = new Container();
            got.Unpack(new BigEndianBinaryReader(new MemoryStream(bytes)), MessageTypes.GetMessage);

            Assert.Equal(new byte[] { 1, 2 }, got.val);
            Assert.Equal(new ushort[] { 0x0304 }, got.words);
            Assert.Equal(new byte[] { 9 }, got.rest);
        }

        [Fact]
        public void ClassifierValueChoosesTheSubclass()
        {
            object circle = SendingUtil.Default.AutoUnpackByClassification(typeof(Shape),
                new BigEndianBinaryReader(new MemoryStream(new byte[] { 1, 0x00, 0x2A })), MessageTypes.GetMessage, MessageTypes.OnlyUnpack);
            object other = SendingUtil.Default.AutoUnpackByClassification(typeof(Shape),
                new BigEndianBinaryReader(new MemoryStream(new byte[] { 9, 0x33 })), MessageTypes.GetMessage, MessageTypes.OnlyUnpack);

            Assert.Equal(42, Assert.IsType<Circle>(circle).radius);
            Assert.Equal(new byte[] { 0x33 }, Assert.IsType<OtherShape>(other).rest);
        }

        [Fact]
        public void AFailureStatusStopsUnpackingInsideALengthPrefixedBody()
        {
            object got = SendingUtil.Default.AutoUnpackByClassification(typeof(StatusReport),
                new BigEndianBinaryReader(new MemoryStream(new byte[] { 3, 1, 0x00, 0x00 })), MessageTypes.GetMessage, MessageTypes.OnlyUnpack);

            Assert.Equal(1, Assert.IsType<StatusReport>(got).status);
        }

        [Fact]
        public void EqualsComparesEveryPackedByteAndIsFalseForOtherObjects()
        {
            Assert.True(new Reading { level = 3 }.Equals(new Reading { level = 3 }));
            Assert.False(new Reading { kind = 7 } == new Reading { kind = 8 });
            Assert.False(new Reading().Equals(null));
            Assert.False(new Reading().Equals("text"));
        }
    }
}
