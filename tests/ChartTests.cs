/*
 * xUnit tests that drive a Chart directly. One test checks how AddnShift shifts arrays. The others
 * show the form, pump its message loop and look at the group box's pixels on screen. They decide
 * whether a colour appears in the box's upper right quarter, where the newest samples are drawn.
 */
using System.Diagnostics;
using System.Drawing;
using System.Threading;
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
				// The one-dimensional shift drops 1 from the front and appends 9 at the end.
				Assert.Equal(new double[] { 2, 3, 9 }, chart.AddnShift(new double[] { 1, 2, 3 }, 9));

				double[,] yy = new double[2, 100];
				yy[0, 1] = 5;
				yy[1, 1] = 6;
				// Each row of the 2×100 array moves left by one: column 1 goes to column 0, the
				// new row value lands in column 99, and column 98 takes the old column 99, which
				// is zero here.
				yy = chart.AddnShift(yy, new double[] { 7, 8 });
				Assert.Equal(new double[] { 5, 6, 7, 8 }, new[] { yy[0, 0], yy[1, 0], yy[0, 99], yy[1, 99] });
				Assert.Equal(0, yy[0, 98]);
			}
		}

		[Fact]
		public void AddNewValueDrawsTheNewestSamplesInBlueInsideTheBox()
		{
			using (Chart chart = Shown(false, 1))
			{
				foreach (double sample in new double[] { 10, 40, 25, 80, 60 })
					chart.AddNewValue(sample);
				Assert.True(DrawnHighAtTheRight(chart, Color.Blue));
			}
		}

		[Fact]
		public void AddNewValueMultipleDrawsEachRowInItsOwnColourAndRescalesTheArray()
		{
			using (Chart chart = Shown(true, 2))
			{
				double[] samples = { 80, 100 };
				chart.AddNewValueMultiple(samples);
				// The caller's array is expected to be rescaled in place, 80 to 80·(80/80.0001)
				// and 100 to 100·(100/100.0001).
				Assert.Equal(80 * (80 / 80.0001), samples[0]);
				Assert.Equal(100 * (100 / 100.0001), samples[1]);
				chart.AddNewValueMultiple(new double[] { 80, 100 });
				Assert.True(DrawnHighAtTheRight(chart, Color.Blue));
				Assert.True(DrawnHighAtTheRight(chart, Color.Red));

				// Samples far above 100 still fit: the height follows the peak.
				for (int i = 0; i < 100; i++)
					chart.AddNewValueMultiple(new double[] { 400, 500 });
				Assert.True(DrawnHighAtTheRight(chart, Color.Blue));
				Assert.True(DrawnHighAtTheRight(chart, Color.Red));
			}
		}

		[Fact]
		public void RenderGraphLineSDrawsTheArraysItIsGiven()
		{
			using (Chart chart = Shown(true, 1))
			{
				double[,] x = new double[1, 100], y = new double[1, 100];
				for (int j = 0; j < 100; j++)
					y[0, j] = 1;
				chart.renderGraphLineS(Box(chart), true, x, y, "Samples", "Value", 10, new[] { "Green" });
				Assert.True(DrawnHighAtTheRight(chart, Color.Green));
			}
		}

		[Fact]
		public void CleardataSetsEverySampleToZero()
		{
			using (Chart chart = Shown(false, 1))
			{
				chart.AddNewValue(50);
				Assert.True(DrawnHighAtTheRight(chart, Color.Blue));
				chart.cleardata();
				// Repainting the group box lets the screen capture see the cleared samples.
				Box(chart).Refresh();
				Assert.False(DrawnHighAtTheRight(chart, Color.Blue));
			}
		}

		[Fact]
		public void TheTimerTakesInSamplesOnceTheChartIsShown()
		{
			// With no sample fed, one unit is the height of the plot, so any second but 0 reaches
			// the top; three ticks span two different seconds.
			using (Chart chart = Shown(false, 1))
			{
				Pump(3000);
				Assert.True(DrawnHighAtTheRight(chart, Color.Blue));
			}
		}

		static Chart Shown(bool modeisMultiple, int rank)
		{
			Chart chart = new Chart(modeisMultiple, "Usage", "Samples", "Value", 10, rank);
			chart.Show();
			// Pumping messages for 200 ms lets the form paint before a test inspects the screen.
			Pump(200);
			return chart;
		}

		static void Pump(int milliseconds)
		{
			Stopwatch watch = Stopwatch.StartNew();
			while (watch.ElapsedMilliseconds < milliseconds)
			{
				// DoEvents runs pending messages, timer ticks included, on this thread, which is
				// the thread that created the form.
				Application.DoEvents();
				Thread.Sleep(10);
			}
		}

		static Control Box(Chart chart)
		{
			// Find searches nested controls too; indexing [0] throws if no control is named
			// groupBox1.
			return chart.Controls.Find("groupBox1", true)[0];
		}

		// Whether the colour stands on screen in the upper right quarter of the group box, where
		// only the newest samples are drawn.
		static bool DrawnHighAtTheRight(Chart chart, Color colour)
		{
			Control box = Box(chart);
			Size quarter = new Size(box.Width / 2, box.Height / 2);
			using (Bitmap shot = new Bitmap(quarter.Width, quarter.Height))
			{
				using (Graphics gr = Graphics.FromImage(shot))
					gr.CopyFromScreen(box.PointToScreen(new Point(quarter.Width, 0)), Point.Empty, quarter);
				for (int i = 0; i < shot.Width; i++)
					for (int j = 0; j < shot.Height; j++)
						if (shot.GetPixel(i, j).ToArgb() == colour.ToArgb())
							return true;
			}
			return false;
		}
	}
}
