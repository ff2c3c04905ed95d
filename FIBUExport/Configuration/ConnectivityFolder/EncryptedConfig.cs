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
			Data = PasswordProtector.EncryptText(Key(secret), plain);
		}

		/// <summary>The plain text, "" while nothing is stored.</summary>
		public string Decrypt(string secret)
		{
			return string.IsNullOrEmpty(Data) ? string.Empty : PasswordProtector.DecryptText(Key(secret), Data);
		}

		private static byte[] Key(string secret)
		{
			using (SHA256 sha = SHA256.Create())
				return sha.ComputeHash(Encoding.UTF8.GetBytes(secret ?? string.Empty));
		}
	}
}
