using Xunit;

/// <summary>
/// WinForms tests run one at a time so forms and the message pump are never used from parallel
/// threads.
/// </summary>
[CollectionDefinition("WinForms", DisableParallelization = true)]
public class WinFormsCollection { }
