using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using Norbelio.Report;
using NorbeMex._2008.core.data;

namespace PelvaFen.Reports
{
	/// <summary>
	/// Base of the printed reports: binds itself to a PrintDocument, counts the pages it prints and
	/// draws the memo typed in the report viewer.
	/// </summary>
	public abstract class Report : IReport, IDisposable
	{
		/// <summary>
		/// The fonts every report page uses.
		/// </summary>
		protected class FontPack : IDisposable
		{
			public readonly Font TitleFont = new Font(FontFamily.GenericSansSerif, 12f, FontStyle.Bold);
			public readonly Font ContentsFont = new Font(FontFamily.GenericSansSerif, 9f);
			public readonly Font ContentsBold = new Font(FontFamily.GenericSansSerif, 9f, FontStyle.Bold);

			public void Dispose()
			{
				TitleFont.Dispose();
				ContentsFont.Dispose();
				ContentsBold.Dispose();
			}
		}

		protected UnitDataSet _unitDataSet;
		protected CultureInfo _ci = CultureInfo.InvariantCulture;
		protected FontPack _fontPack = new FontPack();

		private int _pageCount;
		private ChartImageInfo _chartImageInfo = new ChartImageInfo();
		private ChartVisible _chartVisible = new ChartVisible();

		public event EventHandler PangeCountChanged;

		/// <summary> The date of _unitDataSet whose cells are printed. </summary>
		public int SelectedDateID { get; set; }

		/// <summary> Set while the memo has been moved to a page of its own. </summary>
		public bool bApply { get; set; }

		public string Memo { get; set; }

		public int PageCount
		{
			get { return _pageCount; }
		}

		public ChartImageInfo ChartImageInfo
		{
			get { return _chartImageInfo; }
			set { _chartImageInfo = value ?? new ChartImageInfo(); }
		}

		public ChartVisible ChartVisible
		{
			get { return _chartVisible; }
			set { _chartVisible = value ?? new ChartVisible(); }
		}

		public void BindDocument(PrintDocument doc)
		{
			doc.BeginPrint += OnBeginPrint;
			doc.PrintPage += OnPrintPage;
			doc.EndPrint += OnEndPrint;
		}

		public void UnbindDocument(PrintDocument doc)
		{
			doc.BeginPrint -= OnBeginPrint;
			doc.PrintPage -= OnPrintPage;
			doc.EndPrint -= OnEndPrint;
		}

		private void OnBeginPrint(object sender, PrintEventArgs e)
		{
			_pageCount = 0;
			BeginPrint();
		}

		private void OnPrintPage(object sender, PrintPageEventArgs e)
		{
			_pageCount++;
			DoPrint(e);
		}

		private void OnEndPrint(object sender, PrintEventArgs e)
		{
			if (PangeCountChanged != null)
			{
				PangeCountChanged(this, EventArgs.Empty);
			}
		}

		protected virtual void BeginPrint()
		{
		}

		protected abstract void DoPrint(PrintPageEventArgs ev);

		/// <summary>
		/// Draws the memo box at yPos across the margins and returns the y below it.
		/// </summary>
		protected float DrawMemo(PrintPageEventArgs ev, float yPos)
		{
			Graphics graphics = ev.Graphics;
			string title = "Memo";
			SizeF titleSize = graphics.MeasureString(title, _fontPack.TitleFont);
			graphics.DrawString(title, _fontPack.TitleFont, Brushes.Black, ev.MarginBounds.Left, yPos + 10f);
			yPos += titleSize.Height + 15f;

			RectangleF box = new RectangleF(ev.MarginBounds.Left, yPos, ev.MarginBounds.Width,
				Math.Max(60f, graphics.MeasureString(Memo ?? "", _fontPack.ContentsFont, ev.MarginBounds.Width - 10).Height + 10f));
			graphics.DrawRectangle(Pens.Black, box.X, box.Y, box.Width, box.Height);
			graphics.DrawString(Memo ?? "", _fontPack.ContentsFont, Brushes.Black, new RectangleF(box.X + 5f, box.Y + 5f, box.Width - 10f, box.Height - 10f));
			return box.Bottom;
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
			if (disposing && _fontPack != null)
			{
				_fontPack.Dispose();
				_fontPack = null;
			}
		}
	}
}
