/*
 * Builds a text from a name, a MAC address and the current time, encrypts it with Rijndael and
 * writes the Base64 result to a file. Main collects the fields, and encrypt derives its key and IV
 * by hashing strings with MD5.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace MAC
{
    public class encodeer
    {   
        static void Main(string[] args)
        {
            // With fewer than two arguments, nothing is written.
            if (args.Length < 2) {
                return;
            }

            string encrypted;
            string name = args[0];
            string MAC_address = args[1]; // MAC address
            // DateTime.Now.ToString uses the current culture's format.
            string Code = MAC_address + "\r\n" + name + "\r\n" + DateTime.Now.ToString();
            encrypted = encrypt(Code, "YOUR_ENCRYPTION_KEY");
            File.WriteAllText("SOLVEVIK.txt", encrypted);
        }
        public static string encrypt(string plainText, string key)
        {
            RijndaelManaged rijndael = new RijndaelManaged();
            MD5CryptoServiceProvider md5Provider = new MD5CryptoServiceProvider();
            byte[] originalBytes = Encoding.Unicode.GetBytes(plainText);
            // MD5 yields 16 bytes, giving a 128-bit key and an IV matching the 16-byte block.
            byte[] keyBytes = md5Provider.ComputeHash(Encoding.Unicode.GetBytes(key));
            byte[] iv = md5Provider.ComputeHash(Encoding.Unicode.GetBytes("SOLVEVIK"));
            ICryptoTransform transform = rijndael.CreateEncryptor(keyBytes, iv);
            // Default padding rounds the UTF-16 byte length up to a multiple of 16.
            byte[] encodedBytes = transform.TransformFinalBlock(originalBytes, 0, originalBytes.Length);
            return Convert.ToBase64String(encodedBytes);
        }
    }
}
