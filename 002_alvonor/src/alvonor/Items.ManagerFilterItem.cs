namespace alvonor.Items
{
    /// <summary>
    /// PublishInfo is called from static constructors and does nothing.
    /// </summary>
    public static class ManagerFilterItem
    {
        public static void PublishInfo() { }
    }
}
