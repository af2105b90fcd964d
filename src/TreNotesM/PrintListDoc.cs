using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Collections;
using System.Windows.Forms;

using Infragistics.Win.Printing;
using Infragistics.Win.UltraWinTree;

namespace TreNotesM
{
	/// <summary>
	/// Summary description for PrintListDoc.
	/// </summary>
	class PrintListDoc : UltraPrintDocument
	{
		protected Font PrFont;
		protected Font PrStrikeFont;
		protected UltraTreeNode Root;
		protected CommonData AppData;
		protected RichTextBox Ctrl;
		protected Stack Levels;
		protected Stack LeftLocs;
		protected float LeftPos;
		protected float TopPos;
		protected IEnumerator OpenLinkIter;
		protected int CharBegin;
		protected float NoteLeft;
				
		public PrintListDoc(CommonData AppDataIn, RichTextBox RtfBox, UltraTreeNode FirstItem)
		{		
			Root = FirstItem;
			AppData = AppDataIn;
			Ctrl = RtfBox;

			Header.TextLeft = System.IO.Path.GetFileName(AppData.CurFile.FileName);
			Header.TextRight = "[Date Printed] [Time Printed]";

			Footer.TextRight = "[Page #]";			
		}

		protected float PrintLink(object LinkObj, Graphics g, PrintPageEventArgs e)
		{
			Bitmap Icon = null;
			float StartX;
			StringFormat DrawFormat = new StringFormat();
			string Text = null;

			DrawFormat.Alignment = StringAlignment.Near;
			DrawFormat.LineAlignment = StringAlignment.Near;

			// Only a StdItem that is not deleted sets Icon and Text; any other link object is cast
			// to string and throws if it is not one.
			if (LinkObj.GetType() == typeof(StdItem))
			{
				StdItem TargetItem = (StdItem)LinkObj;
				if (TargetItem.IsDeleted() == false)
				{
					Icon = AppData.Icons.GetSmallIcon(Convert.ToString(TargetItem.Icon), false);					
					Text = TargetItem.Name;
				}
			}
			else
			{
				/// We assume everything else is a string. :\
				string LinkString = (string)LinkObj;
				// Strings containing "://" or "mailto:" get the web icon; every other string is
				// treated as a file path.
				if (LinkString.IndexOf("://") != -1 || LinkString.IndexOf("mailto:") != -1)
					Icon = AppData.Icons.GetWebIcon();
				else
					Icon =AppData.Icons.GetFileIcon();
				Text = LinkString;
			}

			/// Icon indentation
			g.DrawImage(Icon, LeftPos, TopPos);
			// Text starts 2 units right of the icon, and the icon is disposed right after drawing,
			// so it must be a fresh bitmap each call.
			StartX = LeftPos + Icon.Size.Width + 2;
			Icon.Dispose();

			RectangleF DrawPoint = new RectangleF();

			DrawPoint.X = StartX;
			DrawPoint.Y = TopPos;

			// The text box runs from the icon to the right and bottom margins, so long text wraps
			// instead of running off the page.
			DrawPoint.Width = e.MarginBounds.Right - StartX;
			DrawPoint.Height = e.MarginBounds.Bottom - TopPos;
			g.DrawString(Text, PrFont, Brushes.Black, DrawPoint, DrawFormat);

			/// Text indentation
			SizeF Size = g.MeasureString(Text, PrFont, (int)DrawPoint.Width, DrawFormat);
			return Size.Height;
		}

		protected override void OnBeginPrint(PrintEventArgs e)
		{
			base.OnBeginPrint (e);
			/// Called when the printing starts

			/// A stack for the nodes has to be build
			Levels = new Stack();
			// Both stacks start empty for each print job, so a reprint never continues from an
			// earlier job.
			LeftLocs = new Stack();
			// Fonts are made per print job from the configured size and released in OnEndPrint, so
			// a size change applies to the next print.
			PrFont = new Font("Tahoma", AppData.AppConf.PrintingOptions.FontSize);
			PrStrikeFont = new Font(PrFont, FontStyle.Strikeout);

			OpenLinkIter = null;
		}

		protected override void OnEndPrint(PrintEventArgs e)
		{
			base.OnEndPrint (e);
			///Called when printing has chosen all pages
			PrFont.Dispose();
			PrStrikeFont.Dispose();
		}
	}
}
