// Stand-in for the web store where the full version is bought, which can't be reached here.
// It always answers "not bought": only a test's own code sets isPurchased.

namespace OneHandKeyboard
{
    public static class webStore
    {
        /// <summary>
        /// The store page, on this machine.
        /// </summary>
        public const string storePageAddress = "http://localhost/store";

        /// <summary>
        /// Whether this copy has been bought.
        /// </summary>
        public static bool isPurchased = false;
    }
}
