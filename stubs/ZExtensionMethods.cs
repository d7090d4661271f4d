// Stand-in for the Z.ExtensionMethods package (not served here): the string extensions that this code calls.
using System;
using System.Security.Cryptography;
using System.Text;

namespace Z.ExtensionMethods
{
	public static class StringExtensions
	{
		public static string Left(this string text, int length) => text.Substring(0, length);

		public static string Right(this string text, int length) => text.Substring(Math.Max(0, text.Length - length));

		public static string GetBetween(this string text, string before, string after)
		{
			int start = text.IndexOf(before);
			if (start < 0) return "";
			start += before.Length;
			int end = text.IndexOf(after, start);
			return end < 0 ? "" : text.Substring(start, end - start);
		}

		public static string[] Split(this string text, string separator, StringSplitOptions options) => text.Split(new[] { separator }, options);

		public static string EncryptRSA(this string text, string key)
		{
			using (RSACryptoServiceProvider rsa = Rsa(key)) return Convert.ToBase64String(rsa.Encrypt(Encoding.UTF8.GetBytes(text), false));
		}

		public static string DecryptRSA(this string text, string key)
		{
			using (RSACryptoServiceProvider rsa = Rsa(key)) return Encoding.UTF8.GetString(rsa.Decrypt(Convert.FromBase64String(text), false));
		}

		// The container is named from the key, never empty, so the same key finds the same persisted key pair in every run.
		private static RSACryptoServiceProvider Rsa(string key) => new RSACryptoServiceProvider(new CspParameters { KeyContainerName = "StringExtensions.RSA." + key });
	}
}
