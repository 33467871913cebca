/*
 * Symmetric encryption of short texts (passwords, licence strings) with TripleDES or Rijndael.
 * The output is deterministic (fixed key and IV per algorithm, so equal inputs give equal outputs,
 * which lets a password be compared in SQL) and one line of Base64: the cipher text followed by a
 * 16-byte HMAC-SHA256 tag over the algorithm and the cipher text. Decrypt checks that tag first, so
 * it rejects, with a CryptographicException (FormatException for text that is not Base64), anything
 * this class did not produce with the same algorithm.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace SeldeTia.Crypto
{
	public class PDSASymmetric
	{
		public enum PDSAEncryptionType
		{
			TripleDES,
			Rijndael,
			rijndael = Rijndael
		}

		private const int TagLength = 16;

		private static readonly byte[] TripleDESKey = {
			0x8B, 0x1C, 0x10, 0x53, 0x91, 0x9F, 0x26, 0xBD, 0x1A, 0x6B, 0x3F, 0x7D, 0xB3, 0x6B, 0xB0, 0x58,
			0xA0, 0x95, 0xAE, 0x75, 0xFB, 0x9D, 0xDF, 0x69 };
		private static readonly byte[] TripleDESIV = { 0xC6, 0x5D, 0x8D, 0x4F, 0xEA, 0x48, 0xBB, 0x79 };
		private static readonly byte[] RijndaelKey = {
			0xDE, 0x6E, 0x3C, 0xEE, 0x0E, 0x41, 0xD7, 0x78, 0x77, 0x02, 0x17, 0x2A, 0x11, 0x12, 0x41, 0x4A,
			0x13, 0xB5, 0xCB, 0x1E, 0x80, 0x2F, 0xF4, 0x98, 0x02, 0xAB, 0x59, 0x18, 0x52, 0x3F, 0x04, 0x06 };
		private static readonly byte[] RijndaelIV = {
			0x81, 0xDF, 0xF1, 0x70, 0x6C, 0xA6, 0xC0, 0x7F, 0xF8, 0x2A, 0xC2, 0x68, 0xAB, 0xF0, 0xA3, 0x2B };
		private static readonly byte[] TagKey = {
			0x7C, 0xC1, 0xC0, 0xAB, 0xC2, 0x22, 0x54, 0xFB, 0x36, 0xD1, 0x9B, 0x0C, 0xE2, 0xB8, 0xA6, 0x02,
			0xA8, 0x8B, 0xF4, 0x2F, 0x5D, 0x52, 0xBC, 0xED, 0x53, 0x23, 0xFE, 0x39, 0x85, 0x51, 0x98, 0x30 };

		private readonly PDSAEncryptionType encryptionType;

		public PDSASymmetric(PDSAEncryptionType encryptionType)
		{
			this.encryptionType = encryptionType;
		}

		public string Encrypt(string plainText)
		{
			return Encrypt(plainText, encryptionType);
		}

		public string Encrypt(string plainText, PDSAEncryptionType type)
		{
			byte[] plain = Encoding.UTF8.GetBytes(plainText);
			byte[] cipher;
			using (SymmetricAlgorithm algorithm = CreateAlgorithm(type))
			using (ICryptoTransform encryptor = algorithm.CreateEncryptor())
				cipher = encryptor.TransformFinalBlock(plain, 0, plain.Length);

			byte[] result = new byte[cipher.Length + TagLength];
			Buffer.BlockCopy(cipher, 0, result, 0, cipher.Length);
			Buffer.BlockCopy(Tag(cipher, cipher.Length, type), 0, result, cipher.Length, TagLength);
			return Convert.ToBase64String(result);
		}

		public string Decrypt(string cipherText, PDSAEncryptionType type)
		{
			byte[] data = Convert.FromBase64String(cipherText);
			int cipherLength = data.Length - TagLength;
			if (cipherLength <= 0)
				throw new CryptographicException("The text was not encrypted by this program.");

			byte[] tag = Tag(data, cipherLength, type);
			int difference = 0;
			for (int i = 0; i < TagLength; i++)
				difference |= tag[i] ^ data[cipherLength + i];
			if (difference != 0)
				throw new CryptographicException("The text was not encrypted by this program.");

			using (SymmetricAlgorithm algorithm = CreateAlgorithm(type))
			using (ICryptoTransform decryptor = algorithm.CreateDecryptor())
				return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(data, 0, cipherLength));
		}

		private static SymmetricAlgorithm CreateAlgorithm(PDSAEncryptionType type)
		{
			SymmetricAlgorithm algorithm;
			if (type == PDSAEncryptionType.TripleDES)
			{
				algorithm = TripleDES.Create();
				algorithm.Key = TripleDESKey;
				algorithm.IV = TripleDESIV;
			}
			else
			{
				algorithm = Rijndael.Create();
				algorithm.Key = RijndaelKey;
				algorithm.IV = RijndaelIV;
			}
			algorithm.Mode = CipherMode.CBC;
			algorithm.Padding = PaddingMode.PKCS7;
			return algorithm;
		}

		private static byte[] Tag(byte[] cipher, int length, PDSAEncryptionType type)
		{
			using (HMACSHA256 hmac = new HMACSHA256(TagKey))
			{
				hmac.TransformBlock(new byte[] { (byte)type }, 0, 1, null, 0);
				hmac.TransformFinalBlock(cipher, 0, length);
				return hmac.Hash;
			}
		}
	}
}
