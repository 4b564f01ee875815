/*
 * Exercises SerializableSettings<T> with one type kept in a file under the application path and
 * one marked for the database. The attribute on each class decides where the data goes. The file
 * type has a FilePath, deleted first so an old file cannot supply values. The database type has no
 * path and goes through a stream. Load is expected to make the object it read the shared Instance.
 */
using System.IO;
using NUnit.Framework;

namespace Welsario.Framework.Tests
{
	[SerializableSettings(SerializableSettingsLocation.ApplicationPath)]
	public class FileTestSettings : SerializableSettings<FileTestSettings>
	{
		public int Width = 10;
		public SerializableDictionary<string, int> Distances = new SerializableDictionary<string, int>();
	}

	[SerializableSettings(SerializableSettingsLocation.Database)]
	public class DbTestSettings : SerializableSettings<DbTestSettings>
	{
		public string[] Names = new string[0];
	}

	[TestFixture]
	public class SerializableSettingsTest
	{
		[Test]
		public void SavedSettingsAreReadBackFromTheirFile()
		{
			File.Delete(FileTestSettings.FilePath);
			FileTestSettings.Instance.Width = 42;
			FileTestSettings.Instance.Distances["split"] = 7;
			FileTestSettings.Instance.Save();

			// Width is zeroed in memory, so a 42 after Load can only come from the saved file.
			FileTestSettings.Instance.Width = 0;
			FileTestSettings loaded = SerializableSettings<FileTestSettings>.Load();

			Assert.AreEqual(42, loaded.Width);
			Assert.AreEqual(7, loaded.Distances["split"]);
			Assert.AreSame(loaded, FileTestSettings.Instance);
		}

		[Test]
		public void DatabaseSettingsHaveNoFileAndRoundTripThroughAStream()
		{
			Assert.IsNull(DbTestSettings.FilePath);
			Assert.IsEmpty(DbTestSettings.Instance.Names);

			var stream = new MemoryStream();
			new DbTestSettings { Names = new[] { "Bone", "Lung" } }.Save(stream);
			stream.Position = 0;
			// Load's return value is ignored here, because the static Instance is expected to
			// carry the names read from the stream.
			DbTestSettings.Load(stream);

			Assert.AreEqual(new[] { "Bone", "Lung" }, DbTestSettings.Instance.Names);
		}
	}
}
