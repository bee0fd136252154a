namespace Lormebex {
    /// <summary>
    /// Report texts of the radio groups; ids start at 1.
    /// </summary>
    public static class Strings {
        public static string GetString(int id, string[] texts) {
            return texts[id - 1];
        }
        public static class Ciaza10 {
            public static readonly string[] POLOZENIE = { "widoczny w jamie macicy", "niewidoczny w jamie macicy" };
            public static readonly string[] KSZTALT = { "prawidłowy", "nieprawidłowy" };
        }
    }
}
