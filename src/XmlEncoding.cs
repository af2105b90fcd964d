/// <summary>
/// Supported XML encodings
/// </summary>
internal sealed class XmlEncoding
{
	/// <summary>
	/// The options form stores the position in this array as the XML encoding, so the order must
	/// stay fixed.
	/// </summary>
	public static string[] Types;

	static XmlEncoding()
	{
		Types = new string[7];
		Types[0] = "(Default)";
		Types[1] = "UTF-8";
		Types[2] = "UTF-16";
		Types[3] = "iso-8859-1";
		Types[4] = "Big5";
		Types[5] = "Shift-JIS";
		Types[6] = "GB2312";
	}
}
