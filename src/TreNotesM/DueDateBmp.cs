/*
 * Builds a small due-date badge bitmap. The date is shown as month and day only, in the order the
 * current culture's short date pattern uses. GetDueDateSize measures a window-based size suited to
 * that text, and Generate draws the badge at any size it is given. Generate calls GetDueDateFormat
 * for its text.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Globalization;

namespace TreNotesM {
	internal class DueDateBmp {
		public DueDateBmp() {
		}

		public static Size GetDueDateSize(IntPtr WinHandle) {
			Font DueDateFont = null;
			Graphics g = Graphics.FromHwnd(WinHandle);
			try {
				DueDateFont = new Font("Tahoma", 10f);
				// The sample is measured in the same Tahoma 10 font that Generate draws with.
				return g.MeasureString("00/000", DueDateFont).ToSize();
			} finally {
				if (DueDateFont != null) DueDateFont.Dispose();
				g.Dispose();
			}
		}
		public static string GetDueDateFormat() {
			DateTimeFormatInfo dateFormat = DateTimeFormatInfo.CurrentInfo;
			// For the pattern "M/d/yyyy", M is at index 0 and d at index 2, so the month comes
			// first; with no "dd" or "MM" the result is "M/d". For "dd.MM.yyyy", d comes first,
			// giving "dd.MM".
			if ((dateFormat.ShortDatePattern.IndexOf("M")) < (dateFormat.ShortDatePattern.IndexOf("d"))) {
				string day;
				if ((dateFormat.ShortDatePattern.IndexOf("dd")) == (-1)) day = "d";
				else day = "dd";
				string month;
				if ((dateFormat.ShortDatePattern.IndexOf("MM")) == (-1)) month = "M";
				else month = "MM";
				return month + dateFormat.DateSeparator + day;
			}
			string month2;
			if ((dateFormat.ShortDatePattern.IndexOf("MM")) == (-1)) month2 = "M";
			else month2 = "MM";
			string day2;
			if ((dateFormat.ShortDatePattern.IndexOf("dd")) == (-1)) day2 = "d";
			else day2 = "dd";
			return day2 + dateFormat.DateSeparator + month2;
		}
		public Bitmap Generate(Size BmpSize, DateTime DueDate) {
			Bitmap result = new Bitmap(BmpSize.Width, BmpSize.Height);
			Graphics grfx = Graphics.FromImage(result);
			try {
				Color borderColor = Color.FromArgb(240, 170, 0);
				Pen borderPen = new Pen(borderColor);
				// Drawing to Width-1 and Height-1 keeps the one-pixel outline inside the bitmap.
				// The fill rectangle is shrunk by one pixel so it leaves that outline visible.
				grfx.DrawRectangle(borderPen, 0, 0, result.Width - 1, result.Height - 1);
				Rectangle bkRect = new Rectangle(0, 0, result.Width, result.Height);
				bkRect.Inflate(-1, -1);
				Color grdStDark = Color.FromArgb(255, 182, 36);
				Color grdStLight = Color.FromArgb(255, 230, 180);
				// The gradient runs vertically from the light colour at the top to the dark colour
				// at the bottom.
				LinearGradientBrush GradBrush = new LinearGradientBrush(bkRect, grdStLight, grdStDark, LinearGradientMode.Vertical);
				grfx.FillRectangle(GradBrush, bkRect);
				Font DueDateFont = new Font("Tahoma", 10f);
				StringFormat sFormat = new StringFormat();
				sFormat.LineAlignment = StringAlignment.Center;
				sFormat.Alignment = StringAlignment.Center;
				SolidBrush aBrush = new SolidBrush(Color.Black);
				grfx.DrawString(DueDate.ToString(GetDueDateFormat()), DueDateFont, aBrush, bkRect, sFormat);
				aBrush.Dispose();
				DueDateFont.Dispose();
				borderPen.Dispose();
				GradBrush.Dispose();
			} finally {
				grfx.Dispose();
			}
			// The caller owns the returned bitmap and is left to dispose it.
			return result;
		}
	}
}
