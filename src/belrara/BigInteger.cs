using System;
using System.Globalization;
using System.Text;

namespace belrara
{
    /// <summary>
    /// Arbitrary-precision unsigned integer as Installation.GetSign uses it, on top of System.Numerics.
    /// </summary>
    public class BigInteger
    {
        private readonly System.Numerics.BigInteger _value;

        private BigInteger(System.Numerics.BigInteger value)
        {
            _value = value;
        }

        /// <summary>Parses digits written in the given radix (2 to 16).</summary>
        public BigInteger(string value, int radix)
        {
            System.Numerics.BigInteger result = System.Numerics.BigInteger.Zero;
            foreach (char c in value.Trim())
            {
                int digit = Convert.ToInt32(c.ToString(), 16);
                if (digit >= radix)
                    throw new ArgumentException("Invalid string in constructor.");
                result = result * radix + digit;
            }
            _value = result;
        }

        /// <summary>The bytes are read as an unsigned number, most significant byte first.</summary>
        public BigInteger(byte[] inData)
        {
            byte[] little = new byte[inData.Length + 1];
            for (int i = 0; i < inData.Length; i++)
                little[i] = inData[inData.Length - 1 - i];
            _value = new System.Numerics.BigInteger(little);
        }

        public BigInteger modPow(BigInteger exp, BigInteger n)
        {
            return new BigInteger(System.Numerics.BigInteger.ModPow(_value, exp._value, n._value));
        }

        public string ToHexString()
        {
            string hex = _value.ToString("X").TrimStart('0');
            return hex.Length == 0 ? "0" : hex;
        }
    }
}
