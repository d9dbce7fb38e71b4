/*
 * Display texts shared by the pages and the tests; buttons are found by their exact text, so a
 * changed text changes what every tap must match.
 */
namespace TonometrX
{
    /// <summary>
    /// The texts that the pages show.
    /// </summary>
    public static class Messages
    {
        public static readonly string ManualInput = "Manual input";
        public static readonly string Measurement = "Measurements";
        public static readonly string Sys = "Upper";
        public static readonly string Dia = "Lower";
        public static readonly string Pul = "Pulse";
        public static readonly string Save = "Save";
        public static readonly string Date = "Date";
    }
}
