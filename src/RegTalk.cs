/*
 * Passes one string between processes through a registry value under a key in the current user's
 * hive, guarding each access with a named system mutex. WriteData stores the text, CallWindow
 * sends a window message carrying no data, and GetData reads the value and removes it.
 */
using System;
using Microsoft.Win32;
using System.Threading;
using System.Runtime.InteropServices;

class RegTalk
{
    string mKeyName;            //上位レジストリキーパス
    Mutex mLock;

    public static int TalkMsg = 1233;

    [DllImport("user32.dll")]
    static extern IntPtr SendMessageW(IntPtr hWnd, uint Msg, UIntPtr wParam, IntPtr lParam);

    public RegTalk(string KeyName, string MutexName)
    {
        mKeyName = KeyName;
        mLock = new Mutex(false, MutexName);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public bool WriteData(string StrData)
    {

        // Waits at most 30 seconds for the mutex and returns false without writing on timeout.
        if (!mLock.WaitOne(30000, false)) return false;
        try
        {
            //書き込み
            RegistryKey OrgKey = Registry.CurrentUser.CreateSubKey(mKeyName);
            OrgKey.SetValue("RegTalkData", StrData);
            OrgKey.Close();
        }
        finally
        {
            //ロック解除
            mLock.ReleaseMutex();
        }
        return true;
    }
    public string GetData()
    {
        // A timeout returns null.
        if (!mLock.WaitOne(30000, false)) return null;
        string StrData;
        try
        {
            //読込み
            RegistryKey OrgKey = Registry.CurrentUser.CreateSubKey(mKeyName);
            // A missing value becomes an empty string, so callers can tell a timeout from no data.
            StrData = Convert.ToString(OrgKey.GetValue("RegTalkData"));
            // Deleting after reading makes each written string readable once; false suppresses the
            // error when the value is absent.
            OrgKey.DeleteValue("RegTalkData", false); //データクリア
            OrgKey.Close();
        }
        finally
        {
            //ロック解除
            mLock.ReleaseMutex();
        }
        return StrData;
    }
    public void Close()
    {
        mLock.Close();
    }



    public void CallWindow(IntPtr AWin)
    {
        SendMessageW(AWin, (uint)TalkMsg, UIntPtr.Zero, IntPtr.Zero);
    }

}
