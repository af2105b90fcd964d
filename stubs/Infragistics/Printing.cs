// Stand-in for the Infragistics NetAdvantage controls of namespace Infragistics.Win.Printing: only the
// members this program calls, written from its callers.
using System;
using System.Drawing;
using System.Drawing.Printing;

namespace Infragistics.Win.Printing
{
	/// <summary>
	/// A print document that draws a header and a footer in the page margins and leaves the body
	/// of each page to OnPrintPageBody.
	/// </summary>
	public class UltraPrintDocument : PrintDocument
	{
		private HeaderFooter mHeader = new HeaderFooter();
		private HeaderFooter mFooter = new HeaderFooter();
		private int mPage;

		public HeaderFooter Header { get { return mHeader; } }

		public HeaderFooter Footer { get { return mFooter; } }

		/// <summary>Draws the body of a page; sets e.HasMorePages while pages remain.</summary>
		protected virtual void OnPrintPageBody(PrintPageEventArgs e)
		{
		}

		protected override void OnBeginPrint(PrintEventArgs e)
		{
			mPage = 0;
			base.OnBeginPrint(e);
		}

		/// <summary>Draws the header and footer, then the body, then raises PrintPage.</summary>
		protected override void OnPrintPage(PrintPageEventArgs e)
		{
			mPage++;
			Rectangle Margins = e.MarginBounds, Page = e.PageBounds;
			using (Font TextFont = new Font("Tahoma", 8))
			{
				DrawBand(e.Graphics, TextFont, mHeader, new RectangleF(Margins.Left, Page.Top + 5, Margins.Width, Margins.Top - Page.Top - 5));
				DrawBand(e.Graphics, TextFont, mFooter, new RectangleF(Margins.Left, Margins.Bottom, Margins.Width, Page.Bottom - Margins.Bottom - 5));
			}
			OnPrintPageBody(e);
			base.OnPrintPage(e);
		}

		/// <summary>Draws TextLeft left-aligned and TextRight right-aligned, centred in the band's height.</summary>
		private void DrawBand(Graphics g, Font TextFont, HeaderFooter Band, RectangleF Area)
		{
			using (StringFormat Format = new StringFormat())
			{
				Format.LineAlignment = StringAlignment.Center;
				Format.Alignment = StringAlignment.Near;
				g.DrawString(Expand(Band.TextLeft), TextFont, Brushes.Black, Area, Format);
				Format.Alignment = StringAlignment.Far;
				g.DrawString(Expand(Band.TextRight), TextFont, Brushes.Black, Area, Format);
			}
		}

		private string Expand(string Text)
		{
			return (Text ?? "").Replace("[Date Printed]", DateTime.Now.ToShortDateString())
				.Replace("[Time Printed]", DateTime.Now.ToShortTimeString()).Replace("[Page #]", mPage.ToString());
		}
	}

	/// <summary>The texts of a page header or footer.</summary>
	public class HeaderFooter
	{
		public string TextLeft { get; set; }

		public string TextRight { get; set; }
	}
}
