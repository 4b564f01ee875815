/*
 * Checks that a configuration section holding a data-contract object keeps its text through two
 * saves of a temporary configuration file. The cases include an XML-special character and a CDATA
 * end marker. SetUp writes an empty configuration file under a unique name and TearDown deletes
 * it, so each case starts from the same file.
 */
using System;
using System.Configuration;
using System.IO;
using System.Runtime.Serialization;
using NUnit.Framework;
using Welsario.Framework.Configuration.XmlSections;

namespace Welsario.Framework.Tests
{
	[DataContract]
	public class NoteSettings
	{
		[DataMember]
		public string Text;
	}

	[TestFixture]
	public class XmlSectionTest
	{
		private string file;

		[SetUp]
		public void SetUp()
		{
			file = Path.Combine(Path.GetTempPath(), "section-" + Guid.NewGuid().ToString("N") + ".config");
			File.WriteAllText(file, "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<configuration>\n</configuration>\n");
		}

		[TearDown]
		public void TearDown()
		{
			File.Delete(file);
		}

		private System.Configuration.Configuration Open()
		{
			// Mapping the file as the exe configuration lets ConfigurationManager open and save an
			// arbitrary file.
			var map = new ExeConfigurationFileMap { ExeConfigFilename = file };
			return ConfigurationManager.OpenMappedExeConfiguration(map, ConfigurationUserLevel.None);
		}

		/// <summary>
		/// The second case contains "]]&gt;", which ends a CDATA block and so cannot appear
		/// unchanged inside one.
		/// </summary>
		[TestCase("a<b")]
		[TestCase("x<y]]>z")]
		public void DataContractSectionTextSurvivesRepeatedSaves(string text)
		{
			var config = Open();
			config.Sections.Add("note", new DataContractXmlSection<NoteSettings>(new NoteSettings { Text = text }));
			config.Save();

			config = Open();
			Assert.AreEqual(text, config.GetDataContractXmlSection<NoteSettings>("note").Text);
			// Full mode with forceSaveAll rewrites every section, so the text loaded from the
			// first save is serialized a second time.
			config.Save(ConfigurationSaveMode.Full, true);

			Assert.AreEqual(text, Open().GetDataContractXmlSection<NoteSettings>("note").Text);
		}
	}
}
