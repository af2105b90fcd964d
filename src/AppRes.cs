/*
 * Looks up message strings by name from the resource set embedded in the running assembly.
 */
using System.Resources;
using System.Reflection;

class AppRes
{
	#region Construction/destruction

	public AppRes() {
		Assembly res = Assembly.GetExecutingAssembly();
		ResMgr = new ResourceManager( "TreNotesM.MsgStrings", res );
	}
	#endregion

	public string GetString( string Name ) {
		return ResMgr.GetString( Name );
	}

	#region Data members

	private ResourceManager ResMgr;

	#endregion

	~AppRes(){}

}
