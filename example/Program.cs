/*
 * Builds a Chart from six command-line arguments and runs it; once the window is shown, a
 * background thread reads standard input line by line and queues each trimmed line onto the UI
 * thread, where Feed either clears the chart or hands it the parsed numbers.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace localhost
{
	// Does the calling program's part: opens a Chart and feeds it the numbers read from standard input.
	static class Program
	{
		[STAThread]
		static int Main(string[] args)
		{
			if (args.Length < 6)
			{
				Console.Error.WriteLine("usage: Example.exe modeisMultiple title xlab ylab subDivs rank");
				return 1;
			}
			bool multiple = bool.Parse(args[0]);
			Chart chart = new Chart(multiple, args[1], args[2], args[3], int.Parse(args[4]), int.Parse(args[5]));
			// Reading starts only after Shown, so the window handle exists by the time BeginInvoke
			// is called.
			chart.Shown += delegate
			{
				// As a background thread it does not keep the process alive after the form closes.
				new Thread(delegate()
				{
					string line;
					while ((line = Console.ReadLine()) != null)
					{
						string text = line.Trim();
						// text is a new variable on each pass, so every queued delegate keeps its
						// own line.
						chart.BeginInvoke((MethodInvoker)delegate { Feed(chart, multiple, text); });
					}
				}) { IsBackground = true }.Start();
			};
			Application.Run(chart);
			return 0;
		}

		static void Feed(Chart chart, bool multiple, string line)
		{
			if (line == "clear")
			{
				chart.cleardata();
				chart.Refresh();
			}
			else if (line.Length > 0)
			{
				// A null separator splits on any whitespace, so "80 100" gives {80, 100}; in
				// single mode only the first value is used.
				double[] values = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries)
					.Select(v => double.Parse(v, CultureInfo.InvariantCulture)).ToArray();
				if (multiple)
					chart.AddNewValueMultiple(values);
				else
					chart.AddNewValue(values[0]);
			}
		}
	}
}
