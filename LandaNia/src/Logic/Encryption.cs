using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace LandaNia.Logic
{
	public class Encryption
	{
		/// <summary>
		/// Encrypts the UTF-16 bytes of the text with the algorithm's current Key and IV and
		/// returns them as a hex string; a null text or algorithm gives an empty string.
		/// </summary>
		static public string Encrypt(string textToEncrypt, SymmetricAlgorithm algorithm)
		{
			if(algorithm != null && textToEncrypt!=null)
			{
				ICryptoTransform encryptor = algorithm.CreateEncryptor(algorithm.Key, algorithm.IV);
				MemoryStream ms = new MemoryStream();
			
				// prepare the encryption stream. CryptoStreamMode.Write = write only access to stream
				CryptoStream decStream = new CryptoStream(ms, encryptor,CryptoStreamMode.Write);

				Encoding unicode = new UnicodeEncoding();			
				// convert the text to encrypt to a byte array
				byte[] fromEncrypt = unicode.GetBytes(textToEncrypt);

				// write the encrypted bytes to the memory stream
				decStream.Write(fromEncrypt, 0, fromEncrypt.Length);               
				// Pads and writes the last block; without it the trailing partial block would be
				// missing from the output.
				decStream.FlushFinalBlock();

				// convert the encrypted stream of the memory stream to a byte array
				return LandaNia.Logic.Conversion.ByteArrayToHexString(ms.ToArray());				
			}
			return "";
		}

		/// <summary>
		/// Reverses Encrypt, so the same Key and IV must be set; a null input or algorithm gives an
		/// empty string.
		/// </summary>
		static public string Decrypt(string encryptedText, SymmetricAlgorithm algorithm)
		{
			if(encryptedText != null && algorithm != null)
			{
				ICryptoTransform decryptor = algorithm.CreateDecryptor(algorithm.Key, algorithm.IV);

				byte[] fromEncrypt = Conversion.HexStringToByteArray(encryptedText);

				MemoryStream ms = new MemoryStream(fromEncrypt);

				CryptoStream decStream = new CryptoStream(ms, decryptor, CryptoStreamMode.Read);

				// The ciphertext length is an upper bound for the plaintext, so unused trailing
				// bytes stay zero.
				byte[] FromEncryptedStream = new Byte[fromEncrypt.Length];   // array to store the decrypted bytes
				decStream.Read(FromEncryptedStream,0, FromEncryptedStream.Length); // read the decrypted bytes

				Encoding unicode = new UnicodeEncoding();  // prepare UnicodeEncoding in order to convert the bytes to normal strings
				// Strips the zero characters left by the oversized buffer, which also removes any
				// NUL characters that were in the original text.
				return unicode.GetString(FromEncryptedStream).Replace("\0","");
			}					
			return "";				
		}
	}
}
