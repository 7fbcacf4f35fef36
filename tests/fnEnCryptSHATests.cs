/*
 * Tests fnEnCryptSHA with xUnit. For each hash width, a fixed three-byte input must give an
 * expected hex digest, and the string function must hash the UTF-8 bytes of a non-ASCII string.
 * All four functions must return null for null input.
 */
using System;
using System.Data.SqlTypes;
using System.Text;
using Xunit;
/// <summary>
/// fnEnCryptSHATests.cs
///Name        : fnEnCryptSHATests
///Utilization : Checks the hash values of fnEnCryptSHA.
/// </summary>
public class fnEnCryptSHATests
{
    static void Check(Func<SqlBinary, SqlBinary> _binary, Func<SqlString, SqlBinary> _string, string _abc)
    {
        Assert.Equal(Convert.FromHexString(_abc), _binary(new byte[] { 0x61, 0x62, 0x63 }).Value);
        // The non-ASCII ü and ß make this assertion fail if the string function encoded text as
        // UTF-16 or anything other than UTF-8.
        Assert.Equal(_binary(Encoding.UTF8.GetBytes("Grüße")).Value, _string("Grüße").Value);
    }
    [Fact]
    public static void Sha256()
    {
        Check(fnEnCryptSHA.GetBinaryToSha256, fnEnCryptSHA.GetStringToSha256, "BA7816BF8F01CFEA414140DE5DAE2223B00361A396177A9CB410FF61F20015AD");
    }
    [Fact]
    public static void Sha512()
    {
        Check(fnEnCryptSHA.GetBinaryToSha512, fnEnCryptSHA.GetStringToSha512, "DDAF35A193617ABACC417349AE20413112E6FA4E89A97EA20A9EEEE64B55D39A2192992A274FC1A836BA3C23A3FEEBBD454D4423643CE80E2A9AC94FA54CA49F");
    }
    [Fact]
    public static void NullGivesNull()
    {
        Assert.True(fnEnCryptSHA.GetStringToSha256(SqlString.Null).IsNull);
        Assert.True(fnEnCryptSHA.GetBinaryToSha256(SqlBinary.Null).IsNull);
        Assert.True(fnEnCryptSHA.GetStringToSha512(SqlString.Null).IsNull);
        Assert.True(fnEnCryptSHA.GetBinaryToSha512(SqlBinary.Null).IsNull);
    }
}
