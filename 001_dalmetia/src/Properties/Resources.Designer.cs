using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Runtime.CompilerServices;

namespace dalmetia.Properties
{
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [DebuggerNonUserCode]
    internal class Resources
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Resources()
        {
        }

        private static ResourceManager m_ThreadProccesor;

        private static CultureInfo m_InvocationProccesor;

        internal static Resources CheckList;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        internal static Bitmap date
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
        }

        internal static Bitmap home_hot_03
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
        }

        internal static Bitmap home_nor_03
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
        }

        internal static Bitmap icon_dot
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
        }

        internal static Bitmap NULL_16x16
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
        }

        internal static Bitmap Search_16x16
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
        }

        internal static Bitmap status_bk_0
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
        }

        internal static Bitmap status_sep_0
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Blank placeholder: the picture ships with no resource file here.
        /// </summary>
        internal static Bitmap statusbutton_n
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return new Bitmap(16, 16);
            }
        }

        /// <summary>
        /// Blank placeholder: the picture ships with no resource file here.
        /// </summary>
        internal static Bitmap statusbutton_y
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return new Bitmap(16, 16);
            }
        }

        internal static Bitmap White_16x16
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
        }

        internal static Bitmap 期初完成
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
        }

        internal static Bitmap 期初未完成
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static Resources()
        {
            States.WrapperThreadStatus.InsertParam();
            PopList();
            ReflectList();
            ForgotList();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ReflectList()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void LogoutList()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AssetList()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Resources CancelList()
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object StartList()
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object PrintList(int length_param)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PopList()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ForgotList()
        {
        }
    }
}
