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
		protected bool CurrentPending;
				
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

			RectangleF DrawRect = new RectangleF();

			DrawRect.X = StartX;
			DrawRect.Y = TopPos;

			// The text box runs from the icon to the right and bottom margins, so long text wraps
			// instead of running off the page.
			DrawRect.Width = e.MarginBounds.Right - StartX;
			DrawRect.Height = e.MarginBounds.Bottom - TopPos;
			g.DrawString(Text, PrFont, Brushes.Black, DrawRect, DrawFormat);

			/// Text indentation
			SizeF Size = g.MeasureString(Text, PrFont, (int)DrawRect.Width, DrawFormat);
			DrawFormat.Dispose();
			return Size.Height;
		}

		/// <summary>
		/// Prints the items from Root down, each on its own line indented by its level, with its
		/// links and note as the printing options ask. A page that fills up leaves the stacks,
		/// OpenLinkIter and CharBegin where it stopped, and the next page carries on from there.
		/// </summary>
		protected override void OnPrintPageBody(PrintPageEventArgs e)
		{
			Graphics g = e.Graphics;
			PrintOptions Options = AppData.AppConf.PrintingOptions;
			float Indent = SystemInformation.SmallIconSize.Width + 2;
			float LineHeight = Math.Max(PrFont.GetHeight(g), SystemInformation.SmallIconSize.Height);
			StdItem AStdItem;

			TopPos = e.MarginBounds.Top;
			// The first page starts with a level that holds only Root's item.
			if (Levels.Count == 0)
			{
				LeftPos = e.MarginBounds.Left;
				CharBegin = 0;
				CurrentPending = false;
				Levels.Push(new object[] { Root.Tag }.GetEnumerator());
			}

			while (Levels.Count > 0)
			{
				IEnumerator Iter = (IEnumerator)Levels.Peek();
				// OpenLinkIter is null between items. It stays set, used up or not, until the
				// item's links and note are printed.
				if (OpenLinkIter == null)
				{
					// CurrentPending marks an item (or link) moved to but left for the next page.
					if (!CurrentPending && !Iter.MoveNext())
					{
						Levels.Pop();
						if (LeftLocs.Count > 0)
							LeftPos = (float)LeftLocs.Pop();
						continue;
					}
					if (TopPos + LineHeight > e.MarginBounds.Bottom)
					{
						CurrentPending = true;
						e.HasMorePages = true;
						return;
					}
					CurrentPending = false;
					TopPos += PrintItem((BasicItem)Iter.Current, g, e);

					AStdItem = Iter.Current as StdItem;
					if (Options.IncludeLinks && AStdItem != null)
						OpenLinkIter = AStdItem.GetLinkEnumerator();
					else
						OpenLinkIter = new object[0].GetEnumerator();
				}
				BasicItem AItem = (BasicItem)Iter.Current;
				AStdItem = AItem as StdItem;

				// Links, each on its own line below the item, at the note's indent.
				while (CurrentPending || OpenLinkIter.MoveNext())
				{
					StdItem Target = OpenLinkIter.Current as StdItem;
					if (Target != null && Target.IsDeleted())
						continue;
					if (TopPos + LineHeight > e.MarginBounds.Bottom)
					{
						CurrentPending = true;
						e.HasMorePages = true;
						return;
					}
					CurrentPending = false;
					float ItemLeft = LeftPos;
					LeftPos = NoteLeft;
					TopPos += Math.Max(PrintLink(OpenLinkIter.Current, g, e), LineHeight);
					LeftPos = ItemLeft;
				}

				// The note is loaded into Ctrl when it starts and printed from CharBegin on.
				if (Options.IncludeNotes && AStdItem != null && AStdItem.GetNoteSize() > 0)
				{
					if (CharBegin == 0)
					{
						RichTextHelpers.LoadNote(Ctrl, AppData.CurFile.ConvertNoteForEdit(AStdItem.GetNote()),
							(AppData.CurFile.NoteType == NoteTypes.PlainText) ? RichTextBoxStreamType.UnicodePlainText : RichTextBoxStreamType.RichText);
					}
					Rectangle rc = new Rectangle((int)NoteLeft, (int)TopPos,
						e.MarginBounds.Right - (int)NoteLeft, e.MarginBounds.Bottom - (int)TopPos);
					CharBegin = RichTextHelpers.FormatRange(Ctrl, false, ref rc, e, CharBegin, Ctrl.TextLength);
					TopPos += rc.Height;
					if (CharBegin < Ctrl.TextLength)
					{
						e.HasMorePages = true;
						return;
					}
					CharBegin = 0;
				}
				OpenLinkIter = null;

				// Root's children are always printed, the deeper ones with PrintAllChild.
				if (AItem.Count > 0 && (AItem == Root.Tag || Options.PrintAllChild))
				{
					LeftLocs.Push(LeftPos);
					LeftPos += Indent;
					Levels.Push(AItem.GetEnumerator());
				}
			}
			e.HasMorePages = false;
		}

		/// <summary>
		/// Draws an item's line at LeftPos and TopPos: its icon when asked for, then its name,
		/// struck out when done. Sets NoteLeft to where the name starts and returns the height.
		/// </summary>
		protected float PrintItem(BasicItem AItem, Graphics g, PrintPageEventArgs e)
		{
			StdItem AStdItem = AItem as StdItem;
			float TextLeft = LeftPos;
			float Height = PrFont.GetHeight(g);
			StringFormat DrawFormat = new StringFormat();

			DrawFormat.Alignment = StringAlignment.Near;
			DrawFormat.LineAlignment = StringAlignment.Near;

			if (AppData.AppConf.PrintingOptions.ShowIcon)
			{
				// A folder shows its node's first image, or the application icon when it has
				// no node image of its own.
				Bitmap Icon;
				bool bOwnIcon = true;
				if (AStdItem != null)
					Icon = AppData.Icons.GetSmallIcon(Convert.ToString(AStdItem.Icon), AStdItem.HasLinks());
				else if (AItem == Root.Tag && Root.LeftImages.Count > 0)
				{
					Icon = (Bitmap)Root.LeftImages[0];
					bOwnIcon = false;
				}
				else
					Icon = AppData.Icons.GetAppIcon();

				g.DrawImage(Icon, LeftPos, TopPos);
				TextLeft += Icon.Size.Width + 2;
				Height = Math.Max(Height, Icon.Size.Height);
				if (bOwnIcon)
					Icon.Dispose();
			}

			Font ItemFont = (AStdItem != null && AStdItem.Progress == 100) ? PrStrikeFont : PrFont;
			RectangleF DrawRect = new RectangleF(TextLeft, TopPos,
				e.MarginBounds.Right - TextLeft, e.MarginBounds.Bottom - TopPos);
			g.DrawString(AItem.Name, ItemFont, Brushes.Black, DrawRect, DrawFormat);
			SizeF Size = g.MeasureString(AItem.Name, ItemFont, (int)DrawRect.Width, DrawFormat);

			NoteLeft = TextLeft;
			return Math.Max(Height, Size.Height);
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
