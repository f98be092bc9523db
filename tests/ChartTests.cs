using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace localhost
{
	public class ChartTests
	{
		[Fact]
		public void AddnShiftDropsTheOldestSampleAndAppendsTheNewOne()
		{
			using (Chart chart = new Chart(true, "Usage", "Samples", "Value", 10, 2))
			{
				Assert.Equal(new double[] { 2, 3, 9 }, chart.AddnShift(new double[] { 1, 2, 3 }, 9));

				double[,] yy = new double[2, 100];
				yy[0, 1] = 5;
				yy[1, 1] = 6;
				yy = chart.AddnShift(yy, new double[] { 7, 8 });
				Assert.Equal(new double[] { 5, 6, 7, 8 }, new[] { yy[0, 0], yy[1, 0], yy[0, 99], yy[1, 99] });
				Assert.Equal(0, yy[0, 98]);
			}
		}
	}
}
