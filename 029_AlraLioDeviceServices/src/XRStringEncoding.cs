using System;

namespace AlraLio.DeviceServices
{
    /// <summary>
    /// Values are native encoding identifiers, not a sequence; the hex and decimal forms must stay
    /// exactly as written.
    /// </summary>
    [Serializable]
    public enum XRStringEncoding
    {
        /*!
         @const  XRStringEncodingMacRoman
         Modified version of the ASCII encoding without some punctuation
         */
        MacRoman = 0x6F,

        /*!
         @const  XRStringEncodingISOLatin1
         ISO/IEC 8859 Latin Alphabet No. 1
         */
        ISOLatin1 = 19,

        /*!
         @const  XRStringEncodingASCII
         A 7 bit, binary encoding with 94 printable characters */
        ASCII = 0x14,

        /*!
         @const  XRStringEncodingUTF8
         A 1 to 4 byte variable width encoding supporting all unicode characters
         */
        UTF8 = 0x0,

        /*!
         @const  XRStringEncodingUTF16
         A 2 bye encoding for all unicode characters, with a BOM
         */
        UTF16 = 0x1,

        /*!
         @const  kCFStringEncodingUTF16BE
         A 2 byte encoding for all unicode characters, with a Big-Endian byte ordering
         */
        UTF16BE = 0x2,

        /*!
         @const  XRStringEncodingUTF16LE
         A 2 byte encoding for all unicode characters, with a Little-Endian byte ordering
         */
        UTF16LE = 0x3,

        /*!
         @const  XRStringEncodingUTF32
         A 4 byte encoding
         */
        UTF32 = 0x4,
    }
}
