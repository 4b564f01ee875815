/*
 * Checks that a LocalDB connection builds a connection string naming its LocalDB instance, and
 * that Settings saves connections to its file with the user name and password absent from the text
 * and loads them back readable. The second test writes to the shared Settings.FilePath, so it
 * keeps any existing content and puts it back, or deletes the file, once the test ends.
 */
using System.IO;
using NUnit.Framework;
using Welsario.DbConnection;

namespace Welsario.Windows.Controls.Tests
{
    [TestFixture]
    public class DbConnectionTests
    {
        [Test]
        public void LocalDbConnectionTargetsTheLocalDbInstance()
        {
            var connection = new ConnectionInfo { Name = "local", SqlServer = "MSSQLLocalDB", SqlDatabase = "Archive", DatabaseProvider = DatabaseProvider.MsSqlLocalDB };
            StringAssert.Contains(@"(localdb)\MSSQLLocalDB", connection.SqlConnectionString);
        }

        [Test]
        public void SettingsSaveEncryptsCredentialsAndLoadRestoresThem()
        {
            string path = Settings.FilePath;
            // A null backup means no file existed before, so the finally block removes the file
            // the test created instead of restoring it.
            string backup = File.Exists(path) ? File.ReadAllText(path) : null;
            try
            {
                var settings = new Settings();
                settings.Connections.Add(new ConnectionInfo { Name = "main", User = "radiologist", Password = "s3cret-pw" });
                settings.Save();

                string text = File.ReadAllText(path);
                StringAssert.Contains("main", text);
                // The connection name stays readable in the file, but the password and user name
                // must not appear in plain text.
                StringAssert.DoesNotContain("s3cret-pw", text);
                StringAssert.DoesNotContain("radiologist", text);
                // Save must not replace the in-memory credentials with their stored form.
                Assert.AreEqual("radiologist", settings.GetConnection("main").User, "saving leaves the live settings readable");

                var loaded = Settings.Load(path);
                // The lookup uses "MAIN" for a connection saved as "main", so GetConnection has to
                // match names regardless of case.
                var connection = loaded.GetConnection("MAIN");
                Assert.AreEqual("radiologist", connection.User);
                Assert.AreEqual("s3cret-pw", connection.Password);
            }
            finally
            {
                if (backup != null)
                    File.WriteAllText(path, backup);
                else
                    File.Delete(path);
            }
        }
    }
}
