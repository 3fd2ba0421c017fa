/*
 * Two groups of form helpers live here. One shows or hides the LayoutControl item that holds a
 * given SimpleButton. The other finds a form's public methods by name through reflection and calls
 * them. ExeAutoInitIfDefined first asks IsDefinedMethod, which scans all public methods with a
 * MethodNameMatcher predicate. Only then does it call ExeMethodIfDefined, which fetches the method
 * through GetMethod and invokes it with one string argument or with none. The two lookups differ:
 * the scan accepts any number of overloads, while GetMethod needs exactly one public match.
 */
using DevExpress.XtraEditors;

using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using System.Linq;
using System.Windows.Forms;

using System.Reflection;
using System.Runtime.CompilerServices;

namespace dalmetia
{
    public static class SimpleButtonExtensions
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool SetLayoutItemVisible(this SimpleButton button, LayoutControl layoutControl, bool visible)
        {
            // False when the button sits in no layout item of this layout control.
            LayoutControlItem item = layoutControl.GetItemByControl(button);
            if (item == null)
                return false;
            // Only two states are used, Always or Never; any other LayoutVisibility value the item
            // had is replaced.
            item.Visibility = visible ? LayoutVisibility.Always : LayoutVisibility.Never;
            return true;
        }

        #region internal
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool RemoveDescriptor()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ValidateDescriptor()
        {
        }

        #endregion

    }
    public static class FormExtensions_HasMethod
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsDefinedMethod(this DevExpress.XtraEditors.XtraForm form, string strMethodName)
        {
            // Public methods of any parameter list count, overloads included.
            MethodNameMatcher matcher = new MethodNameMatcher();
            // The matcher carries the wanted name, so its IsMatch instance method can serve as the
            // predicate for Any.
            matcher.m_MethodName = strMethodName;
            // GetMethods() with no flags lists public instance and static methods, inherited ones
            // included. Any stops at the first name match.
            return form.GetType().GetMethods().Any(matcher.IsMatch);
        }

        /// <summary>
        /// Runs the form's AutoInit(string) with param when the form defines one, and says whether it ran.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool ExeAutoInitIfDefined(this XtraForm form, string param = "")
        {
            // The check uses the overload-tolerant name scan, so a form with several public
            // AutoInit methods passes here even though GetMethod in the next call then has more
            // than one match.
            if (!form.IsDefinedMethod("AutoInit"))
                return false;
            // The default param "" is not null, so AutoInit is invoked with one string argument. T
            // is object, so the cast of its result cannot fail, and the result is discarded.
            form.ExeMethodIfDefined<object>("AutoInit", param);
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static T ExeMethodIfDefined<T>(this DevExpress.XtraEditors.XtraForm form, string strMethodName, string param)
        {
            // GetMethod by name alone returns null when there is no public match and throws
            // AmbiguousMatchException when there are several overloads.
            MethodInfo method = form.GetType().GetMethod(strMethodName);
            if (method == null)
                return default;

            // A null param invokes with an empty argument array, for a parameterless method;
            // otherwise one string argument is passed. A parameter count that does not match makes
            // Invoke throw TargetParameterCountException.
            if (param != null)
                return (T)method.Invoke(form, new object[] { param });
            else
                return (T)method.Invoke(form, new object[] { });
        }

        #region internal

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool PrintDescriptor()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ForgotDescriptor(int length_param)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CustomizeDescriptor(object a, object b)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddDescriptor()
        {
        }

        private sealed class MethodNameMatcher
        {
            public string m_MethodName;

            internal static MethodNameMatcher InstantiateSerializer;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public MethodNameMatcher()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool IsMatch(MethodInfo o)
            {
                // The string == comparison is ordinal and case-sensitive, so "autoinit" does not
                // match AutoInit.
                return o.Name == m_MethodName;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void AssetSerializer()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool SearchSerializer()
            {
                return true;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static MethodNameMatcher CheckSerializer()
            {
                return null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void CancelSerializer()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void ReflectSerializer()
            {
            }
        }

        private sealed class di<T>
        {
            public string strMethodName;

            private static object LogoutSerializer;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public di()
            {
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool CallInvocation(MethodInfo o)
            {
                return true;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static bool StartSerializer()
            {
                return true;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object PrintSerializer()
            {
                return null;
            }
        }
        #endregion
    }
}
