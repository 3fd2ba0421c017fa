using System;
using relation = System.Runtime.CompilerServices;


namespace dalmetia.States
{
    internal class AdvisorInvocation
    {
        #region Fields

        internal static System.ModuleHandle _RecordInvocation;

        internal static Object NewInitializer;

        #endregion

        [relation::MethodImpl(relation::MethodImplOptions.NoInlining)]
        internal static RuntimeTypeHandle AwakeParameter(Int32 token)
        {
            // Token must name a type in that module; otherwise the lookup throws.
            return _RecordInvocation.GetRuntimeTypeHandleFromMetadataToken(token);
        }

        [relation::MethodImpl(relation::MethodImplOptions.NoInlining)]
        internal static RuntimeFieldHandle QueryParameter(Int32 token)
        {
            // Token must name a field in that module; otherwise the lookup throws.
            return _RecordInvocation.GetRuntimeFieldHandleFromMetadataToken(token);
        }

        [relation::MethodImpl(relation::MethodImplOptions.NoInlining)]
            public AdvisorInvocation()
        {
        }

        [relation::MethodImpl(relation::MethodImplOptions.NoInlining)]
        static AdvisorInvocation()
        {
            // Must run before the module lookup, so StatusThreadStatus.NewGetter completes first.
            InstantiateInitializer();
            // Tokens passed to AwakeParameter and QueryParameter resolve against the first module
            // of the assembly defining this class.
            _RecordInvocation = CheckInitializer(
                SearchInitializer(typeof(AdvisorInvocation).TypeHandle)
                    .Assembly.GetModules()[0]);
        }

        [relation::MethodImpl(relation::MethodImplOptions.NoInlining)]
        internal static bool RestartInitializer()
        {
            return NewInitializer == null;
        }
        
        [relation::MethodImpl(relation::MethodImplOptions.NoInlining)]
        internal static AdvisorInvocation ReadInitializer()
        {
            return (AdvisorInvocation)NewInitializer;
        }

        [relation::MethodImpl(relation::MethodImplOptions.NoInlining)]
        internal static void InstantiateInitializer()
        {
            StatusThreadStatus.NewGetter();
        }
        
        [relation::MethodImpl(relation::MethodImplOptions.NoInlining)]
        internal static Type SearchInitializer(RuntimeTypeHandle handle)
        {
            return Type.GetTypeFromHandle(handle);
        }

        [relation::MethodImpl(relation::MethodImplOptions.NoInlining)]
        internal static System.ModuleHandle CheckInitializer(System.Object module)
        {
            // Throws when given null or an object that is not a Module.
            return ((System.Reflection.Module)module).ModuleHandle;
        }

    }
}
