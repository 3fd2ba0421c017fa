namespace alvonor.Items
{
    /// <summary>
    /// Obfuscation leftover called from static constructors; it does nothing.
    /// </summary>
    public static class ManagerFilterItem
    {
        public static void PublishInfo() { }
    }
}
