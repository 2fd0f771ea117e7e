// Stands in for System.Windows.Forms.DataVisualization.Charting (Mono's throws at ChartAreas.Add):
// the elements DlgSequenceView sets up. They only hold what is set; Chart.cs draws them.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
	public enum SeriesChartType
	{
		FastLine,
		Column,
	}

	public enum ChartDashStyle
	{
		Solid,
		Dot,
	}

	public class ChartElement
	{
		public string Name { get; set; }
		internal Chart Chart;
	}

	//
	//	要素の一覧: 追加された要素に Chart を覚えさせ、変更のたびに再描画
	//
	public class ChartElementCollection<T> : Collection<T> where T : ChartElement
	{
		internal ChartElementCollection(Chart chart)
		{
			m_Chart = chart;
		}
		/// <summary>
		/// Unlike the library's collection, which throws an ArgumentException when an element's
		/// name is already in use, this stub accepts a duplicate name without any check.
		/// </summary>
		protected override void InsertItem(int index, T item)
		{
			item.Chart = m_Chart;
			base.InsertItem(index, item);
			m_Chart.Invalidate();
		}
		protected override void SetItem(int index, T item)
		{
			item.Chart = m_Chart;
			base.SetItem(index, item);
			m_Chart.Invalidate();
		}
		protected override void RemoveItem(int index)
		{
			base.RemoveItem(index);
			m_Chart.Invalidate();
		}
		protected override void ClearItems()
		{
			base.ClearItems();
			m_Chart.Invalidate();
		}
		private Chart m_Chart;
	}

	public class Legend : ChartElement
	{
	}

	public class Title : ChartElement
	{
	}

	public class TextAnnotation : ChartElement
	{
		public string Text { get; set; }
		// 位置と大きさは Chart の幅・高さに対する %
		public double X { get; set; }
		public double Y { get; set; }
		public double Width { get; set; }
		public double Height { get; set; }
	}

	public class ChartArea : ChartElement
	{
		public ChartArea()
		{
			AxisX = new Axis(this);
			AxisY = new Axis(this);
			InnerPlotPosition = new ElementPosition();
		}
		public ChartArea(string name) : this()
		{
			Name = name;
		}
		public Axis AxisX { get; private set; }
		public Axis AxisY { get; private set; }
		public ElementPosition InnerPlotPosition { get; private set; }
	}

	//
	//	ChartArea 内の描画領域 (ChartArea に対する %)
	//
	public class ElementPosition
	{
		public ElementPosition()
		{
			Auto = true;
		}
		public bool Auto { get; set; }
		public float X { get; set; }
		public float Y { get; set; }
		public float Width { get; set; }
		public float Height { get; set; }
	}

	public class Axis
	{
		internal Axis(ChartArea area)
		{
			m_Area = area;
			MajorGrid = new Grid();
			MinorGrid = new Grid();
			MajorTickMark = new TickMark();
			LabelStyle = new LabelStyle();
		}
		// 未設定 (NaN) なら点から求める
		public double Minimum
		{
			get { return m_dMin; }
			set { m_dMin = value; Changed(); }
		}
		public double Maximum
		{
			get { return m_dMax; }
			set { m_dMax = value; Changed(); }
		}
		public ChartDashStyle LineDashStyle { get; set; }
		public Grid MajorGrid { get; private set; }
		public Grid MinorGrid { get; private set; }
		public TickMark MajorTickMark { get; private set; }
		public LabelStyle LabelStyle { get; private set; }

		private void Changed()
		{
			if (m_Area.Chart != null)
				m_Area.Chart.Invalidate();
		}
		private ChartArea m_Area;
		private double m_dMin = double.NaN;
		private double m_dMax = double.NaN;
	}

	public class Grid
	{
		public Grid()
		{
			LineColor = Color.Black;
			LineWidth = 1;
		}
		public Color LineColor { get; set; }
		public int LineWidth { get; set; }
		public ChartDashStyle LineDashStyle { get; set; }
		public double Interval { get; set; }
	}

	public class TickMark : Grid
	{
	}

	public class LabelStyle
	{
		public double Interval { get; set; }
		public double IntervalOffset { get; set; }
		public string Format { get; set; }
	}

	public class Series : ChartElement
	{
		public Series()
		{
			Points = new DataPointCollection(this);
			BorderWidth = 1;
			// The stub fixes the default colour to black, while the library leaves Color empty so
			// that the chart assigns each series a colour from its palette.
			Color = Color.Black;
		}
		/// <summary>
		/// The stub's default is FastLine, because that is the first member of its enum; in the
		/// library, a new series defaults to Column.
		/// </summary>
		public SeriesChartType ChartType { get; set; }
		public Color Color { get; set; }
		public int BorderWidth { get; set; }
		public ChartDashStyle BorderDashStyle { get; set; }
		public bool IsVisibleInLegend { get; set; }
		public bool IsValueShownAsLabel { get; set; }
		// 属する ChartArea と Legend の名前
		public string ChartArea { get; set; }
		public string Legend { get; set; }
		public DataPointCollection Points { get; private set; }

		// カスタム属性 (例 "PointWidth")
		public string this[string name]
		{
			get
			{
				string value;
				m_Custom.TryGetValue(name, out value);
				return value;
			}
			set { m_Custom[name] = value; }
		}
		private Dictionary<string, string> m_Custom = new Dictionary<string, string>();
	}

	public class DataPoint
	{
		public DataPoint(double x, double y)
		{
			X = x;
			Y = y;
		}
		internal double X;
		internal double Y;
	}

	public class DataPointCollection : Collection<DataPoint>
	{
		internal DataPointCollection(Series series)
		{
			m_Series = series;
		}
		public void AddXY(double x, double y)
		{
			Add(new DataPoint(x, y));
		}
		protected override void InsertItem(int index, DataPoint item)
		{
			base.InsertItem(index, item);
			Changed();
		}
		protected override void SetItem(int index, DataPoint item)
		{
			base.SetItem(index, item);
			Changed();
		}
		protected override void RemoveItem(int index)
		{
			base.RemoveItem(index);
			Changed();
		}
		protected override void ClearItems()
		{
			base.ClearItems();
			Changed();
		}
		private void Changed()
		{
			if (m_Series.Chart != null)
				m_Series.Chart.Invalidate();
		}
		private Series m_Series;
	}
}
