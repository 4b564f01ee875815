using System;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using NUnit.Framework;
using Welsario.Framework.ActionCommands;
using Welsario.Framework.States;

namespace Welsario.MultiVox.BaseControllers.Tests
{
	[TestFixture, RequiresSTA]
	public class DensitometryFormTest
	{
		static Type Densitometry(string name)
		{
			return typeof(ActiveWindowsController).Assembly.GetType("Welsario.MultiVox.BaseControllers.Densitometry." + name, true);
		}

		/// <summary>
		/// A view model of the given type with only the commands the form binds to.
		/// </summary>
		static object Commands(string type, params object[] namesAndCommands)
		{
			object model = FormatterServices.GetUninitializedObject(Densitometry("ViewModel." + type));
			for (int i = 0; i < namesAndCommands.Length; i += 2)
				model.GetType().GetProperty((string)namesAndCommands[i]).SetValue(model, namesAndCommands[i + 1]);
			return model;
		}

		[Test]
		public void ClosedFormNoLongerFollowsTheResults()
		{
			object result = Activator.CreateInstance(Densitometry("Base.ResultState"));
			var form = (Form)Activator.CreateInstance(Densitometry("View.DensitometryForm"),
				Commands("CreateContoursViewModel", "StartTrabecularContourCommand", new ActionCommand(() => { }), "StartCorticalContourCommand", new ActionCommand(() => { })),
				Commands("ComputationViewModel", "CopyResultToClipboard", new ActionCommand(() => { })),
				Commands("MarkersViewModel", "EditMarker", new CommandCollection("Markers")),
				result);
			var grid = (DataGridView)form.GetType().GetField("dataGridView", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
			form.Show();
			object shown = grid.DataSource;
			form.Close();

			var records = result.GetType().GetProperty("Records").GetValue(result);
			records.GetType().GetProperty("Item").SetValue(records, Array.CreateInstance(Densitometry("Base.DensitometryResult"), 1));

			Assert.AreSame(shown, grid.DataSource);
		}
	}
}
