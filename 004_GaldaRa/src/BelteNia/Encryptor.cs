using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace BelteNia
{
	/// <summary>
	/// Encrypts the JSON of a query with the session secret (AES, key = SHA-256 of the secret,
	/// random IV in front, hex digits so that it travels in a URL unchanged). Without a secret the text goes as it is.
	/// </summary>
	public static class Encryptor
	{
		public static string EncryptText(string text, string secret)
		{
			if (string.IsNullOrEmpty(secret) || text == null) { return text; }
			using (Aes aes = fCreate(secret))
			using (var ms = new MemoryStream())
			{
				ms.Write(aes.IV, 0, aes.IV.Length);
				using (var cs = new CryptoStream(ms, aes.CreateEncryptor(), CryptoStreamMode.Write))
				{
					byte[] data = Encoding.UTF8.GetBytes(text);
					cs.Write(data, 0, data.Length);
				}
				return BitConverter.ToString(ms.ToArray()).Replace("-", "");
			}
		}

		/// <summary>
		/// Returns null for null text or text that does not decrypt with the secret.
		/// </summary>
		public static string DecryptText(string text, string secret)
		{
			if (string.IsNullOrEmpty(secret) || text == null) { return text; }
			try
			{
				text = text.Trim();
				byte[] data = new byte[text.Length / 2];
				for (int i = 0; i < data.Length; i++)
					data[i] = Convert.ToByte(text.Substring(2 * i, 2), 16);
				using (Aes aes = fCreate(secret))
				{
					byte[] iv = new byte[16];
					Array.Copy(data, iv, 16);
					aes.IV = iv;
					byte[] plain = aes.CreateDecryptor().TransformFinalBlock(data, 16, data.Length - 16);
					return Encoding.UTF8.GetString(plain);
				}
			}
			catch (Exception ex) when (ex is FormatException || ex is CryptographicException || ex is ArgumentException)
			{
				return null;
			}
		}

		static Aes fCreate(string secret)
		{
			Aes aes = Aes.Create();
			using (var sha = SHA256.Create())
				aes.Key = sha.ComputeHash(Encoding.UTF8.GetBytes(secret));
			return aes;
		}
	}
}
