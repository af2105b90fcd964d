/*
 * Writes strings as an Int32 character count followed by the characters. Writes dates as eight
 * Int16 fields in this order: year, month, day-of-week, day, hour, minute, second and millisecond.
 * Each read method mirrors its write method.
 */
using System;
using System.IO;

public class BinaryHelper {
	public static void StoreString(BinaryWriter Writer, string Str) {
		// Null writes a zero count and reads back as null. An empty string also writes zero, so it
		// restores as null too.
		if (Str == null) {
			Writer.Write(0);
			return;
		}
		Int32 len = Str.Length;
		Writer.Write(len);
		Writer.Write(Str.ToCharArray());
	}

	public static string RestoreString(BinaryReader Reader) {
		Int32 len = Reader.ReadInt32();
		string result = null;
		if (len > 0) result = new string(Reader.ReadChars(len));
		return result;
	}

	public static DateTime ReadSystemTime(BinaryReader Reader) {
		short wYear = Reader.ReadInt16();
		short wMonth = Reader.ReadInt16();
		// This field only advances the stream; the DateTime constructor ignores it.
		short wDayOfWeek = Reader.ReadInt16();
		short wDay = Reader.ReadInt16();
		short wHour = Reader.ReadInt16();
		short wMinute = Reader.ReadInt16();
		short wSecond = Reader.ReadInt16();
		short wMilliseconds = Reader.ReadInt16();
		try {
			DateTime result;
			// A zero month marks an empty date. WriteZeroSystemTime writes four Int32 zeros, which
			// fill the same 16 bytes and end up here. Out-of-range fields fall through to the
			// catch.
			if (wMonth == 0) {
				result = DateTime.MinValue;
			}
			else {
				result = new DateTime(wYear, wMonth, wDay, wHour, wMinute, wSecond, wMilliseconds);
			}
			return result;
		}
		catch (ArgumentOutOfRangeException) {
			return DateTime.MinValue;
		}
	}

	public static void WriteSystemTime(BinaryWriter Writer, DateTime ADate) {
		Writer.Write(Convert.ToInt16(ADate.Year));
		Writer.Write(Convert.ToInt16(ADate.Month));
		Writer.Write(Convert.ToInt16(ADate.DayOfWeek));
		Writer.Write(Convert.ToInt16(ADate.Day));
		Writer.Write(Convert.ToInt16(ADate.Hour));
		Writer.Write(Convert.ToInt16(ADate.Minute));
		Writer.Write(Convert.ToInt16(ADate.Second));
		Writer.Write(Convert.ToInt16(ADate.Millisecond));
	}

	public static void WriteZeroSystemTime(BinaryWriter Writer) {
		Writer.Write(0);
		Writer.Write(0);
		Writer.Write(0);
		Writer.Write(0);
	}
}
