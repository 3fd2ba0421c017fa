namespace alvonor.Common
{
    /// <summary>
    /// Obfuscation leftovers called from static constructors; they do nothing.
    /// </summary>
    public static class Tests
    {
        public static void VisitFilter() { }
        public static void CallFilter() { }
        public static void DefineFilter() { }
    }
}
