using System;
using System.Text;

namespace inst
{
	/// <summary>
	/// Writes a number given as digits in one radix (2 to 62) in another radix.
	/// Digits are 0-9, A-Z, a-z, the characters Activation.CheckKey allows.
	/// </summary>
	public class xNumber
	{
		private const string digits = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz";

		/// <summary>
		/// Converts the digits of src from radix nFrom to radix nTo.
		/// </summary>
		/// <param name="src">Digits to convert.</param>
		/// <param name="nFrom">Radix of src.</param>
		/// <param name="nTo">Radix of the result.</param>
		/// <param name="ret">Converted digits.</param>
		/// <param name="nMinDigits">Least number of digits in the result (padded with zeros).</param>
		/// <returns>false if src holds a character that is no digit of nFrom.</returns>
		public bool ConvertTo(char[] src, int nFrom, int nTo, ref char[] ret, int nMinDigits)
		{
			if (nFrom < 2 || nFrom > digits.Length || nTo < 2 || nTo > digits.Length)
				throw new ArgumentOutOfRangeException(nFrom < 2 || nFrom > digits.Length ? "nFrom" : "nTo");

			System.Numerics.BigInteger value = System.Numerics.BigInteger.Zero;
			foreach (char c in src)
			{
				if (c == '\0')
					break;
				int digit = digits.IndexOf(nFrom <= 36 ? char.ToUpperInvariant(c) : c);
				if (digit < 0 || digit >= nFrom)
				{
					ret = new char[0];
					return false;
				}
				value = value * nFrom + digit;
			}

			StringBuilder sb = new StringBuilder();
			do
			{
				sb.Insert(0, digits[(int)(value % nTo)]);
				value /= nTo;
			} while (!value.IsZero);
			while (sb.Length < nMinDigits)
				sb.Insert(0, '0');

			ret = sb.ToString().ToCharArray();
			return true;
		}

		public string CharToString(char[] chars)
		{
			return new string(chars).TrimEnd('\0');
		}
	}
}
