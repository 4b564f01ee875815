/*
 * Converts between hash algorithms and a text form: a one-letter prefix followed by lowercase hex.
 * M marks MD5, and S marks both SHA-256 and SHA-512, which are told apart only by length. The two
 * lookup methods recognise a string by its length and prefix; FormatHashString builds such a
 * string from raw digest bytes.
 */
using System;
using System.Linq;
using System.Security.Cryptography;

namespace Welsario.Framework.DbSchema
{
    /// <summary>
    /// Working with database hash value strings.
    /// </summary>
    public static class DbHashStringHelper
    {
        /// <summary>
        /// Identify and return hash algorithm type by hash value string from server.
        /// </summary>
        public static Type HashAlgorithmType(string dbHashString)
        {
            // The length includes the prefix: 33 = 1 + 16 bytes × 2 hex digits, and likewise 65
            // for 32 bytes and 129 for 64. ToUpper lets a lowercase prefix match, only length and
            // prefix are checked, and a null string throws at Length.
            if ((dbHashString.Length == 33) && dbHashString.ToUpper().StartsWith("M"))
            {
                return typeof(MD5);
            }
            if ((dbHashString.Length == 65) && dbHashString.ToUpper().StartsWith("S"))
            {
                return typeof(SHA256);
            }
            if ((dbHashString.Length == 129) && dbHashString.ToUpper().StartsWith("S"))
            {
                return typeof(SHA512);
            }
            throw new Exception(
                    $"Невозможно определить поставщика хеш-алгоритма по виду строки '{dbHashString}'"
                    ).SetEventUID("{2E323034-20CE-4E6E-A533-2B99D489C9A2}");
        }

        /// <summary>
        /// For given hash value string creates a corresponding hash algorithm instance.
        /// </summary>
        public static HashAlgorithm HashAlgorithm(string dbHashString)
        {
            // Uses the same recognition as HashAlgorithmType but returns a new algorithm instance,
            // which the caller owns and should dispose.
            if ((dbHashString.Length == 33) && dbHashString.ToUpper().StartsWith("M"))
            {
                return new MD5CryptoServiceProvider();
            }
            if ((dbHashString.Length == 65) && dbHashString.ToUpper().StartsWith("S"))
            {
                return new SHA256CryptoServiceProvider();
            }
            if ((dbHashString.Length == 129) && dbHashString.ToUpper().StartsWith("S"))
            {
                return new SHA512CryptoServiceProvider();
            }
            throw new Exception(
                    $"Невозможно определить поставщика хеш-алгоритма по виду строки '{dbHashString}'"
                    ).SetEventUID("{2E323034-20CE-4E6E-A533-2B99D489C9A2}");
        }

        public static string FormatHashString(Type typeOfHashAlgorithm, byte[] data)
        {
            if (typeOfHashAlgorithm == null)
            {
                throw new ArgumentNullException("typeOfHashAlgorithm").SetEventUID("{D0AF1F36-9D28-472D-A003-62B3F68D9F61}");
            }

            if (data == null)
            {
                throw new ArgumentNullException("data").SetEventUID("{86869D51-8F26-4CD6-9AE5-888422FE6AB2}");
            }

            // IsSubclassOf is false for the type itself, so a derived type such as
            // MD5CryptoServiceProvider matches here, while typeof(MD5) itself falls through to the
            // final exception.
            if (typeOfHashAlgorithm.IsSubclassOf(typeof(MD5)))
            {
                if (data.Length != 16)
                {
                    throw new Exception(
                        $"Ожидается 16 байта в хеш-данных поставщика хеш-алгоритма '{typeOfHashAlgorithm}'."
                        ).SetEventUID("35786e54-2138-4ec0-a635-9ee9e02d9af4");
                }
                // Each byte becomes two lowercase hex digits; for example, bytes starting 0x0A,
                // 0xFF give "M0aff…", which is 33 characters in all for 16 bytes.
                return $"M{string.Join("", data.Select(b => b.ToString("x2")).ToArray())}";
            }
            if (typeOfHashAlgorithm.IsSubclassOf(typeof(SHA256)))
            {
                if (data.Length != 32)
                {
                    throw new Exception(
                        $"Ожидается 32 байта в хеш-данных поставщика хеш-алгоритма '{typeOfHashAlgorithm}'."
                        ).SetEventUID("36696c07-4f9a-4f6a-a2df-98e639b45c22");
                }
                return $"S{string.Join("", data.Select(b => b.ToString("x2")).ToArray())}";
            }
            if (typeOfHashAlgorithm.IsSubclassOf(typeof(SHA512)))
            {
                if (data.Length != 64)
                {
                    throw new Exception(
                        $"Ожидается 64 байта в хеш-данных поставщика хеш-алгоритма '{typeOfHashAlgorithm}'."
                        ).SetEventUID("f9273b41-09bd-409b-adc2-129fa8e99ec2");
                }
                // This uses the same S prefix as SHA-256, so only the 129-character length
                // distinguishes it when the string is read back.
                return $"S{string.Join("", data.Select(b => b.ToString("x2")).ToArray())}";
            }
            throw new Exception(
                $"Неподдерживаемый тип поставщика хеш-алгоритма '{typeOfHashAlgorithm}'."
                ).SetEventUID("{D6466EDF-7ABB-45EB-B298-4D3C93C4B9AC}");
        }
    }
}
