/*
 * Runs NUnit checks on IntelHexRecordFileReader.GetDataRecords using sample files in a TestData
 * folder. One valid file must yield a known record count and a known first record. Two malformed
 * files must throw with exact messages.
 */
using InstrumentUtility.IntelHex;
using NUnit.Framework;
using System;

namespace InstrumentUtility.IntelHex {
    [TestFixture]
    public class TestIntelHexRecordFileReader {
        // ------------------- public
        [SetUp]
        public void SetUp() {
            // A fresh reader is built before each test, so no state carries over between tests.
            instance = new IntelHexRecordFileReader();
        }

        [Test]
        public void test_LoadValidFirmwareFile() {
            // The path is relative to the current working directory and uses a backslash
            // separator, so the test only finds its file when run from a directory that holds
            // TestData.
            var /* List<IntelHexDataRecord> */ records = instance.GetDataRecords(@"."+@"\TestData\CapricornFirmwareFile.hex");
            Assert.AreEqual(26370, records.Count);
            Assert.AreEqual(0, records[0].Address);
            Assert.AreEqual(16, records[0].NumBytes);
            var /* byte[] */ recordData = new byte[] { 0x18, 0xF0, 0x9F, 0xE5, 0x18, 0xF0, 0x9F, 0xE5, 0x18, 0xF0, 0x9F, 0xE5,0x18, 0xF0, 0x9F, 0xE5};
            // NUnit compares arrays element by element, so the first record's 16 payload bytes
            // must match in order.
            Assert.AreEqual(recordData, records[0].Data);
        }

        [Test]
        public void test_BadFormatFileMissingColon() {
            try {
                instance.GetDataRecords(@"."+@"\TestData\MissingColon.hex");
                // If nothing is thrown, Assert.Fail's own exception lands in the catch below, and
                // the test still fails because its message differs.
                Assert.Fail("should have thrown");
            }
            catch (Exception exception) {
                // The message must match exactly, including the offending line echoed in brackets,
                // so any change to the reader's error wording breaks this test.
                Assert.AreEqual("invalid beginning of Intel Hex file for line [1000300048340010AC340010002000100000000014]",exception.Message);
            }
        }

        [Test]
        public void test_BadFormatFileWrongSize() {
            try {
                instance.GetDataRecords(@"."+@"\TestData\BadSize.hex");
                Assert.Fail("should have thrown");
            }
            catch (Exception exception) {
                // Same exact-match rule for the size check: the whole rejected line appears inside
                // the brackets.
                Assert.AreEqual("invalid Intel Hex format for line [:1A0040004000030000000410000000000000000059]",exception.Message);
            }
        }
        
        // ------------------- private
        private IntelHexRecordFileReader instance;
    }
}
