using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Serialization;

namespace FIBUExport.Configuration
{
	/// <summary>
	/// Guards a random secret with a password. The secret (the key stored credentials are encrypted with)
	/// is kept AES-encrypted under a key derived from the password (PBKDF2 with a random salt); the
	/// password itself is kept only as a salted hash. Changing the password keeps the secret.
	/// </summary>
	public class PasswordProtector
	{
		private const int Iterations = 10000;

		/// <summary>Base64 salt for hash and key, "" while no password is set.</summary>
		public string Salt { get; set; } = "";

		/// <summary>Base64 PBKDF2 hash of the password.</summary>
		public string PasswordHash { get; set; } = "";

		/// <summary>Base64 IV + AES ciphertext of the secret.</summary>
		public string EncryptedSecret { get; set; } = "";

		[XmlIgnore]
		public bool HasPassword
		{
			get { return !string.IsNullOrEmpty(PasswordHash); }
		}

		/// <summary>Sets a password and a new secret (anything encrypted with the old secret is lost).</summary>
		public void SetPassword(string password)
		{
			byte[] secret = new byte[32];
			using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
				rng.GetBytes(secret);
			Protect(password, Convert.ToBase64String(secret));
		}

		public bool ValidatePassword(string password)
		{
			if (!HasPassword || password == null)
				return false;
			return Derive(password, "hash") == PasswordHash;
		}

		/// <summary>Gives the secret for a valid password; false (and null) otherwise.</summary>
		public bool DecodePassword(string password, out string decoded)
		{
			decoded = null;
			if (!ValidatePassword(password))
				return false;
			decoded = DecryptText(Convert.FromBase64String(Derive(password, "key")), EncryptedSecret);
			return true;
		}

		/// <summary>Puts the secret under a new password; false when the old password is wrong.</summary>
		public bool ChangePassword(string oldPassword, string newPassword)
		{
			string secret;
			if (!DecodePassword(oldPassword, out secret))
				return false;
			Protect(newPassword, secret);
			return true;
		}

		/// <summary>Forgets password and secret; true when there was a password to reset.</summary>
		public bool ResetPassword()
		{
			bool had = HasPassword;
			Salt = PasswordHash = EncryptedSecret = "";
			return had;
		}

		/// <summary>Stores the given secret under the password.</summary>
		protected void Protect(string password, string secret)
		{
			byte[] salt = new byte[16];
			using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
				rng.GetBytes(salt);
			Salt = Convert.ToBase64String(salt);
			PasswordHash = Derive(password, "hash");
			EncryptedSecret = EncryptText(Convert.FromBase64String(Derive(password, "key")), secret);
		}

		/// <summary>Base64 of a new random IV and the AES ciphertext of the text under the key.</summary>
		internal static string EncryptText(byte[] key, string text)
		{
			using (Aes aes = Aes.Create())
			{
				aes.Key = key;
				aes.GenerateIV();
				byte[] plain = Encoding.UTF8.GetBytes(text);
				using (MemoryStream stream = new MemoryStream())
				{
					stream.Write(aes.IV, 0, aes.IV.Length);
					using (ICryptoTransform encryptor = aes.CreateEncryptor())
					{
						byte[] cipher = encryptor.TransformFinalBlock(plain, 0, plain.Length);
						stream.Write(cipher, 0, cipher.Length);
					}
					return Convert.ToBase64String(stream.ToArray());
				}
			}
		}

		/// <summary>The text EncryptText made this Base64 of, under the same key.</summary>
		internal static string DecryptText(byte[] key, string encrypted)
		{
			byte[] data = Convert.FromBase64String(encrypted);
			using (Aes aes = Aes.Create())
			{
				aes.Key = key;
				byte[] iv = new byte[16];
				Array.Copy(data, iv, 16);
				aes.IV = iv;
				using (ICryptoTransform decryptor = aes.CreateDecryptor())
					return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(data, 16, data.Length - 16));
			}
		}

		private string Derive(string password, string purpose)
		{
			byte[] salt = Encoding.UTF8.GetBytes(purpose).Concat(Convert.FromBase64String(Salt)).ToArray();
			using (Rfc2898DeriveBytes pbkdf2 = new Rfc2898DeriveBytes(password, salt, Iterations))
				return Convert.ToBase64String(pbkdf2.GetBytes(32));
		}
	}
}
