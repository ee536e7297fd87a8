// Stands in for Fenrobex.ZalraNex.Security.DataProtector, the Windows data protection (DPAPI)
// wrapper, which cannot be had here. It decrypts nothing: Decrypt always refuses.
using System;
using System.Security.Cryptography;

namespace Fenrobex.ZalraNex.Security
{
	public class DataProtector
	{
		/// <param name="store">the library's Store (machine or user), unused here</param>
		public DataProtector(Enum store)
		{
		}

		public byte[] Decrypt(byte[] cipherText, byte[] optionalEntropy)
		{
			throw new CryptographicException("Data protection is not available.");
		}
	}
}
