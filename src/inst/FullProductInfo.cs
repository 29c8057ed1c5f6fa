/*
 * Holds licence details laid out for native interop: fields in declared order, packed to one byte,
 * with a fixed 100-element ushort array that the constructor allocates while zeroing everything
 * else.
 */
using System.Runtime.InteropServices;

namespace inst
{
	[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Ansi, Pack=1, Size=0)]
	internal struct FullProductInfo
	{
		[MarshalAs(UnmanagedType.ByValArray, SizeConst=100)]
		public ushort [] nProducts;
		public long nGenID;
		public int nExpirationTime;
		public int nProductCount;
		public int nLicenseID;
		public int nIsValidCheckSumm;
		public FullProductInfo(int st)
		{
			nGenID = 0;
			nExpirationTime = 0;
			nProductCount = 0;
			nLicenseID = 0;
			nIsValidCheckSumm = 0;
			nProducts = new ushort[100];
		}
	}
}
