using System.IO;
using System.Security;
using System.Xml.Serialization;

namespace FIBUExport.Configuration.ConnectivityFolder
{
	/// <summary>
	/// A connector's credentials (login or key file with its password), kept only encrypted in the
	/// connector's EncryptedConfig; opened with the connector's password (or the common one).
	/// </summary>
	public class InBOXConfig
	{
		public InBOXConfig()
		{
			UserName = string.Empty;
			Password = string.Empty;
			KeyFile = string.Empty;
		}

		public string UserName { get; set; }

		public string Password { get; set; }

		public string KeyFile { get; set; }

		/// <summary>Reads the credentials; throws SecurityException for a wrong password.</summary>
		public static InBOXConfig deserialize(EncryptedConfig config, string pwd)
		{
			string secret;
			if (!config.DecodeSecret(pwd, out secret))
			{
				throw new SecurityException("password");
			}
			return Read(config, secret);
		}

		/// <summary>Reads the credentials with the secret itself.</summary>
		public static InBOXConfig Read(EncryptedConfig config, string secret)
		{
			string xml = config.Decrypt(secret);
			if (xml.Length == 0)
			{
				return new InBOXConfig();
			}
			using (StringReader reader = new StringReader(xml))
				return (InBOXConfig)new XmlSerializer(typeof(InBOXConfig)).Deserialize(reader);
		}

		/// <summary>Stores the credentials; throws SecurityException for a wrong password.</summary>
		public void serialize(EncryptedConfig config, string pwd)
		{
			string secret;
			if (!config.DecodeSecret(pwd, out secret))
			{
				throw new SecurityException("password");
			}
			Write(config, secret);
		}

		/// <summary>Stores the credentials with the secret itself.</summary>
		public void Write(EncryptedConfig config, string secret)
		{
			using (StringWriter writer = new StringWriter())
			{
				new XmlSerializer(typeof(InBOXConfig)).Serialize(writer, this);
				config.Encrypt(writer.ToString(), secret);
			}
		}
	}
}
