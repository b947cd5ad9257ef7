// FileEncryption: encrypts the text of the encrypted file formats (designs, cut art, letter
// mats, ornaments, boxes, paths) into one line of Base64 text and back. AES, with the cipher key
// and IV made from the key's name.
using System;
using System.Security.Cryptography;
using System.Text;

namespace Torriro.Common
{
	public class FileEncryption
	{
		public string Encrypt(EncryptionKey key, string text)
		{
			using (Aes aes = CreateCipher(key))
			using (ICryptoTransform encryptor = aes.CreateEncryptor())
			{
				byte[] plain = Encoding.UTF8.GetBytes(text ?? string.Empty);
				return Convert.ToBase64String(encryptor.TransformFinalBlock(plain, 0, plain.Length));
			}
		}

		/// <summary>
		/// The decrypted text, or an empty string when the text was not encrypted with this key.
		/// Line breaks and spaces in the text are ignored.
		/// </summary>
		public string Decrypt(EncryptionKey key, string text)
		{
			try
			{
				using (Aes aes = CreateCipher(key))
				using (ICryptoTransform decryptor = aes.CreateDecryptor())
				{
					byte[] cipher = Convert.FromBase64String(text);
					return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(cipher, 0, cipher.Length));
				}
			}
			catch (Exception)
			{
				return string.Empty;
			}
		}

		private static Aes CreateCipher(EncryptionKey key)
		{
			byte[] name = Encoding.UTF8.GetBytes(key.Name);
			Aes aes = Aes.Create();
			using (SHA256 sha = SHA256.Create())
				aes.Key = sha.ComputeHash(name);
			using (MD5 md5 = MD5.Create())
				aes.IV = md5.ComputeHash(name);
			return aes;
		}
	}
}
