/*
 * Extension methods over MySQL parameter sets. Two of them write each parameter's name and value
 * into a text block and pass it, keyed by the caller name, to ixnotia.LogHelper.Append. The rest
 * read one parameter's value back by name after a call. Every reader goes through GetParam, which
 * takes the first parameter whose ParameterName equals the given name exactly, so the name asked
 * for must match the one the parameter was added under, '@' prefix and case included. The typed
 * readers differ only in how they convert that raw value and in their defaults.
 */
using System;
using MySql.Data.MySqlClient;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Runtime.CompilerServices;

public static class MyMySqlParameterArrayExtensions
{

    /// <summary>
    /// 打印调用的参数
    /// </summary>

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void PrintCallParams(this List<MySqlParameter> params_list, string caller_name)
    {
        // The header is built before the null check, so a null list logs nothing at all, not even
        // the header.
        StringBuilder sb = new StringBuilder();

        sb.Append("----" + caller_name + "---input params----\n");

        if (params_list == null)
            return;
        sb.Append("param count:" + params_list.Count.ToString() + "\n");

        foreach (MySqlParameter mp in params_list)
        {
            // Each parameter gives one name=value line; a null Value is appended as nothing, so it
            // shows as e.g. "@id=".
            sb.Append(mp.ParameterName + "=" + mp.Value + "\n");
        }

        sb.Append("----" + caller_name + "-----------------------\n");

        ixnotia.LogHelper.Append(caller_name, sb.ToString());

    }

    /// <summary>
    /// 打印调用的参数
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void PrintCallParams(this MySqlParameter[] sets, string caller_name)
    {
        StringBuilder sb = new StringBuilder();

        sb.Append("--" + caller_name + "--------input params--\n");

        // As in the list overload, a null array returns before anything is logged.
        if (sets == null)
        {
            return;
        }
        sb.Append("param count:" + sets.Length.ToString() + "\n");

        foreach (MySqlParameter mp in sets)
        {
            sb.Append(mp.ParameterName + "=" + mp.Value + "\n");
        }
        sb.Append("----" + caller_name + "-------------------\n");
        ixnotia.LogHelper.Append(caller_name, sb.ToString());
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static bool GetReturnBool(this MySqlParameter[] sets, string param_name = MySqlParameterFactory.ReturnValueParam)
    {
        // Reads '@nReturn' from MySqlParameterFactory by default; a missing parameter gives a null
        // value, which Convert.ToBoolean turns into false.
        return Convert.ToBoolean(sets.GetParam(param_name));
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string GetErrorInfo(this MySqlParameter[] sets, string param_name = MySqlParameterFactory.ErrorInfo)
    {
        // A missing parameter yields null, which Convert.ToString turns into an empty string.
        return Convert.ToString(sets.GetParam(param_name));
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static int GetReturnInt(this MySqlParameter[] sets, string param_name)
    {
        // Unlike the SQL Server version, there is no default name here; a missing parameter
        // converts to 0.
        return Convert.ToInt32(sets.GetParam(param_name));
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string GetReturnString(this MySqlParameter[] sets, string param_name)
    {
        return Convert.ToString(sets.GetParam(param_name));
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string GetStringParam(this MySqlParameter[] sets, string param_name, string default_s = "")
    {
        object v = sets.GetParam(param_name);
        // Returns default_s when alvonor.DBUtility.IsDBNull reports the value as a database null,
        // otherwise the value's text.
        return alvonor.DBUtility.IsDBNull(v) ? default_s : v.ToString();
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static int GetInt32Param(this MySqlParameter[] sets, string param_name, int default_i = -1)
    {
        object v = sets.GetParam(param_name);
        // Uses the same rule for integers, falling back to -1 unless the caller passes another
        // default_i.
        return alvonor.DBUtility.IsDBNull(v) ? default_i : Convert.ToInt32(v);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static object GetParam(this MySqlParameter[] sets, string param_name)
    {
        // 按名字找参数,没有时为null
        return sets.FirstOrDefault(p => p.ParameterName == param_name)?.Value;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object ValidateModel(int index)
    {
        return null;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static bool FlushModel()
    {
        return true;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object EnableModel(object first, object second)
    {
        return null;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void RestartModel()
    {
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void ResetModel()
    {
    }
}
