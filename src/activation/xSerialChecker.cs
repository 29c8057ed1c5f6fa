using System;
using System.Collections.Generic;

namespace inst
{
	/// <summary>
	/// Stand-in for the licence-key checker that Key uses. The licence-key scheme is not in these sources,
	/// so this check is one that no key passes: every key names no product and gives KeyErrors.CommonError,
	/// and the programs run as the demo that the code allows.
	/// </summary>
	public class xSerialChecker
	{
		/// <summary>
		/// Reads a licence key: the licence type and, per product code, the days the licence has left.
		/// </summary>
		/// <returns>A Key.KeyErrors value.</returns>
		public int GetSerialInfo(char[] key, int nProd, long currTime, ref int licenseType, ref int[] prodIDArray)
		{
			licenseType = -1;
			if (prodIDArray != null)
				Array.Clear(prodIDArray, 0, prodIDArray.Length);
			return (int)belrara.Key.KeyErrors.CommonError;
		}

		/// <summary>
		/// The product codes a licence key is for.
		/// </summary>
		public List<int> GetKeyProducts(string key)
		{
			return new List<int>();
		}
	}
}
