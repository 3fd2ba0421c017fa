/*
 * Builds one shared JSON array of skin settings the first time SkinConfig is used, and names six
 * skin styles. The static constructor first runs the helper hooks. It then passes the same new
 * JArray to PublisherInstance.CustomizeField thirty-two times. Each call gets a value that
 * MapperConfig.CustomizeField makes from a string, which AwakeList or
 * States.WrapperThreadStatus.RateParam returns for a fixed integer. Only at the end is the array
 * published through SkinJson. Instances carry no state; everything lives in static members.
 */
using ixnotia;
using Newtonsoft.Json.Linq;
using System.Runtime.CompilerServices;

namespace dalmetia
{
    public class SkinConfig
    {
        /// <summary>
        /// Empty. Creating an instance still runs the static constructor first, so SkinJson is
        /// already filled by then.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SkinConfig()
        {
        }

        /// <summary>
        /// Set once, at the end of the static constructor. The runtime runs that constructor before
        /// the first read of this field, so readers get the finished array. If any step of the
        /// constructor throws, the type fails to initialize and every later use of SkinConfig
        /// throws TypeInitializationException. The field is public and writable, so any code may
        /// replace the array afterwards.
        /// </summary>
        public static JArray SkinJson;

        [MethodImpl(MethodImplOptions.NoInlining)]
        static SkinConfig()
        {
            // Runs ahead of the local hooks, as it does in each type initializer here.
            States.WrapperThreadStatus.InsertParam();
            // This hook and the three below have empty bodies. They run in this fixed order before
            // any entry is built and leave the array untouched.
            SortList();
            CloneList();
            PostList();
            ResolveList();
            // Built in a local and stored in SkinJson only after every entry is added, so no other
            // code sees it half filled.
            JArray jArray = new JArray();
            // Every line below has one shape. It takes a string for a fixed integer and passes it
            // with MapperConfig.CalcObserver to MapperConfig.CustomizeField. It then hands that
            // result, the array and PublisherInstance.AddConfig to
            // PublisherInstance.CustomizeField. The (string) cast on AwakeList's object result
            // lets null through and throws InvalidCastException for a non-string. To add a new
            // entry, write another line of this shape before the assignment to SkinJson.
            PublisherInstance.CustomizeField(jArray, MapperConfig.CustomizeField((string)AwakeList(10254), MapperConfig.CalcObserver), PublisherInstance.AddConfig);
            PublisherInstance.CustomizeField(jArray, MapperConfig.CustomizeField((string)AwakeList(10296), MapperConfig.CalcObserver), PublisherInstance.AddConfig);
            PublisherInstance.CustomizeField(jArray, MapperConfig.CustomizeField((string)AwakeList(10358), MapperConfig.CalcObserver), PublisherInstance.AddConfig);
            PublisherInstance.CustomizeField(jArray, MapperConfig.CustomizeField((string)AwakeList(10400), MapperConfig.CalcObserver), PublisherInstance.AddConfig);
            // Here the string comes from States.WrapperThreadStatus.RateParam rather than
            // AwakeList, so no cast is needed; the rest of the call is unchanged.
            PublisherInstance.CustomizeField(jArray, MapperConfig.CustomizeField(States.WrapperThreadStatus.RateParam(10456), MapperConfig.CalcObserver), PublisherInstance.AddConfig);
            PublisherInstance.CustomizeField(jArray, MapperConfig.CustomizeField((string)AwakeList(10518), MapperConfig.CalcObserver), PublisherInstance.AddConfig);
            PublisherInstance.CustomizeField(jArray, MapperConfig.CustomizeField((string)AwakeList(10582), MapperConfig.CalcObserver), PublisherInstance.AddConfig);
            PublisherInstance.CustomizeField(jArray, MapperConfig.CustomizeField((string)AwakeList(10648), MapperConfig.CalcObserver), PublisherInstance.AddConfig);
            PublisherInstance.CustomizeField(jArray, MapperConfig.CustomizeField((string)AwakeList(10700), MapperConfig.CalcObserver), PublisherInstance.AddConfig);
            PublisherInstance.CustomizeField(jArray, MapperConfig.CustomizeField(States.WrapperThreadStatus.RateParam(10772), MapperConfig.CalcObserver), PublisherInstance.AddConfig);
            PublisherInstance.CustomizeField(jArray, MapperConfig.CustomizeField((string)AwakeList(10846), MapperConfig.CalcObserver), PublisherInstance.AddConfig);
            PublisherInstance.CustomizeField(jArray, MapperConfig.CustomizeField((string)AwakeList(10922), MapperConfig.CalcObserver), PublisherInstance.AddConfig);
            PublisherInstance.CustomizeField(jArray, MapperConfig.CustomizeField((string)AwakeList(11000), MapperConfig.CalcObserver), PublisherInstance.AddConfig);
            PublisherInstance.CustomizeField(jArray, MapperConfig.CustomizeField((string)AwakeList(11070), MapperConfig.CalcObserver), PublisherInstance.AddConfig);
            PublisherInstance.CustomizeField(jArray, MapperConfig.CustomizeField((string)AwakeList(11112), MapperConfig.CalcObserver), PublisherInstance.AddConfig);
            PublisherInstance.CustomizeField(jArray, MapperConfig.CustomizeField((string)AwakeList(11162), MapperConfig.CalcObserver), PublisherInstance.AddConfig);
            PublisherInstance.CustomizeField(jArray, MapperConfig.CustomizeField((string)AwakeList(11216), MapperConfig.CalcObserver), PublisherInstance.AddConfig);
            PublisherInstance.CustomizeField(jArray, MapperConfig.CustomizeField((string)AwakeList(11262), MapperConfig.CalcObserver), PublisherInstance.AddConfig);
            PublisherInstance.CustomizeField(jArray, MapperConfig.CustomizeField(States.WrapperThreadStatus.RateParam(11304), MapperConfig.CalcObserver), PublisherInstance.AddConfig);
            PublisherInstance.CustomizeField(jArray, MapperConfig.CustomizeField(States.WrapperThreadStatus.RateParam(11344), MapperConfig.CalcObserver), PublisherInstance.AddConfig);
            PublisherInstance.CustomizeField(jArray, MapperConfig.CustomizeField(States.WrapperThreadStatus.RateParam(11384), MapperConfig.CalcObserver), PublisherInstance.AddConfig);
            PublisherInstance.CustomizeField(jArray, MapperConfig.CustomizeField((string)AwakeList(11448), MapperConfig.CalcObserver), PublisherInstance.AddConfig);
            PublisherInstance.CustomizeField(jArray, MapperConfig.CustomizeField((string)AwakeList(11498), MapperConfig.CalcObserver), PublisherInstance.AddConfig);
            PublisherInstance.CustomizeField(jArray, MapperConfig.CustomizeField(States.WrapperThreadStatus.RateParam(11542), MapperConfig.CalcObserver), PublisherInstance.AddConfig);
            PublisherInstance.CustomizeField(jArray, MapperConfig.CustomizeField(States.WrapperThreadStatus.RateParam(11594), MapperConfig.CalcObserver), PublisherInstance.AddConfig);
            PublisherInstance.CustomizeField(jArray, MapperConfig.CustomizeField(States.WrapperThreadStatus.RateParam(11642), MapperConfig.CalcObserver), PublisherInstance.AddConfig);
            PublisherInstance.CustomizeField(jArray, MapperConfig.CustomizeField((string)AwakeList(11682), MapperConfig.CalcObserver), PublisherInstance.AddConfig);
            PublisherInstance.CustomizeField(jArray, MapperConfig.CustomizeField((string)AwakeList(11744), MapperConfig.CalcObserver), PublisherInstance.AddConfig);
            PublisherInstance.CustomizeField(jArray, MapperConfig.CustomizeField((string)AwakeList(11808), MapperConfig.CalcObserver), PublisherInstance.AddConfig);
            PublisherInstance.CustomizeField(jArray, MapperConfig.CustomizeField((string)AwakeList(11874), MapperConfig.CalcObserver), PublisherInstance.AddConfig);
            PublisherInstance.CustomizeField(jArray, MapperConfig.CustomizeField((string)AwakeList(11938), MapperConfig.CalcObserver), PublisherInstance.AddConfig);
            PublisherInstance.CustomizeField(jArray, MapperConfig.CustomizeField(States.WrapperThreadStatus.RateParam(12000), MapperConfig.CalcObserver), PublisherInstance.AddConfig);
            // Publishing last keeps the array out of reach until all thirty-two calls have
            // returned.
            SkinJson = jArray;
        }

