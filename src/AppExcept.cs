using System;
using System.Windows.Forms;
using System.Threading;
using System.Diagnostics;
using System.IO;
using System.Text;

/// <summary>
/// Wrapper class for all exception handler routines
/// </summary>
internal class AppExcept
{
	//**************************************************************************
	/// Holds the log filename
	//**************************************************************************

	private string mLogName;

	//**************************************************************************
	/// The folder the log is kept in: the root of the system drive
	//**************************************************************************

	private static readonly string LogFolder = Path.GetPathRoot(Path.GetTempPath());
	
	//*************************************************************************************************
	/// Function determines the version of the current assembly
	///	Returns a string with the assembly version in the format Major.Minor.Build.Private
	//*************************************************************************************************

	private string GetAppVersion()
	{
		// Reads the file version of the running executable, not the assembly version.
		FileVersionInfo AppInfo = FileVersionInfo.GetVersionInfo(Application.ExecutablePath);
		StringBuilder sb = new StringBuilder(); 

		sb.AppendFormat("{0}.{1:00}.{2:0000}.{3}",
						AppInfo.FileMajorPart,
						AppInfo.FileMinorPart, 
						AppInfo.FileBuildPart,
						AppInfo.FilePrivatePart);

		return sb.ToString();
	}

	//**************************************************************************
	/// Constructor
	//**************************************************************************

	public AppExcept(string LogName)
	{
		mLogName = LogName;
        
        try
        {
            // Each start deletes the previous log, so only errors from this run are kept; any
            // failure here is ignored.
            File.Delete(LogFolder + LogName);
        }
        catch(Exception){}       
	}
	
	
	//**************************************************************************
	/// Called when an unhandled exception occurred while an exception handler
	/// was present
	//**************************************************************************

	public void OnThreadException(object sender, ThreadExceptionEventArgs  e)
	{
		DispMsg(e.Exception);
	
	}

	//**************************************************************************
	/// Called when an unhandled exception occurred
	//**************************************************************************

	public void OnUnhandledException(object sender, UnhandledExceptionEventArgs e)
	{
		// ExceptionObject may not be an Exception, in which case null is passed on.
		DispMsg(e.ExceptionObject as Exception);
	
	}

	//**************************************************************************
	/// Simple function to display message box and log the exception.
	/// Parameter Msg stores the exception.
	//**************************************************************************

	public void DispMsg(Exception Msg)
	{
		
		try
		{
			StringBuilder ErrMsg = new StringBuilder();
			ErrMsg.AppendFormat("A fatal error has occurred. Please email {0}{1} to support@notes-vendor.example. Error details:\n\n", LogFolder, mLogName);
			ErrMsg.AppendFormat("{0}",Msg.ToString());
			
			StreamWriter tw = new StreamWriter(new FileStream(LogFolder + mLogName,FileMode.Append));

		    try
		    {
			    tw.Write(DateTime.Now.ToShortDateString());
			    tw.Write(" ");
			    tw.WriteLine(DateTime.Now.ToLongTimeString());
			    tw.WriteLine("Version {0}", GetAppVersion());
			    tw.WriteLine(Msg.ToString());
		    }
		    finally
		    {
			    tw.Close();
		    }

			MessageBox.Show(ErrMsg.ToString(), Application.SafeTopLevelCaptionFormat ,MessageBoxButtons.OK,MessageBoxIcon.Error); 
		}
		catch(Exception E)
		{
			// If the log or message fails, only that failure is shown.
			MessageBox.Show(E.Message, Application.SafeTopLevelCaptionFormat, MessageBoxButtons.OK,MessageBoxIcon.Error); 
		}
		finally
		{
			Application.Exit();
		}
	}
}
