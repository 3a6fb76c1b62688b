// Stand-in for the Common.Crypto library, which no registry serves: AES from
// System.Security.Cryptography, its key and IV derived from the password, so that the same
// password and input always give the same bytes.
using System.Security.Cryptography;
using System.Text;

namespace Common {
	public class Crypto
	{
		public byte[] Encrypt(string password, byte[] data)
		{
			using (ICryptoTransform transform = Cipher(password).CreateEncryptor())
				return transform.TransformFinalBlock(data, 0, data.Length);
		}
		/// <summary>
		/// Fails, or gives other bytes, with another password than the one that encrypted.
		/// </summary>
		public byte[] Decrypt(string password, byte[] data)
		{
			using (ICryptoTransform transform = Cipher(password).CreateDecryptor())
				return transform.TransformFinalBlock(data, 0, data.Length);
		}
		private static Aes Cipher(string password)
		{
			byte[] secret = Encoding.UTF8.GetBytes(password);
			Aes aes = Aes.Create();
			aes.Key = SHA256.Create().ComputeHash(secret);
			aes.IV = MD5.Create().ComputeHash(secret);
			return aes;
		}
	}
}
