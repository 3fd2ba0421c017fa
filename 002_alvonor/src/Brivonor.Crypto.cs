using System.Security.Cryptography;
using System.Text;

namespace Brivonor.Crypto
{
    public class MD5Service
    {
        /// <summary>
        /// 文本UTF-8字节的MD5,小写十六进制
        /// </summary>
        public string ComputeHashToString(string text)
        {
            StringBuilder sb = new StringBuilder();
            using (MD5 md5 = MD5.Create())
            {
                foreach (byte b in md5.ComputeHash(Encoding.UTF8.GetBytes(text)))
                    sb.Append(b.ToString("x2"));
            }
            return sb.ToString();
        }
    }
}
