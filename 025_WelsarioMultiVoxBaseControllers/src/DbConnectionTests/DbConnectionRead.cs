/*
 * NUnit test that calls ConnectionInfo.Load and prints any exception to the console instead of
 * failing.
 */
using System;
using NUnit.Framework;
using Welsario.DbConnection;

namespace Welsario.MultiVox.BaseControllers.DbConnectionTests
{
	[TestFixture]
	class DbConnectionRead
	{

		[Test]
		public void DbConnect()
		{
			try
			{
				ConnectionInfo.Load();
			}
			catch (Exception _ex)
			{
				System.Console.WriteLine(_ex.ToString());
			}
		}
	}
}
