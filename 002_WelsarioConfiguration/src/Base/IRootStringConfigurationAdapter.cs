/*
 * A typed read/write surface over string keys relative to Root, with overloads for int, DateTime,
 * bool, string, float and TimeSpan values and arrays.
 */
using System;

namespace Welsario.Configuration.Base
{
	public interface IRootStringConfigurationAdapter
	{
		string Root { get; }

		void Write(string key, int value);
		void Write(string key, int[] value);

		void Write(string key, DateTime value);
		void Write(string key, DateTime[] value);

		void Write(string key, bool value);
		void Write(string key, bool[] value);

		void Write(string key, string value);

		void Write(string key, float value);
		void Write(string key, float[] value);

		void Write(string key, TimeSpan value);
		void Write(string key, TimeSpan[] value);

		/// <summary>
		/// Each single-argument reader leaves the missing-key result to its implementation. The
		/// two-argument forms take a value to use instead, but among the array readers only
		/// ReadIntArray has one.
		/// </summary>
		int ReadInt(string key);
		int ReadInt(string key, int defaultValue);
		int[] ReadIntArray(string key);
		int[] ReadIntArray(string key, int[] defaultValue);

		DateTime ReadDateTime(string key);
		DateTime ReadDateTime(string key, DateTime defaultValue);
		DateTime[] ReadDateTimeArray(string key);

		bool ReadBool(string key);
		bool ReadBool(string key, bool defaultValue);
		bool[] ReadBoolArray(string key);

		string ReadString(string key);
		string ReadString(string key, string defString);

		float ReadFloat(string key);
		float ReadFloat(string key, float defaultValue);
		float[] ReadFloatArray(string key);

		TimeSpan ReadTimeSpan(string key);
		TimeSpan ReadTimeSpan(string key, TimeSpan defaultValue);
		TimeSpan[] ReadTimeSpanArray(string key);

		void SetEmpty(string key);
	}
}
