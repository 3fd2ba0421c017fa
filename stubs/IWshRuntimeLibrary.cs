// Stand-in for the Windows Script Host object model (IWshRuntimeLibrary, COM): only what DesktopHelper calls; not COM.
using System.IO;

namespace IWshRuntimeLibrary
{
    public interface IWshShortcut
    {
        string TargetPath { get; set; }
        string WorkingDirectory { get; set; }
        string Description { get; set; }
        void Save();
    }

    public class WshShell
    {
        public object CreateShortcut(string PathLink)
        {
            return new WshShortcut(PathLink);
        }

        private class WshShortcut : IWshShortcut
        {
            private readonly string m_Path;
            public string TargetPath { get; set; }
            public string WorkingDirectory { get; set; }
            public string Description { get; set; }

            public WshShortcut(string path)
            {
                m_Path = path;
            }

            /// <summary>
            /// Writes the fields as Name=value lines to the file the shortcut names.
            /// </summary>
            public void Save()
            {
                File.WriteAllLines(m_Path, new[] { "TargetPath=" + TargetPath, "WorkingDirectory=" + WorkingDirectory, "Description=" + Description });
            }
        }
    }
}
