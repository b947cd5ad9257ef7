using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Torriro.Common {

	/**
	 * The Encryption class provides methods for encrypting and decrypting strings.
	 */
	public class Encryption {
		private static readonly byte[] encryptionKey = {1, 2, 3, 4, 5, 6, 7, 8};
		private static readonly byte[] encryptionIV = {1, 2, 3, 4, 5, 6, 7, 8};

		#region Encryption/Decryption Methods

		/*
		 * Encrypts a string.
		 */
		public static string Encrypt(string plainText) {
			if (plainText.Length < 1)
				return string.Empty;
			
			// create our crytography objects
			DESCryptoServiceProvider des = new DESCryptoServiceProvider();
			des.Key = encryptionKey;
			des.IV = encryptionIV;
			MemoryStream memStream = new MemoryStream();
			CryptoStream cryptoStream = new CryptoStream(memStream, des.CreateEncryptor(), CryptoStreamMode.Write);
			StreamWriter streamWriter = new StreamWriter(cryptoStream);

			// encrypt
			streamWriter.WriteLine(plainText);

			// clean up
			streamWriter.Close();
			cryptoStream.Close();
			byte[] encrypted = memStream.ToArray();
			memStream.Close();

			char[] encryptedChars = new char[encrypted.Length];
			for (int i=0; i<encrypted.Length; ++i)
				encryptedChars[i] = (char) encrypted[i];

			return new string(encryptedChars);
		}

		/*
		 * Decrypts a string.
		 */
		public static string Decrypt(string cypherText) {
			if (cypherText.Length < 1)
				return String.Empty;
			
			// create our crytography objects
			DESCryptoServiceProvider des = new DESCryptoServiceProvider();
			des.Key = encryptionKey;
			des.IV = encryptionIV;

			byte[] transformedBytes = new byte[cypherText.Length];
			for (int i=0; i<cypherText.Length; ++i)
				transformedBytes[i] = (byte) cypherText[i];
			MemoryStream memStream = new MemoryStream(transformedBytes);
			CryptoStream cryptoStream = new CryptoStream(memStream, des.CreateDecryptor(), CryptoStreamMode.Read);
			StreamReader streamReader = new StreamReader(cryptoStream);

			// decrypt
			string decrypted = streamReader.ReadLine();

			// clean up
			streamReader.Close();
			cryptoStream.Close();
			memStream.Close();

			return decrypted;
		}

		#endregion

		#region Hex Conversion Methods

		/*
		 * Given a string of bytes, this function returns a string of hex characters.
		 */
		public static string GetXmlStringFromEncrypted(string cypherText) {
			StringBuilder retVal = new StringBuilder();
			for (int i = 0; i < cypherText.Length; i++) {			
				retVal.Append(
					((byte)(cypherText[i])).ToString("X2"));
			}
			return retVal.ToString();
		}

		/*
		 * Given a string of hex characters, this function returns a string of bytes.
		 */
		public static string GetEncryptedFromXmlString(string xmlText) {
			byte[] raw = new byte[xmlText.Length / 2];
			StringBuilder decoded = new StringBuilder();
			for (int i = 0; (i * 2) < (xmlText.Length - 1); i++) {
				raw[i] = System.Convert.ToByte(xmlText.Substring((i * 2), 2), 16);
				decoded.Append((char)raw[i]);
			}			
			return decoded.ToString();
		}				

		#endregion
	}
}
