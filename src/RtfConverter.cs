/*
 * Converts rich-text content held in a MemoryStream by loading it into one private RichTextBox,
 * then reading back plain text or RTF, or saving it to a new stream in another format. Each load
 * replaces what the previous call left in the control, and Dispose releases it.
 */
using System;
using System.IO;
using System.Windows.Forms;

class RtfConverter : IDisposable
{
    private RichTextBox Ctrl;
    private bool bDisposed;

    public virtual void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    private void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool  bDisposing)
    {
        // The flag check keeps a second Dispose call from disposing the control again.
        if (!(bDisposed) && bDisposing)
        {
            Ctrl.Dispose();
        }
        bDisposed = true;
    }
    public RtfConverter():
        base()
    {
        bDisposed = false;
        Ctrl = new RichTextBox();
        Ctrl.Font = new System.Drawing.Font("Tahoma", 10);
    }

    public string StreamToText(MemoryStream MemSt, RichTextBoxStreamType NoteType)
    {
        TreNotesM.RichTextHelpers.LoadNote(Ctrl, MemSt, NoteType);
        return Ctrl.Text;
    }

    public string StreamToRtfText(MemoryStream MemSt, RichTextBoxStreamType NoteType)
    {
        Ctrl.LoadFile(MemSt, NoteType);
        return Ctrl.Rtf;
    }

    public MemoryStream ConvertStream(MemoryStream MemSt, RichTextBoxStreamType SrcType, RichTextBoxStreamType DestType)
    {
        Ctrl.LoadFile(MemSt, SrcType);
        MemoryStream OutMemSt = new MemoryStream();
        Ctrl.SaveFile(OutMemSt, DestType);
        // The returned stream is closed, so callers can still get its bytes with ToArray but
        // cannot Read or Seek it.
        OutMemSt.Close();
        return OutMemSt;
    }
}
