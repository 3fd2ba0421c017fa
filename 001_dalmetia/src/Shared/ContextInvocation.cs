using System;
using relation = System.Runtime.CompilerServices;
using dalmetia.States;

namespace dalmetia.Shared
{
    internal class ContextInvocation
    {
        #region Fields

        private static Boolean _MappingInvocation;
        internal static Object InvokeInitializer;

        #endregion

        [relation::MethodImpl(relation::MethodImplOptions.NoInlining)]
        internal static void PostParameter()
        {
        }

        [relation::MethodImpl(relation::MethodImplOptions.NoInlining)]
        public ContextInvocation()
        {
            // Every new instance runs WrapperThreadStatus.InvokeParam first.
            WrapperThreadStatus.InvokeParam();
        }

        #region Internal methods

        [relation::MethodImpl(relation::MethodImplOptions.NoInlining)]
        internal static Boolean ValidateInitializer()
        {
            // True while InvokeInitializer is still null, meaning nothing has been stored yet.
            return InvokeInitializer == null;
        }

        [relation::MethodImpl(relation::MethodImplOptions.NoInlining)]
        internal static ContextInvocation PushInitializer()
        {
            // Returns null while unset; the cast throws if the stored object is of another type.
            return (ContextInvocation)InvokeInitializer;
        }

        [relation::MethodImpl(relation::MethodImplOptions.NoInlining)]
        internal static void FillInitializer()
        {
            WrapperThreadStatus.InvokeParam();
        }

        #endregion
    }
}
