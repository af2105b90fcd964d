using System;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;


/*
 * General Purpose:			To prevent multiple instance of the application from
 *							executing at the same time
*/

public class AppSingleInst
{
    private Mutex mMutex;
    private bool bOwnMutex;
  
    //******************************************************************************
    /// Constructor, creates a global mutex using AName as the mutex name
    //******************************************************************************

    public AppSingleInst(string AName)
    {   
        bOwnMutex = false;
        // Named mutex; every process opening the same name shares it and so detects the others.
        mMutex = new Mutex(false, AName);
    }

    //******************************************************************************
    /// Function checks if another app. instance is running, attempt to obtain mutex
    /// for 0.05s only.
    /// Returns TRUE if an app. instance is already running, FALSE otherwise
    //******************************************************************************

    public bool IsRunning()
    {
        // The second argument makes WaitOne exit the synchronization context first. The result is
        // stored so that Release only frees a mutex this instance owns.
        bOwnMutex = mMutex.WaitOne(50, true);
        return (bOwnMutex == false);
    }

    //******************************************************************************
    /// Function releases the acquired mutex
    //******************************************************************************

    public void Release()
    {         
        try
        {   
            // ReleaseMutex throws ApplicationException when the calling thread does not own the
            // mutex, which is ignored here.
            if (bOwnMutex == true)
                mMutex.ReleaseMutex(); // Manually release the mutex

        }
        catch(ApplicationException)
        {
        }
    }

    //******************************************************************************
    /// Function closes the mutex handle
    //******************************************************************************

    public void Close()
    {
        mMutex.Close();
    }
	
    //******************************************************************************
    /// Function retrieves the window handle of an already existing process
    /// Parameter ExeName is the executable name of the app.
    //******************************************************************************

    public IntPtr GetRunningWindow(string ExeName)
    {
        Process[] proc;
		
        proc = Process.GetProcessesByName(ExeName);
			
        if (proc.Length == 0)
            return new IntPtr(0);
			
        foreach (Process p in proc) 
        {
            if (p.MainWindowHandle != new IntPtr(0)) 
            {
                return p.MainWindowHandle;
            }
        }
        return new IntPtr(0);
    }
}
