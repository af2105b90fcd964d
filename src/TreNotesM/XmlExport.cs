/*
 * Writes a note tree as an XML document: a ROOT element with the tree's name, sort and expansion
 * settings, holding nested ITEM elements in tree order. Each ITEM holds what Item.Store writes, a
 * NOTE element with the converted note text, and a SUBITEMS element when the item has children.
 * ToXml resolves the configured encoding, creates the note converter that DoBranchXml uses, writes
 * the document and then disposes the converter.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Text;

namespace TreNotesM
{
    class XmlExport
    {
        /// <summary>
        /// Written as the ROOT Version attribute and also passed to every Item.Store call, so both
        /// carry the same format number.
        /// </summary>
        static int XmlVersion = 700;
        CommonData AppData;
        RtfConverter NoteConv;

        public XmlExport(CommonData ComData)
        {
            AppData = ComData;
        }

        bool DoBranchXml(XmlTextWriter Doc, BasicItem Parent)
        {
            IEnumerator En = Parent.GetEnumerator();
            if (En.MoveNext())
            {
                do
                {
                    StdItem Item = (StdItem)En.Current;

                    Doc.WriteStartElement("ITEM");
                    Item.Store(Doc, XmlVersion);

                    if (Item.GetNoteSize() > 0)
                    {
                        MemoryStream Ms = AppData.CurFile.ConvertNoteForEdit(Item.GetNote());
                        Doc.WriteStartElement("NOTE");

                        // The note text goes in CDATA so RTF markup and angle brackets are written
                        // without escaping. A CDATA section cannot hold "]]>", so the text is split
                        // after each "]]" into sections that read back as the same text.
                        string NoteText = NoteConv.StreamToText(Ms, AppData.CurFile.NoteType == NoteTypes.PlainText
                            ? RichTextBoxStreamType.UnicodePlainText
                            : RichTextBoxStreamType.RichText);
                        int iSplit;
                        // For "a]]>b", the first section is "a]]" and the remaining ">b" goes in a
                        // second section, so no section contains "]]>".
                        while ((iSplit = NoteText.IndexOf("]]>")) != -1)
                        {
                            Doc.WriteCData(NoteText.Substring(0, iSplit + 2));
                            NoteText = NoteText.Substring(iSplit + 2);
                        }
                        Doc.WriteCData(NoteText);

                        Doc.WriteEndElement();
                    }
                    else Doc.WriteElementString("NOTE", null);

                    if (Item.Count > 0)
                    {
                        Doc.WriteStartElement("SUBITEMS");
                        DoBranchXml(Doc, Item);
                        Doc.WriteEndElement();
                    }

                    Doc.WriteEndElement();
                }
                while (En.MoveNext());
            }
            return true;
        }

        public bool ToXml(String FileName, BasicItem Root)
        {

            // FileMode.Create creates or empties the file at once, before ToXml checks the
            // encoding.
            FileStream FStream = new FileStream(FileName, FileMode.Create, FileAccess.ReadWrite, FileShare.None);
            try
            {
                return ToXml(FStream, Root, true);
            }
            finally
            {
                FStream.Close();
            }
        }

        public bool ToXml(Stream AStream, BasicItem Root, bool bCloseStream)
        {
            XmlTextWriter Doc = null;
            
            System.Text.Encoding Encode = null;
            
            try
            {
                // Setting 0 passes a null encoding, which makes XmlTextWriter write UTF-8 and
                // leave the encoding out of the XML declaration. Other settings look up an
                // encoding name in XmlEncoding.Types by index.
                if (AppData.AppConf.XmlEncoding == 0)
                    Encode = null;
                else
                    Encode = System.Text.Encoding.GetEncoding(XmlEncoding.Types[AppData.AppConf.XmlEncoding]);
            }
            catch (NotSupportedException e)
            {
                MessageBox.Show(e.Message, Application.SafeTopLevelCaptionFormat, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            NoteConv = new RtfConverter();

            Doc = new XmlTextWriter(AStream, Encode);
            try
            {
                Doc.Formatting = Formatting.Indented;
                Doc.WriteStartDocument();
                Doc.WriteStartElement("ROOT");

                Doc.WriteAttributeString("Version", XmlVersion.ToString());
                Doc.WriteAttributeString("Name", Root.Name);
                Doc.WriteAttributeString("Sort", Root.SortKey.ToString());
                // Lower-casing turns "True" and "False" into the XML boolean forms "true" and
                // "false".
                Doc.WriteAttributeString("SortAsc", Root.Ascending.ToString().ToLower());
                Doc.WriteAttributeString("Expanded", Root.Expanded.ToString().ToLower());

                DoBranchXml(Doc, Root);
                Doc.WriteEndElement();
                Doc.WriteEndDocument();
            }
            finally
            {
                Doc.Flush();
                // With bCloseStream false the writer is only flushed and the stream stays open for
                // the caller, because closing the writer would also close the stream.
                if (bCloseStream == true)
                    Doc.Close();
                NoteConv.Dispose();
            }

            return true;
        }
    }
}
