/*
 * Keeps one shared instance that remembers a directory for file dialogs. SaveDir stores the path
 * in memory and writes it through IniFile, while GetLastDirectory reads it back from IniFile, not
 * from memory.
 */
using bstQueryUiCs;
using System;
namespace dalmetia {
	/// <summary>
	/// 记录打开Windows选择文件对话框上一次打开的目录
	/// </summary>
	public class OpenFileDirectoryConf {
		private static OpenFileDirectoryConf _Instance;
		private static object locker = new object();
		private string _Directory = string.Empty;
		protected OpenFileDirectoryConf() { }
		public static OpenFileDirectoryConf GetRef() {
			// The lock lets concurrent first calls create only one instance.
			lock (locker) {
				if (_Instance == null) {
					_Instance = new OpenFileDirectoryConf();
					try {
						_Instance.SetDirectory(_Instance.GetDirectory());
					}
					catch { }
				}
			}
			return _Instance;
		}
		private string GetDirectory() { return _Directory; }
		private void SetDirectory(string value) { _Directory = value; }
		public bool SaveDir(string openFileName) {
			try {
				//设置路径
				SetDirectory(openFileName);
				//写入文件
				IniFile.getInstance().setOpenFileDirForDownLoad(openFileName);
				return true;
			}
			catch (Exception) {
				// Any failure is rethrown as a new exception naming the path; the original
				// exception is dropped.
				throw new Exception("保存%1打开目录失败！".Replace("%1", openFileName));
			}
		}
		/// <summary>
		/// 获取上一次打开的目录
		/// </summary>
		/// <returns></returns>
		public string GetLastDirectory() {
			return IniFile.getInstance().getOpenFileDirForDownLoad();
		}
	}
}
