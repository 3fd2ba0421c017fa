namespace alvonor.Common
{
    /// <summary>
    /// These methods are called from static constructors and do nothing.
    /// </summary>
    public static class Tests
    {
        public static void VisitFilter() { }
        public static void CallFilter() { }
        public static void DefineFilter() { }
    }
}
