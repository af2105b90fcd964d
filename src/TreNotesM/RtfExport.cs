/*
 * Builds an RTF document in an off-screen RichTextBox by inserting styled text at the selection,
 * then saves it. ToRtf writes the root and then walks its subtree depth first, indenting by level
 * and styling each standard item, optionally adding its links and notes; the three-argument
 * overload first builds a grouped view. ExportViewNotes instead writes each descendant as a
 * separator-joined path followed by its note. Both entry points create the box and note converter
 * the helpers share, so DefaultFont, IncludeLinks and IncludeNotes must be set before calling
 * them.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Text;
using System.Drawing;


namespace TreNotesM
{
	/// <summary>
	/// Exports items and their notes to an RTF document.
	/// </summary>
	internal class RtfExport
	{
		/// <summary>
		/// Indexed by the ExportOtherSeparator setting in GetOtherSeparatorStr to join path
		/// segments in ExportViewNotes.
		/// </summary>
		public static string[] OtherSeps = new string[] { ":", "\\", "/", ",", "|", "-" };

		private RtfConverter NoteConv;

		/// <summary>
		/// Created afresh by each export entry point and disposed at its end, so the writing
		/// helpers only work during such a call.
		/// </summary>
		private RichTextBox Doc;
		private CommonData AppData;
		private Font mDefFont;

		private bool mIncludeLinks;

		private bool mIncludeNotes;

		private string GetViewSeparator()
		{
			string Str =  string.Empty;
			
		   const string VIEW_SEP = "\t";
			
			// Setting 0 gives no indent, 1 gives a tab, and any other value n gives n-1 spaces;
			// e.g. 4 yields three spaces.
			switch(AppData.AppConf.ExportViewSeparator)
			{
				
				case 0: Str = string.Empty;
						break;
				case 1: Str = VIEW_SEP;
						break;
				default: Str = Str.PadRight(AppData.AppConf.ExportViewSeparator-1);
						break;
			}
			return Str;

		}


        //*************************************************************************************************
        /// The function writes the children of a branch with their notes.
        /// Recursive function
        /// Parameter Parent, the item whose children are processed
        /// Parameter ParentName, the path of the parent used as prefix of the child names
        //*************************************************************************************************

		private bool DoBranchNote(BasicItem Parent, string ParentName)
		{
			StdItem Child;
			string s;
			

			// Children are visited in enumeration order and each is cast to StdItem.
			System.Collections.IEnumerator enumerator = Parent.GetEnumerator();
			
			if(enumerator.MoveNext())
					do
					{
						Child = (StdItem) enumerator.Current;

						Doc.SelectionColor = Color.Black;

						Doc.SelectionFont = Doc.Font;

						// Each child's line is the parent path, a separator and its name, and that
						// line is the prefix handed to its own children; e.g. Root with separator
						// ':' gives Root:A, then Root:A:B for A's child B.
						s = GetOtherSeparatorStr(ParentName);
						s += Child.Name;

						Doc.SelectedText = s;
						Doc.SelectedText = "\n";



						// A note is converted for editing and then to RTF text, and inserted as
						// RTF so its formatting survives; an empty note is written as the
						// localized None string.
						if(Child.GetNoteSize() > 0)
						{
							MemoryStream Stream = AppData.CurFile.ConvertNoteForEdit(Child.GetNote());

							string sRtf = NoteConv.StreamToRtfText(Stream, (AppData.CurFile.NoteType != NoteTypes.PlainText)?RichTextBoxStreamType.RichText:RichTextBoxStreamType.PlainText);
							this.Doc.SelectedRtf = sRtf;
						}
						else
						{
							Doc.SelectedText = new AppRes().GetString("None");
							Doc.SelectedText = "\n";
						}

						Doc.SelectedText = "\n";


						if (Child.Count > 0)
						{
							// A false result from a deeper level stops the remaining siblings at
							// every level above it.
							if(!DoBranchNote(Child, s))
								return false;
						}

  			} while (enumerator.MoveNext());

			return true;
		}

		private void ProcessBranch(BasicItem Parent, int iLevel)
		{
			BasicItem Child;

			System.Collections.IEnumerator enumerator = Parent.GetEnumerator();
			
			if(enumerator.MoveNext())
			do
			{
				Child = (BasicItem) enumerator.Current;

				// Depth first: each child is written before its own children, which are one level
				// deeper and so indented once more.
				WriteItem(Child, iLevel);

				if (Child.Count > 0)
				{
					ProcessBranch(Child, iLevel + 1);
				}

  			} while (enumerator.MoveNext());
		}

		private void WriteItem(BasicItem AItem, int iLevel)
		{
			string sep = GetViewSeparator();


			StdItem SItem;
			Font NewFont;

			
			StringBuilder sb = new StringBuilder();
			
			// Builds iLevel copies of the separator; an empty separator ends the loop at once, so
			// no indent is added.
			for(int i = 0; i < iLevel;i++)
			{
				if(sep.Length > 0)
				{
					sb.Append(sep);
				}
				else
				{
					break;
				}
			}

			switch(AItem.Type)
			{
				case ItemType.Standard:
				
					Doc.SelectionColor = Color.Black;
					Doc.SelectionFont = Doc.Font;
					Doc.SelectedText = sb.ToString();	  

					SItem = (StdItem) AItem;


					// A stored colour is applied first, so for a finished item with gray
					// configured the later gray setting wins.
					if(SItem.Colour != StdColours._NULL)
					{
						Doc.SelectionColor = Color.FromArgb(StdColours.StdColourValues[SItem.Colour]);
					}
	                
					if((SItem.Progress == 100) && AppData.AppConf.UseGrayColour)
						Doc.SelectionColor = SystemColors.GrayText;

					// Italic, and for finished items strikeout unless normal font is configured,
					// are OR-ed into the style; e.g. an italic finished item gets
					// Italic|Strikeout.
					int iStyle = (int) FontStyle.Regular;


					if(SItem.Italic)
					{
						//2 is italic
						iStyle = iStyle | (int)FontStyle.Italic;
					}

					if((SItem.Progress == 100) && (AppData.AppConf.UseNormFont == false))
					{
						//8 is strikeout
						iStyle = iStyle | (int)FontStyle.Strikeout;
					}

					// The styled font is disposed once the name is written, and the newline goes
					// in the default font so the style does not spill onto later text.
					NewFont = new Font(Doc.Font, (FontStyle) iStyle);

					try
					{
						Doc.SelectionFont = NewFont;

						Doc.SelectedText = SItem.Name;

						
						Doc.SelectionFont = Doc.Font;
						Doc.SelectedText = "\n";
					}
					finally
					{
						NewFont.Dispose();
					}

					// The underlined font is created even when the item has no links, and is
					// disposed afterwards either way.
					if(mIncludeLinks)
					{
						try
						{
							NewFont = new Font(this.Doc.Font, FontStyle.Underline);
							Doc.SelectionFont = NewFont;

							if(SItem.HasLinks())
							{
								System.Collections.IEnumerator LinkEnumerator = SItem.GetLinkEnumerator();

								while(LinkEnumerator.MoveNext())
								{
									// Only an exact StdItem takes this branch and is written when
									// not deleted; every other link is cast to a string URL; both
									// are written blue and underlined, one per line.
									if(LinkEnumerator.Current.GetType() == typeof(StdItem))
									{
										StdItem Linked = (StdItem) LinkEnumerator.Current;

										if(Linked.IsDeleted() == false)
										{
											Doc.SelectionFont = NewFont;
											Doc.SelectionColor = Color.Blue;
											Doc.SelectedText = Linked.Name;
											Doc.SelectedText = "\n";
										}
									}
									else
									{
										string URL = (string) LinkEnumerator.Current;
										Doc.SelectionFont = NewFont;
										Doc.SelectionColor = Color.Blue;
										Doc.SelectedText = URL;
										Doc.SelectedText = "\n";
									}
								}
							}
						}
						finally
						{
							NewFont.Dispose();
						}
					}

					// Notes go directly under the item and its links, each followed by a blank
					// line.
					if(mIncludeNotes)
					{
						if(SItem.GetNoteSize() > 0)
						{
							MemoryStream Stream = AppData.CurFile.ConvertNoteForEdit(SItem.GetNote());

							string sRtf = NoteConv.StreamToRtfText(Stream, (AppData.CurFile.NoteType != NoteTypes.PlainText)?RichTextBoxStreamType.RichText:RichTextBoxStreamType.PlainText);
							this.Doc.SelectedRtf = sRtf;
							Doc.SelectedText = "\n";

						}
					}
					break;
				// Folders are written in plain black with the indent joined to the name; items of
				// other types get no line, though ProcessBranch still visits their children.
				case ItemType.ItemFolder:
				{
					Doc.SelectionFont = Doc.Font;
					Doc.SelectionColor = Color.Black;
					sb.Append(AItem.Name);
					Doc.SelectedText = sb.ToString();	  
					Doc.SelectedText = "\n";

					break;
				}
			}
		}

		public string GetOtherSeparatorStr(string Name)
		{
			// Appends the separator chosen by ExportOtherSeparator; e.g. index 0 turns Work into
			// Work:.
			return Name + OtherSeps[AppData.AppConf.ExportOtherSeparator];
		}

		public Font DefaultFont
		{
			set
			{
				mDefFont = value;
			}
			get
			{
				return mDefFont;
			}
		}

		public bool IncludeLinks
		{
			set
			{
				mIncludeLinks = value;	

			}

			get
			{
				return mIncludeLinks;
			}

		}

		public bool IncludeNotes
		{
			set
			{
				mIncludeNotes = value;	

			}

			get
			{
				return mIncludeNotes;
			}
		}



		public RtfExport(CommonData ComData)
		{
			AppData = ComData;
		}

		public bool ToRtf(string Filename, BasicItem Root, ViewType GrpType)
		{
			// Exports the grouped tree that TextExport.GenerateView builds from Root rather than
			// Root itself.
			return ToRtf(Filename, TextExport.GenerateView(Root, GrpType));		
		}

		public bool ToRtf(string Filename, BasicItem Root)
		{
			Doc = new RichTextBox();
			Doc.Font = mDefFont;
			NoteConv = new RtfConverter();			
			

			// The root is written at level 0 without indent, its children from level 1.
			WriteItem(Root, 0);
			ProcessBranch(Root, 1);

			// Only an IOException is reported to the user, returning false; the converter and box
			// are disposed whatever happens.
			try
			{
				Doc.SaveFile(Filename, RichTextBoxStreamType.RichText);
			}
			catch(IOException er)
			{
				MessageBox.Show(er.Message,Application.SafeTopLevelCaptionFormat,MessageBoxButtons.OK,MessageBoxIcon.Error); 
				return false;
			}
			finally
			{
				NoteConv.Dispose();
				Doc.Dispose();
			}
			return true;
		}

		public bool ExportViewNotes(string Filename, BasicItem Root)
		{
			Doc = new RichTextBox();
			Doc.Font = mDefFont;

			NoteConv = new RtfConverter();			

			// The root's name starts every path, but the root itself gets no line and its note is
			// not exported.
			DoBranchNote(Root, Root.Name);

			try
			{
				Doc.SaveFile(Filename, RichTextBoxStreamType.RichText);
			}
			catch(IOException er)
			{
				MessageBox.Show(er.Message,Application.SafeTopLevelCaptionFormat,MessageBoxButtons.OK,MessageBoxIcon.Error); 
				return false;
			}
			finally
			{
				NoteConv.Dispose();
				Doc.Dispose();
			}
			return true;

		}


	}
}
