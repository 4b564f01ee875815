using System.Runtime.CompilerServices;

// The tests build kernels from the program's internal Ninject modules.
[assembly: InternalsVisibleTo("Welsario.MultiVox.Base.Tests")]
