using System.Runtime.InteropServices;
using DCConfig;
using Xunit;

namespace Tests
{
	public class DCConfigTests
	{
		// The logger protocol sends these blocks byte for byte: their sizes are the ones the code states.
		[Fact]
		public void WireBlocksHaveTheSizesTheCodeStates()
		{
			Assert.Equal(8, Marshal.SizeOf(typeof(CData.ALM)));
			Assert.Equal(5, Marshal.SizeOf(typeof(CData.AMB_BLK)));
			Assert.Equal(4, Marshal.SizeOf(typeof(CData.BLE_Timing)));
			Assert.Equal(11, Marshal.SizeOf(typeof(CData.CHAN)));
			Assert.Equal(10, Marshal.SizeOf(typeof(CData.EXT_INP_PARAMS)));
			Assert.Equal(10, Marshal.SizeOf(typeof(CData.TIMR)));
			Assert.Equal(26, Marshal.SizeOf(typeof(CData.STATIC_INFO)));
			Assert.Equal(32, Marshal.SizeOf(typeof(CData.CAL_DATA)));
			Assert.Equal(8, Marshal.SizeOf(typeof(CData.SAMPLE)));
		}
	}
}
