/*
 * Runs the simple overlay editor form against an in-memory preset store holding CT and MR sources.
 * The test selects the second preset, edits its text and clicks the form's only button, then
 * checks that only MR changed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using NUnit.Framework;
using Welsario.MultiVox.Base;
using Welsario.MultiVox.Base.PresetManagement;
using Welsario.MultiVox.BaseControllers.OverlayController2.SimpleEdit;

namespace Welsario.MultiVox.BaseControllers.Tests
{
	[TestFixture]
	public class OverlaysEditorTest
	{
		/// <summary>
		/// Saving under an existing name replaces that preset. PresetsChanged has empty accessors,
		/// so its handlers are never called.
		/// </summary>
		class Storage : IPresetStorage<StorageOverlay>
		{
			readonly Dictionary<string, StorageOverlay> presets = new Dictionary<string, StorageOverlay>();
			public IDictionary<string, StorageOverlay> Presets { get { return presets; } }
			public void SavePreset(string name, StorageOverlay preset) { presets[name] = preset; }
			public void DeletePreset(string name) { presets.Remove(name); }
			public event EventHandler PresetsChanged { add { } remove { } }
		}

		/// <summary>
		/// The editor shows the source of the chosen overlay preset and Save stores the edited
		/// text under that preset only.
		/// </summary>
		[Test]
		public void EditedSourceIsSavedUnderChosenPreset()
		{
			var storage = new Storage();
			storage.SavePreset("CT", new StorageOverlay("ct source"));
			storage.SavePreset("MR", new StorageOverlay("mr source"));
			using (var form = new OverlaysSimpleEditForm(new SimpleEditViewModel(storage)))
			{
				form.Show();
				var combo = form.Controls.OfType<ComboBox>().Single();
				var text = form.Controls.OfType<TextBox>().Single();
				// This expects the combo to list MR second.
				combo.SelectedIndex = 1;
				Assert.AreEqual("mr source", text.Text);

				text.Text = "edited";
				// Single fails unless the form has exactly one button, so this click is the Save.
				form.Controls.OfType<Button>().Single().PerformClick();

				Assert.AreEqual("edited", storage.Presets["MR"].OverlaySource);
				Assert.AreEqual("ct source", storage.Presets["CT"].OverlaySource);
				form.Close();
			}
		}
	}
}
