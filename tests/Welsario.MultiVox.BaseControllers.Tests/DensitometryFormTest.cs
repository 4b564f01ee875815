/*
 * Drives the densitometry form and the computation view model to check that they stop following
 * what they were bound to. Their types are found by name through reflection. The first test shows
 * the form over a result state and closes it. It then replaces the result's records and expects
 * the grid to keep its old data source. The second test reads LayoutWnd's private frameChanged
 * delegate to see which window the view model listens to, after switching windows and after
 * Dispose.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using NUnit.Framework;
using Welsario.Framework.ActionCommands;
using Welsario.Framework.States;
using Welsario.Imaging.Windows;
using Welsario.MultiVox.BaseControllers.Densitometry.Base;

namespace Welsario.MultiVox.BaseControllers.Tests
{
	[TestFixture, RequiresSTA]
	public class DensitometryFormTest
	{
		static Type Densitometry(string name)
		{
			// Passing true makes GetType throw when no type of that full name exists in
			// ActiveWindowsController's assembly, so the test fails at once instead of working
			// with null.
			return typeof(ActiveWindowsController).Assembly.GetType("Welsario.MultiVox.BaseControllers.Densitometry." + name, true);
		}

		/// <summary>
		/// A view model of the given type with only the commands the form binds to.
		/// </summary>
		static object Commands(string type, params object[] namesAndCommands)
		{
			// GetUninitializedObject runs no constructor, so every field keeps its default and
			// only the properties set below hold values.
			object model = FormatterServices.GetUninitializedObject(Densitometry("ViewModel." + type));
			// The arguments come as name, value pairs, so an odd count would read past the end of
			// the array.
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
			// The data source is taken after Show, once the form has bound the result.
			object shown = grid.DataSource;
			form.Close();

			var records = result.GetType().GetProperty("Records").GetValue(result);
			records.GetType().GetProperty("Item").SetValue(records, Array.CreateInstance(Densitometry("Base.DensitometryResult"), 1));

			Assert.AreSame(shown, grid.DataSource);
		}

		static Delegate[] FrameHandlers(ImageWnd window)
		{
			var handlers = (Delegate)typeof(LayoutWnd).GetField("frameChanged", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(window);
			// A null field means no handler is attached, which is read as an empty list.
			return handlers == null ? new Delegate[0] : handlers.GetInvocationList();
		}

		[Test]
		public void ComputationFollowsTheCurrentWindowAndLeavesItWhenDisposed()
		{
			using (var first = new ImageWnd())
			using (var second = new ImageWnd())
			{
				var windowState = new CurrentItemState<ImageWnd> { Item = first };
				var model = (IDisposable)Activator.CreateInstance(Densitometry("ViewModel.ComputationViewModel"),
					windowState, new MarkersState(), new ContoursState(), Activator.CreateInstance(Densitometry("Base.ResultState")));

				windowState.Item = second;
				// Matching on Target finds the handlers bound to this view model instance.
				Assert.IsTrue(FrameHandlers(second).Any(h => h.Target == model));
				Assert.IsFalse(FrameHandlers(first).Any(h => h.Target == model));

				model.Dispose();
				Assert.IsFalse(FrameHandlers(second).Any(h => h.Target == model));
			}
		}
	}
}
