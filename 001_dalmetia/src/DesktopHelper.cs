/*
 * Creates a Windows shortcut (.lnk) on the current user's desktop through the Windows Script Host
 * COM object. CreateDesktopShortCut reads the WebSiteInfo configuration section to name the file
 * after its Title, then passes the work to CreateShortcutFile, which sets the target, working
 * directory and description and saves the file.
 */
using bstcs;
using IWshRuntimeLibrary;
using System;
using System.IO;

namespace dalmetia
{
    public class DesktopHelper
    {
        /// <summary>
        /// 在桌面上为指定的可执行文件创建快捷方式，快捷方式名称取自配置中的标题。
        /// </summary>
        /// <param name="targetPath">包含可执行文件扩展名的完整路径，指向需要创建快捷方式的文件</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void CreateDesktopShortCut(string targetPath)
        {
            var data = ConfigManager.GetCommonSection("WebSiteInfo");
            // The shortcut goes into the user's Desktop folder under the configured title, e.g. a
            // Title of "Demo" gives "<Desktop>\Demo.lnk".
            string name = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop),data.GetSet<string>("Title") + @".lnk");
            CreateShortcutFile(targetPath,name,data.GetSet<string>("WebAddress"),"");
        }
        /// <summary>
        /// 创建快捷方式文件，同时设置其WorkingDirectory属性。
        /// </summary>
        /// <param name="targetPath">指向可执行文件的路径</param>
        /// <param name="shortcutFileName">快捷方式文件（.lnk文件）的完整名称</param>
        /// <param name="shortcutPath">快捷方式文件存放的路径</param>
        /// <param name="description">快捷方式的描述信息</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void CreateShortcutFile(string targetPath, string shortcutFileName, string shortcutPath, string description = "")
        {
            WshShell shell = new WshShell();
            //定义快捷方式文件名和文件放置的位置
            IWshShortcut shortcut = (IWshShortcut)shell.CreateShortcut(shortcutFileName);
            shortcut.TargetPath = targetPath;
            // The working directory is the target's own folder, so the program started from the
            // shortcut resolves relative paths beside its executable.
            shortcut.WorkingDirectory = Path.GetDirectoryName(targetPath);
            shortcut.Description = description;
            // The properties set above only configure the shortcut object; nothing is written to
            // disk until Save.
            shortcut.Save();
        }
    }
}
