/*
 * Computes SHA-256 or SHA-512 digests of SQL strings or binaries, as static methods callable from
 * SQL Server CLR code. Each method first tests its argument for SQL NULL and returns null without
 * hashing; otherwise string inputs are turned into UTF-8 bytes and binary inputs are hashed as
 * stored, with no state shared between calls.
 */
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using Microsoft.SqlServer.Server;
using System.Security.Cryptography;
/// <summary>
/// fnEnCryptSHA.cs 
///Name        : fnEnCryptSHA
///Utilization : Calculates the hash value of a given string or binary.
/// </summary>
public class fnEnCryptSHA 
{
	[Microsoft.SqlServer.Server.SqlFunction]
    public static SqlBinary GetStringToSha256(SqlString _str)
    {
        if (!_str.IsNull)
        {
            // UTF-8 turns "abc" into the three bytes 61 62 63, so this digest differs from one
            // taken over the UTF-16 bytes of the same text.
            byte[] _data = System.Text.Encoding.UTF8.GetBytes(_str.ToString());
            SHA256Managed sha256 = new SHA256Managed();
            byte[] _hash = sha256.ComputeHash(_data);
            // A SHA-256 digest is 32 bytes long.
            return new SqlBinary(_hash);
        }
        else
            return null;
    }
    public static SqlBinary GetBinaryToSha256(SqlBinary _bin)
    {
        if (!_bin.IsNull)
        {
            byte[] _data = _bin.Value;
            SHA256Managed sha256 = new SHA256Managed();
            byte[] _hash = sha256.ComputeHash(_data);
            return new SqlBinary(_hash);
        }
        else
            return null;
    }
    public static SqlBinary GetStringToSha512(SqlString _str)
    {
        if (!_str.IsNull)
        {
            byte[] _data = System.Text.Encoding.UTF8.GetBytes(_str.ToString());
            SHA512Managed sha512 = new SHA512Managed();
            byte[] _hash = sha512.ComputeHash(_data);
            // A SHA-512 digest is 64 bytes long.
            return new SqlBinary(_hash);
        }
        else
            return null;
    }
    public static SqlBinary GetBinaryToSha512(SqlBinary _bin)
    {
        if (!_bin.IsNull)
        {
            byte[] _data = _bin.Value;
            SHA512Managed sha512 = new SHA512Managed();
            byte[] _hash = sha512.ComputeHash(_data);
            return new SqlBinary(_hash);
        }
        else
            return null;
    }
};
