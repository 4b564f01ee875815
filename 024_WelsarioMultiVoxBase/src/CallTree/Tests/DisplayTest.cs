/*
 * Registers 1000 calls in parallel and checks that all 1000 are stored. It then shows the
 * call-tree view filling a modal form for a person to inspect, and the test ends when that form is
 * closed.
 */
namespace Welsario.MultiVox.Base.CallTree.Tests
{
	using System.Linq;
	using System.Threading.Tasks;
	using System.Windows.Forms;

	using Welsario.MultiVox.Base.CallTree.Base;
	using Welsario.MultiVox.Base.CallTreeDisplay.Base;
	using Welsario.MultiVox.Base.EventAggregation;

	using Ninject;

	using NUnit.Framework;

	[TestFixture(Category = "UI")]
	class DisplayTest
	{
		[Test, RequiresSTA]
		public void Display()
		{
			using (var kernel = new StandardKernel(new EventAggregationModule(), new CallTreeModule(), new CallTreeDisplay.Module()))
			{
				Parallel.ForEach(Enumerable.Range(0, 1000), v =>
				{
					kernel.Get<ICallContext>().RegisterCall(Enumerable.Range(0, 100).Select(q => " Message ").Aggregate((a, b) => a + b));
				});

				Assert.AreEqual(kernel.Get<ICallStorage>().GetCalls().ToArray().Length, 1000);

				var view = kernel.Get<IWinFormsViewFactory>().CreateView();
				view.Dock = DockStyle.Fill;

				var form = new Form();
				form.Controls.Add(view);
				// ShowDialog blocks until the form closes, so this test needs an STA thread and a
				// person at the screen.
				form.ShowDialog();
			}
		}
	}
}
