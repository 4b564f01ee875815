/*
 * Tests LocalCache cleanup against a scratch pair of Removable and DataBase folders. SetUp saves
 * the global cache settings and points them at these folders, and TearDown restores them and
 * deletes the folders. The test shows that a file accessed today survives cleanup even over the
 * preferred size, while an older file is removed.
 */
using System;
using System.IO;
using NUnit.Framework;
using Welsario.MultiVox.LocalCache;

namespace Welsario.MultiVox.Base.Tests
{
	[TestFixture]
	public class LocalCacheCleanTest
	{
		private string folder;
		private string oldRemovable, oldDataBase;
		private long oldSize;

		[SetUp]
		public void SetUp()
		{
			folder = Path.Combine(Path.GetTempPath(), "mvlocalcache-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(Path.Combine(folder, "Removable"));
			Directory.CreateDirectory(Path.Combine(folder, "DataBase"));
			// Settings.Instance is shared by the whole process, so the previous values are saved
			// and restored in TearDown rather than leaking into later tests.
			oldRemovable = Settings.Instance.RemovableCachePath;
			oldDataBase = Settings.Instance.DataBaseCachePath;
			oldSize = Settings.Instance.LocalCachePreferredSize;
			Settings.Instance.RemovableCachePath = Path.Combine(folder, "Removable");
			Settings.Instance.DataBaseCachePath = Path.Combine(folder, "DataBase");
		}

		[TearDown]
		public void TearDown()
		{
			Settings.Instance.RemovableCachePath = oldRemovable;
			Settings.Instance.DataBaseCachePath = oldDataBase;
			Settings.Instance.LocalCachePreferredSize = oldSize;
			Directory.Delete(folder, true);
		}

		[Test]
		public void FileAccessedTodayIsKeptAndOlderFilesAreStillRemoved()
		{
			// The removable file, read at midnight, scores highest but was accessed today; the
			// database file, last read a second before midnight, must still go.
			string today = Path.Combine(folder, "Removable", "today.bin");
			string older = Path.Combine(folder, "DataBase", "older.bin");
			File.WriteAllBytes(today, new byte[100]);
			File.WriteAllBytes(older, new byte[100]);
			File.SetLastAccessTime(today, DateTime.Today);
			File.SetLastAccessTime(older, DateTime.Today.AddSeconds(-1));
			// The two files hold 200 bytes, above the preferred 150, so cleanup has to remove at
			// least one of them.
			Settings.Instance.LocalCachePreferredSize = 150;

			Welsario.MultiVox.LocalCache.LocalCache.CleanUpLocalCache();

			Assert.IsTrue(File.Exists(today));
			Assert.IsFalse(File.Exists(older));
		}
	}
}
