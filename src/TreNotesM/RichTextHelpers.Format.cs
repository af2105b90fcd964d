using System;
using System.Drawing;

using System.Drawing.Printing;
using System.Windows.Forms;

namespace TreNotesM
{
	/// <summary>
	/// Lays out and prints the text of a RichTextBox with the page's Graphics.
	/// </summary>
	partial class RichTextHelpers
	{
		/// <summary>
		/// Lays the control's text out line by line in the rectangle, wrapping words at its
		/// width, and draws each line unless CalcOnly. It stops at the first line that does not
		/// fit the rectangle's height.
		/// </summary>
		/// <param name="Ctrl">The RichText control</param>
		/// <param name="CalcOnly">Only count the characters that fit, without drawing them</param>
		/// <param name="rc">Area to print in; its Height is set to the height used</param>
		/// <param name="e">The print page event args whose Graphics is used</param>
		/// <param name="iStart">First character to print</param>
		/// <param name="iEnd">Character after the last one to print</param>
		/// <returns>The first character that did not fit, iEnd when all did</returns>
		public static int FormatRange(RichTextBox Ctrl, bool CalcOnly, ref Rectangle rc,
			PrintPageEventArgs e, int iStart, int iEnd)
		{
			Graphics g = e.Graphics;
			Font TextFont = Ctrl.Font;
			string Text = Ctrl.Text;
			StringFormat Format = StringFormat.GenericTypographic;
			float LineHeight = TextFont.GetHeight(g);
			float Top = rc.Top;
			int iLast = Math.Min(iEnd, Text.Length);
			int iPos = iStart;

			while (iPos < iLast && Top + LineHeight <= rc.Bottom)
			{
				// The paragraph runs to the next line break.
				int iParaEnd = Text.IndexOf('\n', iPos, iLast - iPos);
				if (iParaEnd == -1)
					iParaEnd = iLast;

				// Whole words are added while the line still fits the width.
				int iLineEnd = iPos;
				while (iLineEnd < iParaEnd)
				{
					int iNext = iLineEnd;
					while (iNext < iParaEnd && Text[iNext] == ' ')
						iNext++;
					while (iNext < iParaEnd && Text[iNext] != ' ')
						iNext++;
					if (g.MeasureString(Text.Substring(iPos, iNext - iPos), TextFont, PointF.Empty, Format).Width > rc.Width)
						break;
					iLineEnd = iNext;
				}
				// A word wider than the line is broken between characters.
				if (iLineEnd == iPos && iPos < iParaEnd)
				{
					iLineEnd = iPos + 1;
					while (iLineEnd < iParaEnd && g.MeasureString(Text.Substring(iPos, iLineEnd + 1 - iPos), TextFont, PointF.Empty, Format).Width <= rc.Width)
						iLineEnd++;
				}

				if (!CalcOnly && iLineEnd > iPos)
					g.DrawString(Text.Substring(iPos, iLineEnd - iPos).TrimEnd('\r'), TextFont, Brushes.Black, rc.Left, Top, Format);
				Top += LineHeight;

				// The next line starts after the spaces at the wrap, or after the line break.
				iPos = iLineEnd;
				while (iPos < iParaEnd && Text[iPos] == ' ')
					iPos++;
				if (iPos == iParaEnd && iParaEnd < iLast)
					iPos++;
			}

			rc.Height = (int)Math.Ceiling(Top - rc.Top);
			return (iPos >= iLast) ? iEnd : iPos;
		}
	}
}
