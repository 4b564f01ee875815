/*
 * Fixed string constants for tests: a name and a local destination folder.
 */
namespace Welsario.MultiVox.Mode2D.Tests
{
    public static class TestConsts
    {
        public const string CTName = "Bog";

        public const string DestFolder = "e:\\temp";
    }
}
