/*
 * Wraps the user32 RegisterHotKey and UnregisterHotKey calls so a hot key id can be registered or
 * released without a window handle.
 */
using System;
using System.Runtime.InteropServices;

namespace TreNotesM
{
	internal class GlobalHotKey
	{
		[DllImport("user32.dll")] 
		unsafe extern static Int32 RegisterHotKey(Int32 *hWnd, Int32 id, 
			UInt32 fsModifiers, UInt32 vk);

		[DllImport("user32.dll")] 
		unsafe extern static Int32 UnregisterHotKey(Int32 *hWnd, Int32 id);
		
		unsafe public static Boolean Register(Int32 KeyID, Int32 ModKey, Int32 KeyValue)
		{
			// With a null window the hot key message goes to the calling thread's queue, and a
			// result of 1 is read as success.
			return (RegisterHotKey(null, KeyID, (UInt32)ModKey, (UInt32)KeyValue) == 1);
		}
		
		unsafe public static Boolean Unregister(Int32 KeyID)
		{
			return (UnregisterHotKey(null, KeyID) == 1);
		}
	}
}
