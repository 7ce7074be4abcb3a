namespace melvinix
{
    /// <summary>
    /// Values shared across the program for the current session.
    /// </summary>
    public static class PubClass
    {
        /// <summary>The name of the user working in the program.</summary>
        public static string PUserName = System.Environment.UserName;
    }
}
