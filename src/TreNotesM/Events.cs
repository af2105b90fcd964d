using System;

namespace TreNotesM
{
	/// <summary>
	/// Event passed to Main when the tree has been
	/// modified by an external program.
	/// </summary>
	class ExternalChangeEventArgs : EventArgs
	{
		public FileChangeActions Action;
		public string NewName;

		public ExternalChangeEventArgs(FileChangeActions DefAction, string Filename)
		{
			Action = DefAction;
			NewName = Filename;
		}
	}


	/// <summary>
	/// Check the supplied password against a source.
	/// </summary>
	class CheckPasswordEventArgs : EventArgs
	{
		/// <summary>
		/// DefAction is ignored; the check always starts as not passed.
		/// </summary>
		public CheckPasswordEventArgs(bool DefAction, byte[] Pwd)
		{
			CheckPassed = false;
			Password = Pwd;
		}
		public bool CheckPassed;
		public byte[] Password;
	}


	/// <summary>
	/// Request a password from the user.
	/// </summary>
	class PromptPasswordEventArgs : EventArgs
	{
		public PromptPasswordEventArgs()
		{
		}

		public string Password;
	}
}
