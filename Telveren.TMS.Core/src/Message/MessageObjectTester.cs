/*
 * Runs from MessageObject's static constructor. It fills a message with known values for each
 * primitive type, a byte array, a nested SubMessageObject and a list, then serializes it and
 * compares fixed byte ranges against expected hex strings. It then parses those bytes back into
 * the same object and compares every field, throwing a plain Exception on any mismatch. The
 * expected offsets assume parts are written in declaration order, with multi-byte values most
 * significant byte first.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Telveren.TMS.Core.Message
{
    public class MessageObjectTester : MessageObject
    {
        /// <summary>
        /// Its size methods ignore their input and return 3 and 1, so each SubMessageObject takes
        /// exactly four bytes.
        /// </summary>
        public class SubMessageObject : MessageObject
        {
            [MsgPart (CalcSizeMeth ="CalcSizeMeth1")]
            public byte[] Test1 { get; set; }
            [MsgPart(CalcSizeMeth = "CalcSizeMeth2")]
            public byte[] Test2 { get; set; }

            public int CalcSizeMeth1(byte[] bytes)
            {
                return 3;
            }

            public int CalcSizeMeth2(byte[] bytes)
            {
                return 1;
            }

            public SubMessageObject() :base()
            {

            }
        }

        [MsgPart ()]
        private byte Byte { get; set; }
        [MsgPart (CalcSizeMeth = "CalcSizeMeth")]
        private byte[] ByteArray { get; set; }
        [MsgPart()]
        private UInt16 UInt16 { get; set; }
        [MsgPart ()]
        private UInt32 UInt32 { get; set; }
        [MsgPart ()]
        private UInt64 UInt64 { get; set; }
        [MsgPart()]
        private Int16 Int16 { get; set; }
        [MsgPart()]
        private Int32 Int32 { get; set; }
        [MsgPart()]
        private Int64 Int64 { get; set; }
        [MsgPart()]
        private float Float { get; set; }
        [MsgPart ()]
        private Double Double { get; set; }

        [MsgPart()]
        private SubMessageObject Sub { get; set; }

        /// <summary>
        /// Names the methods below for the item count and for preparing each item; the count is
        /// fixed at 3 whatever bytes arrive.
        /// </summary>
        [MsgPart (CalcItemCountMeth = "CalcItemCountMeth", PrepareNextListItemMeth = "PrepareNextListItemMeth")]
        private List<MessageObject> TestList { get; set; }

        public int CalcItemCountMeth (byte[] bytes)
        {
            return 3;
        }

        /// <summary>
        /// Each call returns a separate SubMessageObject preset with the two test arrays.
        /// </summary>
        public MessageObject PrepareNextListItemMeth (byte[] bytes)
        {
            var result = new SubMessageObject();
            result.Test1 = this.TestArray1;
            result.Test2 = this.TestArray2;
            return result;
        }

        /// <summary>
        /// Gives the ByteArray part a length of 3, the length of TestByteArray, whatever bytes are
        /// passed.
        /// </summary>
        public int CalcSizeMeth (byte[] bytes)
        {
            return this.TestByteArray.Count();
        }

        private Byte TestByte = 0xAF;
        private byte[] TestByteArray = new byte[] { 0xBE, 0xEA, 0xAA };
        private UInt16 TestUInt16 = 0x0539;
        private UInt32 TestUInt32 = 0x081469D1;
        private UInt64 TestUInt64 = 0x01E1B4AB7027BDE1;
        private Int16 TestInt16 = 0x1CA3;
        private Int32 TestInt32 = 0x2BD7AFCB;
        private Int64 TestInt64 = 0x0A35557DA163BDDB;
        private float TestFloat = 1.57331f;
        private Double TestDouble = 13.37;
        private byte[] TestArray1 = new byte[] { 0xDE, 0xAD, 0xBE };
        private byte[] TestArray2 = new byte[] { 0xEF };


        public MessageObjectTester () : base ()
        {

            this.Sub = new SubMessageObject();
            this.TestList = new List<MessageObject>();

        }
        public void Test()
        {
            this.Byte = TestByte;/* 8Bit; *//* Big Endian (Motorola Format) /MSB - Most Signifiant Bit First /Most significant byte first Network Byte Order/ */
            this.ByteArray = TestByteArray;
            this.UInt16 = TestUInt16;/* 16Bit;*/
            this.UInt32 = TestUInt32;/* 32Bit;*/
            this.UInt64 = TestUInt64;/* 64Bit;*/
            this.Int16 = TestInt16; /* 16Bit;*/
            this.Int32 = TestInt32;/* 32Bit;*/
            this.Int64 = TestInt64;/* 64Bit; */
            this.Float = TestFloat;
            this.Double = TestDouble;

            this.Sub.Test1 = TestArray1;
            this.Sub.Test2 = TestArray2;

            var subTest = new SubMessageObject();
            subTest.Test1 = TestArray1;
            subTest.Test2 = TestArray2;

            // The same instance is added three times.
            this.TestList.Add(subTest);
            this.TestList.Add(subTest);
            this.TestList.Add(subTest);

            // Layout traced by the checks: Byte at 0, the three-byte array at 1, UInt16 at 4,
            // UInt32 at 6, UInt64 at 10, Int16 at 18, Int32 at 20, Int64 at 24, float at 32,
            // double at 36, Sub.Test1 at 44 and Sub.Test2 at 47. The list items follow and are not
            // compared.
            var expArray = this.ByteStream;
            
            if(BitConverter.ToString(expArray.Skip(0).Take(1).ToArray()) != "AF")
                throw new Exception();

            if (BitConverter.ToString(expArray.Skip(1).Take(3).ToArray()) != "BE-EA-AA")
                throw new Exception();

            // 0x0539 must appear as 05-39, high byte first.
            if (BitConverter.ToString(expArray.Skip(4).Take(2).ToArray()) != "05-39")
                throw new Exception();

            if (BitConverter.ToString(expArray.Skip(6).Take(4).ToArray()) != "08-14-69-D1")
                throw new Exception();

            if (BitConverter.ToString(expArray.Skip(10).Take(8).ToArray()) != "01-E1-B4-AB-70-27-BD-E1")
                throw new Exception();

            if (BitConverter.ToString(expArray.Skip(18).Take(2).ToArray()) != "1C-A3")
                throw new Exception();

            if (BitConverter.ToString(expArray.Skip(20).Take(4).ToArray()) != "2B-D7-AF-CB")
                throw new Exception();

            if (BitConverter.ToString(expArray.Skip(24).Take(8).ToArray()) != "0A-35-55-7D-A1-63-BD-DB")
                throw new Exception();

            if (BitConverter.ToString(expArray.Skip(32).Take(4).ToArray()) != "3F-C9-62-39")
                throw new Exception();


            if (BitConverter.ToString(expArray.Skip(36).Take(8).ToArray()) != "40-2A-BD-70-A3-D7-0A-3D")
                throw new Exception();

            if (BitConverter.ToString(expArray.Skip(44).Take(3).ToArray()) != "DE-AD-BE")
                throw new Exception();

            if (BitConverter.ToString(expArray.Skip(47).Take(1).ToArray()) != "EF")
                throw new Exception();


            // Parses the produced bytes back into this same object; every field must then
            // round-trip to its original value, with float and double compared exactly.
            this.ByteStream = expArray;
            
            if (this.Byte != TestByte)
                throw new Exception();

            if (!this.ByteArray.SequenceEqual(TestByteArray))
                throw new Exception();

            if (this.UInt16 != TestUInt16)
                throw new Exception();

            if (this.UInt32 != TestUInt32)
                throw new Exception();

            if (this.UInt64 != TestUInt64)
                throw new Exception();

            if (this.Int16 != TestInt16)
                throw new Exception();

            if (this.Int32 != TestInt32)
                throw new Exception();
            if (this.Int64 != TestInt64)
                throw new Exception();
            if (this.Float != TestFloat)
                throw new Exception();
            if (this.Double != TestDouble)
                throw new Exception();
            if (!this.Sub.Test1.SequenceEqual(TestArray1))
                throw new Exception();
            if (!this.Sub.Test2.SequenceEqual(TestArray2))
                throw new Exception();
            
        }
    }
}
