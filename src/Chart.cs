/*
 * Plots a rolling window of 100 samples as a hand-drawn GDI+ line chart inside groupBox1. Callers
 * push values through AddNewValue (one series, into y) or AddNewValueMultiple (one value per
 * series, into the rows of yy). Each push updates the running maxValue, shifts the window left by
 * one and refreshes the group box, whose Paint handler picks renderGraphLine or renderGraphLineS
 * by modeisMultiple. The timer, started on Load, also pushes the current second into y on each
 * tick. maxValue is never lowered, so the vertical scale only grows.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Net.Sockets;  
using System.Drawing.Drawing2D;

using System.Data.OleDb;



namespace localhost{	
	# region  class Chart  : System.Windows.Forms.Form
	public partial class Chart  : System.Windows.Forms.Form {
		/// <summary>
		/// Single-series window: x holds sample indices from cleardata until a render overwrites
		/// them with pixel offsets; y holds values, oldest at index 0 and newest at 99.
		/// </summary>
		double[] x = new double[100];
		double[] y = new double[100];

		/// <summary>
		/// Multi-series window, one row per series; in multiple mode the constructor reallocates
		/// these with rank rows, keeping 100 columns.
		/// </summary>
		double[,] xx = new double[3, 100];
		double[,] yy = new double[3, 100];	

		/// <summary>
		/// Largest value seen so far by either AddNewValue method; it is only ever raised, and it
		/// sets the vertical scale.
		/// </summary>
		double maxValue = 0;

		string ylab,xlab;
		int subDiv;

		bool modeisMultiple = false;

		/// <summary>
		/// Colour names picked by series row modulo the array length in renderGraphLineS.
		/// </summary>
		string[] palette = { "Blue", "Red", "Green" };

		public Chart()
		{
			
			InitializeComponent();
		}	
		
		
		
		
		public Chart(bool modeisMultiple, string title,string xlab,string ylab,int subDivs,int rank)
		{
			this.xlab = xlab;
			this.ylab = ylab;
			
			this.modeisMultiple = modeisMultiple;

			this.subDiv = subDivs;

			// rank sets the number of series rows; in single mode xx and yy keep their three rows.
			if(modeisMultiple)
			{
				xx = new double[rank, 100];
				yy = new double[rank, 100];
			}
			cleardata();
			InitializeComponent();
			// tabPage1 is created inside InitializeComponent, so the title can only be set after
			// it.
			tabPage1.Text = title;
		}
		
		
		/// <summary>
		/// Resets both windows: every x column gets its index and every y value becomes 0. maxValue
		/// is left unchanged.
		/// </summary>
		public void  cleardata()
		{
			for(int i=0;i<x.Length;i++)
			{
				x[i] = i;
				y[i] = 0;				
			}
			for(int i=0; i < xx.GetLength(0); i++)
			{
				for(int k=0; k < xx.GetLength(1);k++)
				{
					xx[i,k] = k;
					yy[i,k] = 0;				
				}
			}

		}

		/// <summary>
		/// Shifts each row of yy one place left and writes value[i] at the end of row i, in place.
		/// The row length comes from the field y (100), which matches the 100 columns of both yy
		/// allocations. value needs at least one element per row.
		/// </summary>
		public double[,] AddnShift(double[,] yy, double[] value)
		{
			for(int i=0;i< yy.GetLength(0);i++)
			{
				for (int j = 0; j < y.Length - 1; j++)
				{
					yy[i, j] = yy[i, j + 1];
				}
				yy[i, y.Length - 1] = value[i];
			}
			return yy;
		}
		public void AddNewValue( double sample)
		{
			// Example: maxValue 50 and sample 20 give 50 * 20 / 50.0001 ≈ 19.99998. For positive
			// input the result sits just under the raw sample, and the .0001 keeps the divisor
			// non-zero when both are 0.
			maxValue = maxValue>sample?maxValue:sample;
			sample = maxValue * (sample / (maxValue + .0001));

			y = AddnShift(y, sample);
			// Refresh repaints the group box immediately, which runs groupBox1_Paint.
			groupBox1.Refresh();
		}
		/// <summary>
		/// The caller's array is scaled in place. Because maxValue is updated element by element,
		/// each element is scaled against the maximum so far, including earlier elements of this
		/// same array.
		/// </summary>
		public void AddNewValueMultiple(double[] sample)
		{
			for (int i = 0; i < sample.Length; i++)
			{
				maxValue = maxValue > sample[i] ? maxValue : sample[i];
				sample[i] = maxValue * (sample[i] / (maxValue + .0001));
			}
			yy = AddnShift(yy, sample);
			groupBox1.Refresh();
		}
		
		
		
		/// <summary>
		/// Drops y[0], moves the rest down one place and stores value at the end; the array is
		/// changed in place and also returned.
		/// </summary>
		public  double[] AddnShift(double[] y, double value)
		{
			for (int i = 0; i < y.Length - 1; i++)
			{
				y[i] = y[i + 1];
			}
			y[y.Length - 1] = value;
			return y;
		}



		private void timer1_Tick(object sender, EventArgs e)
		{
			// Pushes DateTime.Now.Second (0 to 59) into y without updating maxValue. The timer
			// stays disabled until after the repaint.
			timer1.Enabled = false;
			y = AddnShift(y, DateTime.Now.Second);
			groupBox1.Refresh();
			timer1.Enabled = true;
		}

		
		
		public void renderGraphLine(Control cntrl, double[] x, double[] y
			, string xlab, string ylab, int subDiv)
		{

			// CreateGraphics returns a new Graphics that this method owns and disposes at the end.
			Graphics gr = cntrl.CreateGraphics();
			
			int startX = 48;
			int startY = 16;
			
			
			// bottom is the plot height, leaving four font sizes at the bottom; right is the plot
			// width, leaving startX at the right. Both come from the control's Bottom and Right,
			// which are positions within its parent.
			int bottom = cntrl.Bottom - Convert.ToInt16(DefaultFont.Size * 4);
			int right = cntrl.Right - startX;

			// Rough pixel widths: font size times character count. lab1 centres xlab vertically,
			// and lab2 offsets ylab from the middle.
			int lab1 = Convert.ToInt32(DefaultFont.Size * xlab.Length);
			int lab2 = Convert.ToInt32(DefaultFont.Size * ylab.Length);

			StringFormat CenterTextVerti = new StringFormat(StringFormatFlags.DirectionVertical);
			
			// xlab is drawn vertically at the left edge, and ylab horizontally under the plot.
			gr.DrawString(xlab, DefaultFont, System.Drawing.Brushes.Black, new PointF(0, ((cntrl.Bottom - lab1) / 2)),CenterTextVerti );
			gr.DrawString("0", DefaultFont, System.Drawing.Brushes.Blue, new PointF(0, cntrl.Bottom - DefaultFont.Size * 2));
			gr.DrawString(ylab, DefaultFont, System.Drawing.Brushes.Blue, new PointF((right) / 2 - lab2, cntrl.Bottom - DefaultFont.Size * 2));

			gr.DrawLine(System.Drawing.Pens.Black, startX, startY, startX, cntrl.Bottom - DefaultFont.Size * 2);
			gr.DrawLine(System.Drawing.Pens.Black, startX, cntrl.Bottom - DefaultFont.Size * 2, cntrl.Right, cntrl.Bottom - DefaultFont.Size * 2);
			Point[] pt = new Point[x.Length];

			// Each sample step along x is right / x.Length pixels wide; for example, with right
			// 367 and 100 samples, 3.67 pixels. Along y, the +1 keeps the divisor non-zero when
			// maxValue is 0.
			double xedge = right / (double)x.Length;
			double yedge = bottom / (maxValue + 1);

			for (var j = 0; j < x.Length; j++)
			{
				// Overwrites the caller's x, which is the field x when called from Paint, with
				// pixel offsets.
				x[j] = j * xedge;
			}
			
			for (var j = 0; j < x.Length; j++)
			{
				pt[j].X = (int)x[j] + startX;
				// Example: bottom 370 and maxValue 59 give yedge 370 / 60 ≈ 6.17, so a value of 30
				// maps to (int)(370 − 185) + 16 = 201. A value of 0 lands at bottom + startY.
				pt[j].Y = (int)(bottom - y[j] * yedge) + startY;
			}

			// Each marker goes on pt[j+1], so the first point has none.
			for (var j = 0; j < x.Length-1; j++)
			{
				gr.DrawLine(System.Drawing.Pens.Blue, pt[j], pt[j+1]);
				gr.DrawRectangle(System.Drawing.Pens.Black, pt[j+1].X - 1, pt[j + 1].Y - 1, 2, 2);
			}


			// Gives one short tick per index on each axis, and every subDiv-th index gets a longer
			// tick and a label. subDiv must be non-zero, or j % subDiv throws
			// DivideByZeroException. Left labels count down from maxValue, one yedge step per
			// index.
			for (var j = 0; j < x.Length; j=j+1)
			{
				
				if(j%subDiv==0)
				{
					gr.DrawString(((maxValue-j)).ToString(), DefaultFont, System.Drawing.Brushes.Blue,
						startX - DefaultFont.Size*4, (Convert.ToInt32((j) * yedge)+ startY));

					gr.DrawLine(System.Drawing.Pens.Black,
						startX - 10, (Convert.ToInt32((j)* yedge) + startY),
						startX, (Convert.ToInt32((j) * yedge) + startY));

					gr.DrawString(((j)).ToString(), DefaultFont,
						System.Drawing.Brushes.Blue,
						Convert.ToInt32((j) * xedge) + startX, cntrl.Bottom - DefaultFont.Size * 2);

					gr.DrawLine(System.Drawing.Pens.Black,
						Convert.ToInt32((j) * xedge) + startX, cntrl.Bottom - DefaultFont.Size * 2 - 10,
						Convert.ToInt32((j) * xedge) + startX, cntrl.Bottom - DefaultFont.Size * 2);


				}
				else
				{
					gr.DrawLine(System.Drawing.Pens.Black,
						startX - 5, (Convert.ToInt32((j) * yedge) + startY),
						startX, (Convert.ToInt32((j) * yedge) + startY));

					gr.DrawLine(System.Drawing.Pens.Black,
						Convert.ToInt32((j) * xedge) + startX, cntrl.Bottom - DefaultFont.Size * 2 - 5,
						Convert.ToInt32((j) * xedge) + startX, cntrl.Bottom - DefaultFont.Size * 2);

				}
			}
			gr.Save();
			CenterTextVerti.Dispose();
			gr.Dispose();
		}//renderGraphLine


		public void renderGraphLineS(Control cntrl, bool regionSetup, double[,] x, double[,] y
					, string xlab, string ylab, int subDiv, string[] ColorPallete)
		{
			
			Graphics gr = cntrl.CreateGraphics();
			gr.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighSpeed;
			
			int startX = 48;
			int startY = 16;
				
			int bottom = cntrl.Bottom - Convert.ToInt16(DefaultFont.Size * 5);
			int right = cntrl.Right - startX;

			int lab1 = Convert.ToInt32(DefaultFont.Size * xlab.Length);
			int lab2 = Convert.ToInt32(DefaultFont.Size * ylab.Length);

			int sampleCount=x.GetLength(1);

			StringFormat CenterTextVerti = new StringFormat(StringFormatFlags.DirectionVertical);

			Point[,] pt = new Point[x.GetLength(0), sampleCount];

			// Both operands are int, so this divides before the result becomes double: right 370
			// with 100 samples gives wid 3, not 3.7, and the plot can stop short of the right
			// edge. ht behaves the same way.
			double wid = right / sampleCount;
			double ht = bottom / sampleCount;

			for (var rn = 0; rn < x.GetLength(0); rn++)
			{
				for (var j = 0; j < sampleCount; j++)
				{
					x[rn, j] = j * wid;
				}
			}

			for (var rn = 0; rn < x.GetLength(0); rn++)
			{
				for (var j = 0; j < sampleCount; j++)
				{
					pt[rn, j].X = (int)x[rn, j] + startX;
					// Same value-to-pixel mapping as renderGraphLine, with the scale factor
					// computed inline.
					pt[rn, j].Y = (int)(bottom- (y[rn, j] * bottom / (maxValue + 1))) + startY;
				}
			}
			// Filling the plot area first erases the previous lines before axes and series are
			// drawn over it.
			gr.FillRectangle(SystemBrushes.ControlLight, startX, startY, right, bottom);

			gr.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighSpeed;
			
			// The Paint handler always passes true, so axes, labels and ticks are drawn on every
			// paint.
			if (regionSetup)
			{

				gr.DrawString(xlab, DefaultFont, System.Drawing.Brushes.Black, 
					new PointF(0, ((cntrl.Bottom - lab1) / 2)), CenterTextVerti);
				gr.DrawString("0", DefaultFont, System.Drawing.Brushes.Blue, new PointF(0,
					cntrl.Bottom - DefaultFont.Size * 2));
				// This label shows ylab followed directly by the current maxValue.
				gr.DrawString(ylab + maxValue, DefaultFont, 
					System.Drawing.Brushes.Blue, new PointF((right) / 2 - lab2,
					cntrl.Bottom - DefaultFont.Size * 2));

				gr.DrawLine(System.Drawing.Pens.Black, startX, startY, startX, 
					cntrl.Bottom - DefaultFont.Size * 2);
				gr.DrawLine(System.Drawing.Pens.Black, startX, 
					cntrl.Bottom - DefaultFont.Size * 2, cntrl.Right, 
					cntrl.Bottom - DefaultFont.Size * 2);

				// Left ticks are spaced by wid and bottom ticks by ht, the reverse of the point
				// layout above; the subDiv rule is the same.
				for (var j = 0; j < sampleCount-1; j = j + 1)
				{

					if (j % subDiv == 0)
					{
						gr.DrawString(((maxValue - j)).ToString(), DefaultFont, 
							System.Drawing.Brushes.Blue,
							startX - DefaultFont.Size * 4, (Convert.ToInt32((j) * wid) + startY));

						gr.DrawLine(System.Drawing.Pens.Black,
							startX - 10, (Convert.ToInt32((j) * wid) + startY),
							startX, (Convert.ToInt32((j) * wid) + startY));

						gr.DrawString(((j)).ToString(), DefaultFont,
							System.Drawing.Brushes.Blue,
							Convert.ToInt32((j) * ht) + startX, cntrl.Bottom - DefaultFont.Size * 2);

						gr.DrawLine(System.Drawing.Pens.Black,
							Convert.ToInt32((j) * ht) + startX, cntrl.Bottom - DefaultFont.Size * 2 - 10,
							Convert.ToInt32((j) * ht) + startX, cntrl.Bottom - DefaultFont.Size * 2);

					}
					else
					{
						gr.DrawLine(System.Drawing.Pens.Black,
							startX - 5, (Convert.ToInt32((j) * wid) + startY),
							startX, (Convert.ToInt32((j) * wid) + startY));

						gr.DrawLine(System.Drawing.Pens.Black,
							Convert.ToInt32((j) * ht) + startX, cntrl.Bottom - DefaultFont.Size * 2 - 5,
							Convert.ToInt32((j) * ht) + startX, cntrl.Bottom - DefaultFont.Size * 2);

					}
				}
			}

			Pen pn; 
			for (var rn = 0; rn < pt.GetLength(0); rn++)
			{
				
				// Colours cycle by row: with three names, row 3 reuses the first. Each pen is
				// disposed after its series is drawn.
				pn = new Pen(Color.FromName(ColorPallete[rn%ColorPallete.Length]));

				for (var j = 0; j < sampleCount-1; j++)
				{
					gr.DrawLine(pn, pt[rn, j], pt[rn, j + 1]);
					// Markers go on pt[j], so the last point of each series has none.
					gr.DrawRectangle(pn, pt[rn, j].X - 1, pt[rn, j].Y - 1, 2, 2);
				}
				pn.Dispose();
			}
			CenterTextVerti.Dispose();
			gr.Dispose();

		}

		private void ResourceUsage_Load(object sender, EventArgs e)
		{
			// Ticks begin only once the form has loaded.
			timer1.Enabled = true;
		}



		private void groupBox1_Paint(object sender, PaintEventArgs e)
		{
			// Both render methods draw through their own Graphics from CreateGraphics, not through
			// e.Graphics.
			if (modeisMultiple)
				renderGraphLineS(groupBox1, true, xx, yy, xlab, ylab, subDiv, palette);
			else
				renderGraphLine(groupBox1, x, y, xlab, ylab, subDiv);
		}


	}//partial class Chart
	#endregion


}//namespace
