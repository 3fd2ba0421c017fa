/*
 * Holds per-request header values such as a region name, the current user id, a machine
 * description, a remote-help flag, a connection string and a token. ClearCookies sets each public
 * property back to its default.
 */
using System;

namespace alvonor
{
	/// <summary>
	/// Serializable, so the private fields are serialized too, and ClearCookies leaves them
	/// unchanged.
	/// </summary>
	[Serializable]
	public class SHeaderCookies
	{
		/// <summary>
		/// 区域名称
		/// </summary>
		public string sSuperName { get; set; }

		/// <summary>
		/// 当前用户身份
		/// </summary>
		public int nCzyId { get; set; }

		/// <summary>
		/// 电脑描述
		/// </summary>
		public string sOS { get; set; }

		/// <summary>
		/// 允许远程帮助
		/// </summary>
		public bool bRemoteHelp { get; set; }

		/// <summary>
		/// 连接语句
		/// </summary>
		public string ConnectStr { get; set; }

		/// <summary>
		/// 服务器证书
		/// </summary>
		public string sToken { get; set; }

		private string customer;
		private string context;
		private string m_Comparator;
		private string m_Importer;
		private int m_Singleton;
		private bool m_Struct;
		internal static SHeaderCookies RunGlobal;

		public void ClearCookies()
		{
			sSuperName = null;
			nCzyId = 0;
			sOS = null;
			bRemoteHelp = false;
			ConnectStr = null;
			sToken = null;
		}

		/// <summary>
		/// Runs once, before the first use of the type, calling the shown empty methods in this
		/// order.
		/// </summary>
		static SHeaderCookies()
		{
			alvonor.Common.Tests.VisitFilter();
			PrepareGlobal();
			CollectGlobal();
			CloneGlobal();
		}

		internal static bool PushGlobal()
		{
			return true;
		}

		internal static SHeaderCookies DefineGlobal()
		{
			return null;
		}

		internal static object ViewGlobal(int reference_Z)
		{
			return null;
		}

		internal static void CollectGlobal()
		{
		}

		internal static void CreateGlobal()
		{
		}

		internal static void PrepareGlobal()
		{
		}

		internal static void CloneGlobal()
		{
		}
	}
}
