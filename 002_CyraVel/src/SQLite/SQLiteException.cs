using System;

namespace SQLite
{
	/// <summary>
	/// Represents an Exception returned from a SQLite call.
	/// </summary>
	public class SQLiteException : Exception
	{
		/// <summary>
		/// Gets the SQLite Result code.
		/// </summary>
		/// <value>The SQLite result code.</value>
		public SQLite3.Result Result { get; private set; }

		/// <summary>
		/// Protected, so outside code and subclasses create instances through New.
		/// </summary>
		protected SQLiteException (SQLite3.Result r,string message) : base(message)
		{
			Result = r;
		}

		/// <summary>
		/// Factory that pairs a SQLite result code with its message.
		/// </summary>
		public static SQLiteException New (SQLite3.Result r, string message)
		{
			return new SQLiteException (r, message);
		}
	}
}
