using Xunit;
using Zaldavex.Base;
using Zaldavex.Base.Objects;

namespace Zaldavex.Tests
{
    public class Record : ZaldavexObject
    {
        public static ZaldavexType ZaldavexType = CacheType(typeof(Record));

        [ZaldavexString]
        public QuotedString Name { get; set; } = new QuotedString();

        [ZaldavexString(ExpectExact = true)]
        public string Separator { get; set; } = "=";

        [ZaldavexString]
        public UnsignedIntObject Number { get; set; } = new UnsignedIntObject();

        [ZaldavexByte]
        public ushort Id { get; set; }

        [ZaldavexByteLE]
        public uint Value { get; set; }

        public Record() : base(ZaldavexType) { }
    }

    public class Checked : ZaldavexObject   // as text a number other than 0, as bytes an id other than 0
    {
        public static ZaldavexType ZaldavexType = CacheType(typeof(Checked));

        [ZaldavexString]
        public UnsignedIntObject Number { get; set; } = new UnsignedIntObject();

        [ZaldavexByte]
        public ushort Id { get; set; }

        public Checked() : base(ZaldavexType) { }

        public override bool ValidateString() { return "0" != Number.Number; }

        public override bool ValidateBytes() { return 0 != Id; }
    }

    public class ZaldavexTests
    {
        [Fact]
        public void ObjectSerialisesToStringAndBytesAndParsesBack()
        {
            var record = new Record { String = "'width'=120" };
            Assert.Equal("width", record.Name.Value);
            Assert.Equal("120", record.Number.Number);
            Assert.Equal("'width'=120", new Record { Name = record.Name, Number = record.Number }.String);

            var bytes = new Record { Id = 0x1234, Value = 0xA1B2C3D4 }.Bytes;
            Assert.Equal(new byte[] { 0x12, 0x34, 0xD4, 0xC3, 0xB2, 0xA1 }, bytes);
            var parsed = new Record { Bytes = bytes };
            Assert.Equal(0x1234, parsed.Id);
            Assert.Equal(0xA1B2C3D4, parsed.Value);
        }

        [Fact]
        public void TextThatDoesNotFitIsRefused()
        {
            Assert.False(new Record().TryParse("'width':120"));
            Assert.False(new Record().TryParse("'width=120"));
        }

        [Fact]
        public void ContentThatFailsItsValidationIsRefused()
        {
            Assert.True(new Checked().TryParse("7"));
            Assert.False(new Checked().TryParse("0"));
            Assert.Equal(5, new Checked { Bytes = new byte[] { 0, 5 } }.Id);
            Assert.ThrowsAny<System.Exception>(() => new Checked { Bytes = new byte[] { 0, 0 } });
        }
    }
}
