/*
 * Registers p calls in parallel, each with a string repeated n times, then checks that the shared
 * storage holds exactly p calls and that the display module's WinForms view factory builds a view.
 */
namespace Welsario.MultiVox.Base.CallTree.Tests
{
	using System;
	using System.Linq;
	using System.Threading.Tasks;

	using Welsario.MultiVox.Base.EventAggregation;
	using Welsario.MultiVox.Base.CallTree.Base;
	using Welsario.MultiVox.Base.CallTreeDisplay.Base;

	using NUnit.Framework;

	using Ninject;

	[TestFixture(Category = "AUTO")]
	class CallTests
	{
		[RequiresSTA]
		[Test]
		[TestCase(10, 10)]
		[TestCase(100, 100)]
		[TestCase(0, 10)]
		public void CallStorageTest(int p, int n)
		{
			using (var kernel = new StandardKernel(new EventAggregationModule(), new CallTreeModule(), new CallTreeDisplay.Module()))
			{
				// Case (0, 10) skips registration, so the storage must then report zero calls.
				if (p > 0)
				{
					Parallel.ForEach(Enumerable.Range(0, p), v =>
					{
						// The message is " Message " repeated n times; with n = 10 it is 90
						// characters long.
						kernel.Get<ICallContext>().RegisterCall(Enumerable.Range(0, n).Select(q => " Message ").Aggregate((a, b) => a + b));
					});
				}

				// Holds only if none of the concurrent registrations is lost.
				Assert.AreEqual(kernel.Get<ICallStorage>().GetCalls().ToArray().Length, p);

				var view = kernel.Get<IWinFormsViewFactory>().CreateView();

				Assert.IsNotNull(view);
			}
		}
	}
}