        /// <summary>
        /// Empty; the last hook the static constructor runs before building the array.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResolveList()
        {
        }

        /// <summary>
        /// Returns true on every call and changes nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool RunList()
        {
            return true;
        }

        /// <summary>
        /// Returns null on every call, never a SkinConfig.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static SkinConfig CalcList()
        {
            return null;
        }

        /// <summary>
        /// Empty; the first hook the static constructor runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SortList()
        {
        }

        /// <summary>
        /// Empty; runs second.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CloneList()
        {
        }

        /// <summary>
        /// Empty; runs third.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PostList()
        {
        }

        /// <summary>
        /// Ignores length_param and returns null for every value, so each (string)AwakeList(n) in
        /// the static constructor yields null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object AwakeList(int length_param)
        {
            return null;
        }

        /// <summary>
        /// Numbering starts at 1 and each later member is one more than the one before, giving
        /// eSkinGreen 1 through eSkinCyan 6. The default value 0 of this enum matches no named
        /// style.
        /// </summary>
        public enum ESkinStyleType
        {
            /// <summary>
            /// Casting 0, or any number outside 1 to 6, to this enum gives an unnamed value, so a
            /// switch over the styles needs a default branch.
            /// </summary>
            eSkinGreen = 1,
            eSkinRed,
            eSkinBlue,
            eSkinCoffee,
            eSkinBrown,
            eSkinCyan
        }
    }
}
