/*
 * The product's name, which the window shows and setup's default folder is named after.
 */
namespace TelsaNia {
    static class Brand {
        public static string Name;
        public static void Init() { Name = "TelsaNia"; }
    }
}
