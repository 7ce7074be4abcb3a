/*
 * STAND-IN for MelvinixDataLib.BranchSecret, which un-hides stored branch connection strings. This
 * stand-in does no decoding: Reveal returns the string it is given unchanged, so branch rows hold
 * plain connection strings.
 */
namespace MelvinixDataLib
{
    public static class BranchSecret
    {
        /// <summary>
        /// Returns Value unchanged, null and empty strings included.
        /// </summary>
        public static string Reveal(string Value)
        {
            return Value;
        }
    }
}
