/*
 * Keeps item templates and saves them to a binary file. TplItem extends StdItem with a template
 * name and a note type, which it reads and writes after the base item's fields. ApplyTemplate
 * copies a template's stored attributes and note onto another item. ItemTemplates holds the
 * TplItem list and writes it as a version number, a count, then each template in order, and Load
 * reads back in exactly that order.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace TreNotesM;

internal class TplItem : StdItem {
    private string mTemplateName;
    private short mNoteType;

    /// <summary>
    /// The base constructor reads the StdItem fields first, so the name and note type must come
    /// after them in the stream, in the same order Store writes them.
    /// </summary>
    public TplItem(BinaryReader Reader, int iVersion)
	: base(Reader, iVersion) {
	mTemplateName = BinaryHelper.RestoreString(Reader);
	mNoteType = Reader.ReadInt16();
    }

    public TplItem() {
	mNoteType = 0;
    }

    public string TemplateName {
	get => mTemplateName;
	set => mTemplateName = value;
    }

    public short NoteType {
	get => mNoteType;
	set => mNoteType = value;
    }

    /// <summary>
    /// If the base write fails, false is returned and the template's own fields are not written.
    /// </summary>
    public bool Store(BinaryWriter Writer, int iVersion) {
	if (!base.Store(Writer, iVersion)) {
	    return false;
	}
	BinaryHelper.StoreString(Writer, mTemplateName);
	Writer.Write(mNoteType);

	return true;
    }

    public override string ToString() {
	return mTemplateName;
    }

    /// <summary>
    /// Every listed attribute is copied without condition, so Target's previous values are all
    /// replaced, even by empty ones.
    /// </summary>
    public void ApplyTemplate(StdItem Target) {
	Target.Name = mName;
	Target.Icon = mIcon;
	Target.Category = mCategory;
	Target.TaskTime = mTaskTime;
	Target.TimeType = mTimeType;
	Target.Colour = mColour;
	Target.DueDate = mDueDate;
	Target.Progress = mProgress;
	Target.StatusType = mStatusType;
	Target.Priority = mPriority;
	Target.ShowIcon = mShowIcon;
	Target.AutoStatus = mAutoStatus;
	Target.Italic = mItalic;

	Target.SetNote(mNoteSize, mInkNote);
    }

}

internal class ItemTemplates {
    private ArrayList mTemplates;

    public ItemTemplates() {
	mTemplates = new ArrayList();
    }

    public ArrayList Templates => mTemplates;

    public TplItem GetTemplate(int iIndex) {
	return (TplItem)mTemplates[iIndex];
    }

    public static string GetTemplateFile() {

	return Environment.GetFolderPath(Environment.SpecialFolder.Templates) +

	       "\\TreNotes.ttp";
    }

    public bool Load(string Filename) {
	BinaryReader RecReader = null;

	try {
	    RecReader = new BinaryReader(
		new FileStream(Filename,
		    FileMode.Open,
		    FileAccess.Read,
		    FileShare.None),
		new System.Text.UnicodeEncoding());

	    int iTplVer = RecReader.ReadInt32();
	    int Count = RecReader.ReadInt32();

	    // The list is replaced before reading, so an IOException partway through leaves only the
	    // templates read so far.
	    mTemplates = new ArrayList(Count);

	    for (int iIndex = 0; iIndex < Count; iIndex++) {
		TplItem TplVal = new TplItem(RecReader, iTplVer);

		Templates.Add(TplVal);
	    }
	} catch (FileNotFoundException) {
	    // A missing file is not treated as an error: the current list is kept and Load reports
	    // success.
	    return true;
	} catch (IOException Loaderr) {
	    MessageBox.Show(Loaderr.Message,
		Application.SafeTopLevelCaptionFormat,
		MessageBoxButtons.OK,
		MessageBoxIcon.Stop);

	    return false;
	} finally {
	    RecReader?.Close();
	}

	return true;
    }

    public bool Save(string Filename) {
	BinaryWriter RecWrite = null;

	try {
	    RecWrite = new BinaryWriter(
		new FileStream(Filename,
		    FileMode.Create,
		    FileAccess.Write,
		    FileShare.None),
		new System.Text.UnicodeEncoding());

	    // The version written here is the value Load later passes to each TplItem constructor.
	    int iTplVer = 551;

	    RecWrite.Write(iTplVer);

	    int Count = Templates.Count;

	    RecWrite.Write(Count);

	    foreach (TplItem TplVal in mTemplates) {
		TplVal.Store(RecWrite, iTplVer);
	    }
	} catch (IOException Savexcp) {
	    MessageBox.Show(Savexcp.Message,
		Application.SafeTopLevelCaptionFormat,
		MessageBoxButtons.OK,
		MessageBoxIcon.Stop);

	    return false;
	} finally {
	    RecWrite?.Close();
	}

	return true;
    }

}
