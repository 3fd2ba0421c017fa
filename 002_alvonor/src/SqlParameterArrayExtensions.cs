/*
 * Reads values back by name from a SQL Server parameter array after a call. It mirrors the MySQL
 * extensions, except that every return reader defaults to SqlParameterFactory.ReturnValueParam.
 * All readers share GetParam, which picks the first parameter whose ParameterName is an exact,
 * case-sensitive match and yields null when none matches.
 */
using System;
using System.Linq;
using System.Data.SqlClient;
using System.Runtime.CompilerServices;

public static class SqlParameterArrayExtensions
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static bool GetReturnBool(this SqlParameter[] sets, string param_name = SqlParameterFactory.ReturnValueParam)
    {
        return Convert.ToBoolean(sets.GetParam(param_name));
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static int GetReturnInt(this SqlParameter[] sets, string param_name = SqlParameterFactory.ReturnValueParam)
    {
        // When the parameter is missing, its null value converts to 0, which the caller cannot
        // tell apart from a real 0 return.
        return Convert.ToInt32(sets.GetParam(param_name));
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string GetReturnString(this SqlParameter[] sets, string param_name = SqlParameterFactory.ReturnValueParam)
    {
        // A missing parameter gives an empty string, because Convert.ToString turns a null object
        // into an empty string.
        return Convert.ToString(sets.GetParam(param_name));
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string GetErrorInfo(this SqlParameter[] sets, string param_name = SqlParameterFactory.ErrorInfo)
    {
        return Convert.ToString(sets.GetParam(param_name));
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string GetStringParam(this SqlParameter[] sets, string param_name, string default_s = "")
    {
        object v = sets.GetParam(param_name);
        // Falls back to default_s whenever alvonor.DBUtility.IsDBNull says the value is a database
        // null.
        return alvonor.DBUtility.IsDBNull(v) ? default_s : v.ToString();
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static int GetInt32Param(this SqlParameter[] sets, string param_name, int default_i = -1)
    {
        object v = sets.GetParam(param_name);
        // A value that IsDBNull accepts returns default_i, which is -1 unless the caller gives
        // another.
        return alvonor.DBUtility.IsDBNull(v) ? default_i : Convert.ToInt32(v);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static object GetParam(this SqlParameter[] sets, string param_name)
    {
        // 按名字找参数,没有时为null
        return sets.FirstOrDefault(p => p.ParameterName == param_name)?.Value;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static bool ComputeModel()
    {
        return true;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object DestroyModel(object first, object second)
    {
        return null;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object VerifyModel(int index)
    {
        return null;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void ConnectModel()
    {
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void CountModel()
    {
    }
}
