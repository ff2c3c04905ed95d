using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Serialization;

namespace FIBUExport.Configuration.ConnectivityFolder
{
	/// <summary>
	/// A connector's credentials for its bank, AES-encrypted (Base64 IV + ciphertext) under the secret of
	/// the connector's own password, or of the common one when it has none; written by the key pages.
	/// </summary>
	public class EncryptedConfig
	{
		public EncryptedConfig()
		{
			Data = "";
		}

		public string Data { get; set; }

		/// <summary>The connector this belongs to (set by the connector).</summary>
		[XmlIgnore]
		public Connector Owner { get; set; }

		/// <summary>The secret the password opens: the owner's own, else the common one; false for a wrong password.</summary>
		public bool DecodeSecret(string password, out string secret)
		{
			PasswordProtector protector = Owner != null && Owner.HasPassword ? (PasswordProtector)Owner : FibuSyncConfiguration.Instance.Settings.ConnectorSettings;
			return protector.DecodePassword(password, out secret);
		}

		public void Encrypt(string plain, string secret)
		{
			using (Aes aes = Aes.Create())
			{
				aes.Key = Key(secret);
				aes.GenerateIV();
				byte[] bytes = Encoding.UTF8.GetBytes(plain);
				using (MemoryStream stream = new MemoryStream())
				{
					stream.Write(aes.IV, 0, aes.IV.Length);
					using (ICryptoTransform encryptor = aes.CreateEncryptor())
					{
						byte[] cipher = encryptor.TransformFinalBlock(bytes, 0, bytes.Length);
						stream.Write(cipher, 0, cipher.Length);
					}
					Data = Convert.ToBase64String(stream.ToArray());
				}
			}
		}

		/// <summary>The plain text, "" while nothing is stored.</summary>
		public string Decrypt(string secret)
		{
			if (string.IsNullOrEmpty(Data))
			{
				return string.Empty;
			}
			byte[] data = Convert.FromBase64String(Data);
			using (Aes aes = Aes.Create())
			{
				aes.Key = Key(secret);
				byte[] iv = new byte[16];
				Array.Copy(data, iv, 16);
				aes.IV = iv;
				using (ICryptoTransform decryptor = aes.CreateDecryptor())
					return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(data, 16, data.Length - 16));
			}
		}

		private static byte[] Key(string secret)
		{
			using (SHA256 sha = SHA256.Create())
				return sha.ComputeHash(Encoding.UTF8.GetBytes(secret ?? string.Empty));
		}
	}
}
