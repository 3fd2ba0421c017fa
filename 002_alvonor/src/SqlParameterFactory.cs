/*
 * Holds the default SQL Server parameter names that the SQL Server extension readers look up.
 */
using System.Data.SqlClient;
using System.Runtime.CompilerServices;

public class SqlParameterFactory
{
    public const string ReturnValueParam = "@returnValue";
    /// <summary>
    /// This is the default name for GetErrorInfo on SQL Server parameter arrays.
    /// </summary>
    public const string ErrorInfo = "@ErrorInfo";
    private static SqlParameterFactory AwakeModel;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void FindModel()
    {
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void CheckModel()
    {
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static bool CancelModel()
    {
        return true;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static SqlParameterFactory SetupModel()
    {
        return null;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void CustomizeModel()
    {
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void MapModel()
    {
    }
}
