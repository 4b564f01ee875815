using System.Runtime.CompilerServices;

// The series sort view model is internal; its test drives it as PatientTab does.
[assembly: InternalsVisibleTo("Welsario.MultiVox.SeriesBrowserControl.Tests")]
