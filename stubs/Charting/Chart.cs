// Stands in for System.Windows.Forms.DataVisualization.Charting.Chart (Mono's throws at
// ChartAreas.Add): keeps what DlgSequenceView sets and draws each series inside its chart area,
// with the grid, axis labels and text annotations.
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace System.Windows.Forms.DataVisualization.Charting
{
	public class Chart : Control, ISupportInitialize
	{
		public Chart()
		{
			ChartAreas = new ChartElementCollection<ChartArea>(this);
			Series = new ChartElementCollection<Series>(this);
			// Legends and titles are only stored here: OnPaint never draws them, while the real
			// Chart renders both.
			Legends = new ChartElementCollection<Legend>(this);
			Titles = new ChartElementCollection<Title>(this);
			Annotations = new ChartElementCollection<TextAnnotation>(this);
			BackColor = Color.White;
			DoubleBuffered = true;
			ResizeRedraw = true;
		}

		public ChartElementCollection<ChartArea> ChartAreas { get; private set; }
		public ChartElementCollection<Series> Series { get; private set; }
		public ChartElementCollection<Legend> Legends { get; private set; }
		public ChartElementCollection<Title> Titles { get; private set; }
		public ChartElementCollection<TextAnnotation> Annotations { get; private set; }

		void ISupportInitialize.BeginInit()
		{
		}

		void ISupportInitialize.EndInit()
		{
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Graphics g = e.Graphics;

			// ChartArea は上から順に同じ高さで並べる
			for (int a = 0; a < ChartAreas.Count; a++)
			{
				int h = ClientSize.Height / ChartAreas.Count;
				DrawArea(g, ChartAreas[a], a == 0, new Rectangle(0, a * h, ClientSize.Width, h));
			}

			foreach (TextAnnotation an in Annotations)
			{
				RectangleF rc = new RectangleF((float)(an.X * ClientSize.Width / 100), (float)(an.Y * ClientSize.Height / 100),
					(float)(an.Width * ClientSize.Width / 100), (float)(an.Height * ClientSize.Height / 100));
				g.DrawString(an.Text, Font, Brushes.Black, rc);
			}
		}

		private void DrawArea(Graphics g, ChartArea area, bool first, Rectangle rcArea)
		{
			Rectangle plot;
			ElementPosition ip = area.InnerPlotPosition;
			if (ip.Auto)
			{
				// An automatic inner plot uses fixed pixel margins here; the real Chart sizes it
				// from the measured axis labels and titles.
				plot = new Rectangle(rcArea.X + 60, rcArea.Y + 5, rcArea.Width - 70, rcArea.Height - 25);
			}
			else
			{
				plot = new Rectangle(rcArea.X + (int)(ip.X * rcArea.Width / 100), rcArea.Y + (int)(ip.Y * rcArea.Height / 100),
					(int)(ip.Width * rcArea.Width / 100), (int)(ip.Height * rcArea.Height / 100));
			}
			if (plot.Width <= 0 || plot.Height <= 0)
				return;

			// 範囲 (未設定の軸は点から)
			double xmin = area.AxisX.Minimum, xmax = area.AxisX.Maximum;
			double ymin = area.AxisY.Minimum, ymax = area.AxisY.Maximum;
			double pxmin = double.MaxValue, pxmax = double.MinValue, pymin = double.MaxValue, pymax = double.MinValue;
			foreach (Series s in Series)
			{
				if (!InArea(s, area, first))
					continue;
				foreach (DataPoint p in s.Points)
				{
					if (double.IsNaN(p.X) || double.IsNaN(p.Y))
						continue;
					pxmin = Math.Min(pxmin, p.X);
					pxmax = Math.Max(pxmax, p.X);
					pymin = Math.Min(pymin, p.Y);
					pymax = Math.Max(pymax, p.Y);
				}
			}
			if (double.IsNaN(xmin)) xmin = (pxmin <= pxmax) ? pxmin : 0;
			if (double.IsNaN(xmax)) xmax = (pxmin <= pxmax) ? pxmax : 1;
			if (double.IsNaN(ymin)) ymin = (pymin <= pymax) ? pymin : 0;
			if (double.IsNaN(ymax)) ymax = (pymin <= pymax) ? pymax : 1;
			if (xmax <= xmin) xmax = xmin + 1;
			if (ymax <= ymin) ymax = ymin + 1;

			Func<double, float> mapX = v => plot.Left + (float)((v - xmin) / (xmax - xmin) * plot.Width);
			Func<double, float> mapY = v => plot.Bottom - (float)((v - ymin) / (ymax - ymin) * plot.Height);

			// 目盛線とラベル
			DrawAxis(g, area.AxisX, xmin, xmax, true, plot, mapX);
			DrawAxis(g, area.AxisY, ymin, ymax, false, plot, mapY);

			// 系列
			Region old = g.Clip;
			g.SetClip(plot);
			foreach (Series s in Series)
			{
				if (!InArea(s, area, first))
					continue;
				// Only Column is drawn as bars in this stub; every other chart type is drawn as
				// connected line segments, unlike the real Chart, which renders each type in its
				// own way.
				if (s.ChartType == SeriesChartType.Column)
					DrawColumns(g, s, ymin, ymax, mapX, mapY);
				else
					DrawLines(g, s, mapX, mapY);
			}
			g.Clip = old;

			using (Pen pen = new Pen(Color.Black))
			{
				pen.DashStyle = DashStyleOf(area.AxisX.LineDashStyle);
				g.DrawLine(pen, plot.Left, plot.Bottom, plot.Right, plot.Bottom);
				pen.DashStyle = DashStyleOf(area.AxisY.LineDashStyle);
				g.DrawLine(pen, plot.Left, plot.Top, plot.Left, plot.Bottom);
			}
		}

		// 系列の ChartArea 名が無ければ最初の ChartArea に描く
		private bool InArea(Series s, ChartArea area, bool first)
		{
			return string.IsNullOrEmpty(s.ChartArea) ? first : s.ChartArea == area.Name;
		}

		private void DrawAxis(Graphics g, Axis axis, double min, double max, bool isX, Rectangle plot, Func<double, float> map)
		{
			double eps = (max - min) * 1e-9;

			// グリッドは Minimum から Interval おき
			double interval = axis.MajorGrid.Interval > 0 ? axis.MajorGrid.Interval : (max - min) / 5;
			using (Pen pen = new Pen(axis.MajorGrid.LineColor, axis.MajorGrid.LineWidth))
			{
				pen.DashStyle = DashStyleOf(axis.MajorGrid.LineDashStyle);
				for (double v = min; v <= max + eps; v += interval)
				{
					float p = map(v);
					if (isX)
						g.DrawLine(pen, p, plot.Top, p, plot.Bottom);
					else
						g.DrawLine(pen, plot.Left, p, plot.Right, p);
				}
			}

			// ラベルは Minimum + IntervalOffset から Interval おき
			interval = axis.LabelStyle.Interval > 0 ? axis.LabelStyle.Interval : interval;
			for (double v = min + axis.LabelStyle.IntervalOffset; v <= max + eps; v += interval)
			{
				if (v < min - eps)
					continue;
				double r = Math.Round(v, 9);
				string text = string.IsNullOrEmpty(axis.LabelStyle.Format) ? r.ToString() : r.ToString(axis.LabelStyle.Format);
				SizeF size = g.MeasureString(text, Font);
				float p = map(v);
				if (isX)
					g.DrawString(text, Font, Brushes.Black, p - size.Width / 2, plot.Bottom + 2);
				else
					g.DrawString(text, Font, Brushes.Black, plot.Left - size.Width - 2, p - size.Height / 2);
			}
		}

		// FastLine: 続く点を線で結ぶ。Y が NaN の点で線を切る
		private void DrawLines(Graphics g, Series s, Func<double, float> mapX, Func<double, float> mapY)
		{
			using (Pen pen = new Pen(s.Color, s.BorderWidth))
			{
				pen.DashStyle = DashStyleOf(s.BorderDashStyle);
				for (int i = 1; i < s.Points.Count; i++)
				{
					DataPoint p0 = s.Points[i - 1];
					DataPoint p1 = s.Points[i];
					if (double.IsNaN(p0.Y) || double.IsNaN(p1.Y))
						continue;
					g.DrawLine(pen, mapX(p0.X), mapY(p0.Y), mapX(p1.X), mapY(p1.Y));
				}
			}
		}

		// Column: 0 (範囲外なら軸の端) から値までの棒。幅は "PointWidth" (既定 0.8)
		private void DrawColumns(Graphics g, Series s, double ymin, double ymax, Func<double, float> mapX, Func<double, float> mapY)
		{
			double width = 0.8;
			if (s["PointWidth"] != null)
				double.TryParse(s["PointWidth"], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out width);
			double baseline = Math.Min(Math.Max(0, ymin), ymax);
			using (Brush brush = new SolidBrush(s.Color))
			{
				foreach (DataPoint p in s.Points)
				{
					if (double.IsNaN(p.Y))
						continue;
					float x0 = mapX(p.X - width / 2), x1 = mapX(p.X + width / 2);
					float y0 = mapY(Math.Max(p.Y, baseline)), y1 = mapY(Math.Min(p.Y, baseline));
					g.FillRectangle(brush, x0, y0, x1 - x0, y1 - y0);
				}
			}
		}

		private DashStyle DashStyleOf(ChartDashStyle style)
		{
			// Only Dot is kept here; Dash, DashDot and DashDotDot all become solid lines, whereas
			// the real Chart draws each of these styles.
			return style == ChartDashStyle.Dot ? DashStyle.Dot : DashStyle.Solid;
		}
	}
}
