/*
 * Holds the default parameter names that the MySQL extension readers look up for a call's return
 * value and error text.
 */
using MySql.Data.MySqlClient;
using System.Runtime.CompilerServices;

public class MySqlParameterFactory
{
    /// <summary>
    /// GetReturnBool on MySQL parameter arrays looks for this name unless told otherwise, so the
    /// output parameter must be added under exactly this string.
    /// </summary>
    public const string ReturnValueParam = "@nReturn";
    /// <summary>
    /// This is the default name for GetErrorInfo on MySQL parameter arrays.
    /// </summary>
    public const string ErrorInfo = "@sError";
    internal static MySqlParameterFactory ConcatModel;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void StopModel()
    {
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static bool CompareModel()
    {
        return true;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static MySqlParameterFactory PrintModel()
    {
        return null;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void PopModel()
    {
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void TestModel()
    {
    }
}
