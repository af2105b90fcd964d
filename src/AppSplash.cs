using System;
using System.Windows.Forms;
using System.Threading;
using TreNotesM;

/// <summary>
/// Displays and closes the application splash screen.
/// </summary>
internal class AppSplash
{
	protected static SplashForm mScr = null;
	protected static Thread mSplashThread = null;
	/// <summary>
	/// Set once the splash form is loaded, so Close can always reach it through Invoke.
	/// </summary>
	protected static ManualResetEvent mShown = new ManualResetEvent(false);

	public AppSplash()
	{
	}


	/// <summary>
	/// Runs a message loop for the splash form and blocks until it closes, so call it on its own
	/// thread.
	/// </summary>
	public static void DoDisplay()
	{
		mScr = new SplashForm();
		mScr.Load += delegate { mShown.Set(); };

		Application.Run(mScr);
	}

	/// <summary>
	/// Shows the splash on its own thread until Close is called. Returns once the form is loaded.
	/// </summary>
	public static void Show()
	{
		mSplashThread = new Thread(new ThreadStart(DoDisplay));
		mSplashThread.IsBackground = true;
		mSplashThread.SetApartmentState(ApartmentState.STA);
		mSplashThread.Start();
		mShown.WaitOne();
	}

	public static void Close()
	{
		if(mScr != null)
			if(mSplashThread != null)
			{
				try
				{
					// Close has to run on the thread that owns the form, so it is marshalled
					// through Invoke.
					mScr.Invoke(new MethodInvoker(mScr.Close));
								
				}
				catch(Exception)
				{
					
				}
				finally
				{
					mSplashThread = null;
					mScr = null;
				}
			}
	}
}
