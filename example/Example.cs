/*
 * Hashes each command-line argument with both SHA-256 and SHA-512 through fnEnCryptSHA and prints
 * one tab-separated line holding the argument and both hashes. Arguments starting with 0x are read
 * as hex bytes and go to the binary functions. All others go to the string functions, with the
 * exact text NULL becoming SqlString.Null.
 */
#:project ../src/Security.csproj
using System.Data.SqlTypes;
/// <summary>
/// Example.cs
///Name        : Example
///Utilization : Stands in for SQL Server, hashing each argument as a query would.
/// </summary>
public class Example
{
    public static void Main(string[] _args)
    {
        foreach (string _arg in _args)
        {
            SqlBinary _sha256, _sha512;
            if (_arg.StartsWith("0x"))
            {
                // An odd digit count or a non-hex character makes FromHexString throw, which ends
                // the whole run.
                byte[] _bin = Convert.FromHexString(_arg.Substring(2));
                _sha256 = fnEnCryptSHA.GetBinaryToSha256(_bin);
                _sha512 = fnEnCryptSHA.GetBinaryToSha512(_bin);
            }
            else
            {
                SqlString _str = _arg == "NULL" ? SqlString.Null : _arg;
                _sha256 = fnEnCryptSHA.GetStringToSha256(_str);
                _sha512 = fnEnCryptSHA.GetStringToSha512(_str);
            }
            Console.WriteLine(_arg + "\t" + Show(_sha256) + "\t" + Show(_sha512));
        }
    }
    public static string Show(SqlBinary _hash)
    {
        return _hash.IsNull ? "NULL" : "0x" + Convert.ToHexString(_hash.Value);
    }
}
