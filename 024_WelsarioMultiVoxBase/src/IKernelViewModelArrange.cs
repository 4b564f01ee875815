/*
 * View-model arrangement that also exposes its Ninject IKernel.
 */
using Ninject;
namespace Welsario.MultiVox.Base
{
	public interface IKernelViewModelArrange : IViewModelArrange
	{
		IKernel Kernel { get; }
	}
}
