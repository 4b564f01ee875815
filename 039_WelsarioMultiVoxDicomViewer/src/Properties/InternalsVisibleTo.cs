using System.Runtime.CompilerServices;

// Program and MainForm.ProcessCommands are internal; the tests call them as Main does.
[assembly: InternalsVisibleTo("Welsario.MultiVox.DicomViewer.Tests")]
