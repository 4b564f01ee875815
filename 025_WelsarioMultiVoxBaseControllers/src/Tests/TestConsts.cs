/*
 * Holds patient-name filters for picking stored test data; the fields are static and not readonly,
 * so any code may reassign them.
 */
namespace Welsario.MultiVox.BaseControllers.Tests
{
    static class TestConsts
    {
        public static string MR_HeartF = "Anonym (13)";
        public static string CR_Filter = "PatientA";
        public static string MR_Filter = "PatientA";
        public static string CT_Filter = "PatientB";
        public static string US_Filter = "PatientC";
        public static string CT_HystTrouble_Filter = "PatientD";
    }
}
