/*
 * Turns an indented text outline into a new data file saved next to the source with the extension
 * .tnx. The first line names the root folder. Each following line is one item, and its count of
 * leading whitespace characters gives its depth, with 1 meaning a child of the root.
 * ImportTextList tracks the current level and parent while reading, and returns the saved file's
 * name. It returns null on any failure or when the user declines to overwrite.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Text;

namespace TreNotesM
{
    class TxtImport
    {
        protected class BadFormatException : Exception
        {
            public BadFormatException(String Msg) : base(Msg)
            {
            }
        }

        public TxtImport()
        {
        }

        public String ImportTextList(String Filename, NoteTypes NoteType, Int16 DefIcon)
        {
            StreamReader ReadStream = null;
            String Line;
            int iLevel = 1;
            BasicItem Root = null;

            AppRes Res = new AppRes();

            String NewFile = System.IO.Path.ChangeExtension(Filename, ".tnx");

            if (File.Exists(NewFile))
            {
                StringBuilder SB = new StringBuilder();
                SB.AppendFormat(Res.GetString("AskOverwrite"), NewFile);

                // Button2 makes No the default, so pressing Enter keeps the existing file.
                if (MessageBox.Show(SB.ToString(), Application.SafeTopLevelCaptionFormat, MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                    MessageBoxDefaultButton.Button2) == DialogResult.No) return null;
            }

            DataFile AppFile = null;
            DateTime PrevTime = DateTime.MinValue;

            try
            {
                ReadStream = new StreamReader(new FileStream(Filename, FileMode.Open, FileAccess.Read, FileShare.None));

                Line = ReadStream.ReadLine();
                Root = new FolderItem(Line);

                BasicItem PeekB = Root;
                BasicItem Branch = Root;
                BasicItem ParentB = Root;

                while (true)
                {
                    Line = ReadStream.ReadLine();
                    if (Line == null) break;

                    PeekB = Branch;

                    // Every leading whitespace character counts as one level, tabs and spaces
                    // alike. A line with none, including an empty line, is rejected as bad format.
                    Int32 i = 0;
                    int iTabC = 0;
                    while ((i < Line.Length) && (Char.IsWhiteSpace(Line[i])))
                    {
                        i++;
                        iTabC++;
                    }

                    if (iTabC == 0) throw new BadFormatException(Res.GetString("TextImpBadFmt"));
                    Line = Line.Substring(iTabC);

                    StdItem Item = new StdItem(DefIcon, Line);
                    Branch = Item;
                    // Starting from DateTime.MinValue, the first item gets one second past it and
                    // the next gets two seconds, so creation times increase in file order.
                    Item.CreatedTime = PrevTime.AddSeconds(1);
                    PrevTime = Item.CreatedTime;

                    // Take the lines "\tA", "\t\tB", "\tC": A matches level 1 and goes under the
                    // root. B is one deeper, so A becomes the parent and the level becomes 2. C is
                    // shallower, so the parent climbs once, back to the root.
                    if (iLevel == iTabC)
                    {
                        ParentB.Add(Item);
                    }
                    else
                    {
                        int iNext = iLevel + 1;
                        if (iNext == iTabC)
                        {
                            ParentB = PeekB;
                            PeekB.Add(Item);
                            iLevel = iNext;
                        }
                        else
                        {
                            // A line more than one level deeper than the current level has no
                            // parent to attach to and is rejected.
                            if (iLevel > iTabC)
                            {
                                while (iLevel > iTabC)
                                {
                                    ParentB = ParentB.Parent;
                                    iLevel--;
                                }
                                ParentB.Add(Item);
                            }
                            else throw new BadFormatException(Res.GetString("TextImpBadFmt"));
                        }
                    }
                }

                AppFile = new DataFile(System.IO.Path.ChangeExtension(Filename, ".tnx"), NoteType, Root);
                AppFile.Save();
            }
            catch (IOException e)
            {
                MessageBox.Show(e.Message, Application.SafeTopLevelCaptionFormat, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
            catch (BadFormatException e)
            {
                MessageBox.Show(e.Message, Application.SafeTopLevelCaptionFormat, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
            catch (Exception)
            {
                // Any other exception, including one from building or saving the data file, is
                // reported with the same bad-format text.
                MessageBox.Show(Res.GetString("TextImpBadFmt"), Application.SafeTopLevelCaptionFormat, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
            finally
            {
                if (ReadStream != null) ReadStream.Close();
            }

            return AppFile.FileName;
        }
    }
}
