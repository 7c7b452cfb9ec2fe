/*
 * Reads the file at the given path and returns its Intel HEX data records as a list.
 */
using System.Collections.Generic;

namespace InstrumentUtility.IntelHex
{
    public interface IIntelHexRecordFileReader
    {
        List<IntelHexDataRecord> GetDataRecords(string filePath);
    }
}
