/*
 * Two serializable entity classes, LoginLogModel and ProductExtModel, describe rows of the
 * LoginLog and ProductExtInfo tables through attributes from bstcs.Util. Each property carries its
 * source table and column name, a character limit, and a Chinese remark, while the class-level
 * attributes name the table and primary key. Every string property starts as an empty string
 * rather than null. sInsertTime is the exception: it is filled with DateTimeEx.GetCurrTime() when
 * the object is constructed. Both classes are partial and their properties virtual, so other
 * partial parts or subclasses can extend or override them.
 */
using System;
using System.Runtime.Serialization;
using bstcs.Util;

namespace DataCollect.Models
{
    #region LoginLogModel

    [DataContract, Serializable, Table("LoginLog"), PrimaryKey("Id")]
    public partial class LoginLogModel  
    {
            
        /// <summary>
        ///记录标识
        /// </summary> 
        [DataMember,CharsCountLimit(0),ComeFrom("loginlog"),ComeField("Id")]
        [HasNewName(false), Remark("记录标识")]
        public virtual long Id
        {
            // Record key for LoginLog, named by PrimaryKey("Id") on the class, and the only long
            // key in this file. ProductExtModel uses an int instead. It holds 0 until assigned,
            // because auto-properties of value types take their default. Its CharsCountLimit of 0
            // matches the other numeric fields and sInsertTime, while text columns carry positive
            // limits such as 30, 255 or 3000.
            get; set;
        }
            
        /// <summary>
        ///软件标识
        /// </summary> 
        [DataMember,CharsCountLimit(0),ComeFrom("loginlog"),ComeField("nSoftId")]
        [HasNewName(false), Remark("软件标识")]
        public virtual int nSoftId
        {
            // Software id, an int that defaults to 0 when not set. The same column name nSoftId
            // appears in ProductExtModel, but nothing in these classes links the two values; any
            // matching is left to code that uses them. Unlike the string fields, it has no
            // initializer, so an unset value is indistinguishable from an explicit 0.
            get; set;
        }
            
        /// <summary>
        ///进程Id
        /// </summary> 
        [DataMember,CharsCountLimit(0),ComeFrom("loginlog"),ComeField("nProcessId")]
        [HasNewName(false), Remark("进程Id")]
        public virtual int nProcessId
        {
            // Process id stored as an int with no initializer, so it reads 0 unless assigned. The
            // text field sWinProcs below, limited to 255 characters, is a separate column and is
            // not derived from this value.
            get; set;
        }
            
        /// <summary>
        ///网络版本
        /// </summary> 
        [DataMember,CharsCountLimit(30),ComeFrom("loginlog"),ComeField("sNetVer")]
        [HasNewName(false), Remark("网络版本")]
        public virtual string sNetVer { get; set; }  = ""; 
            
        /// <summary>
        ///版本分支
        /// </summary> 
        [DataMember,CharsCountLimit(30),ComeFrom("loginlog"),ComeField("sBranchName")]
        [HasNewName(false), Remark("版本分支")]
        public virtual string sBranchName { get; set; }  = ""; 
            
        /// <summary>
        ///版本编号
        /// </summary> 
        [DataMember,CharsCountLimit(30),ComeFrom("loginlog"),ComeField("sVersion")]
        [HasNewName(false), Remark("版本编号")]
        public virtual string sVersion { get; set; }  = ""; 
            
        /// <summary>
        ///许可内容
        /// </summary> 
        [DataMember,CharsCountLimit(255),ComeFrom("loginlog"),ComeField("sLicense")]
        [HasNewName(false), Remark("许可内容")]
        public virtual string sLicense { get; set; }  = ""; 
            
        /// <summary>
        ///数字帐号
        /// </summary> 
        [DataMember,CharsCountLimit(50),ComeFrom("loginlog"),ComeField("sNumId")]
        [HasNewName(false), Remark("数字帐号")]
        public virtual string sNumId { get; set; }  = ""; 
            
        /// <summary>
        ///MAC标识
        /// </summary> 
        [DataMember,CharsCountLimit(100),ComeFrom("loginlog"),ComeField("sMacId")]
        [HasNewName(false), Remark("MAC标识")]
        public virtual string sMacId { get; set; }  = ""; 
            
        /// <summary>
        ///计算机名
        /// </summary> 
        [DataMember,CharsCountLimit(255),ComeFrom("loginlog"),ComeField("sComputerName")]
        [HasNewName(false), Remark("计算机名")]
        public virtual string sComputerName { get; set; }  = ""; 
            
        /// <summary>
        ///装机时间
        /// </summary> 
        [DataMember,CharsCountLimit(30),ComeFrom("loginlog"),ComeField("sSetupTime")]
        [HasNewName(false), Remark("装机时间")]
        public virtual string sSetupTime { get; set; }  = ""; 
            
        /// <summary>
        ///机器启动时间
        /// </summary> 
        [DataMember,CharsCountLimit(30),ComeFrom("loginlog"),ComeField("sBootTime")]
        [HasNewName(false), Remark("机器启动时间")]
        public virtual string sBootTime { get; set; }  = ""; 
            
        /// <summary>
        ///系统进程Id
        /// </summary> 
        [DataMember,CharsCountLimit(255),ComeFrom("loginlog"),ComeField("sWinProcs")]
        [HasNewName(false), Remark("系统进程Id")]
        public virtual string sWinProcs { get; set; }  = ""; 
            
        /// <summary>
        ///内网ip
        /// </summary> 
        [DataMember,CharsCountLimit(30),ComeFrom("loginlog"),ComeField("sLocalIp")]
        [HasNewName(false), Remark("内网ip")]
        public virtual string sLocalIp { get; set; }  = ""; 
            
        /// <summary>
        ///目录位置
        /// </summary> 
        [DataMember,CharsCountLimit(200),ComeFrom("loginlog"),ComeField("sDirectory")]
        [HasNewName(false), Remark("目录位置")]
        public virtual string sDirectory { get; set; }  = ""; 
            
        /// <summary>
        ///登入帐号
        /// </summary> 
        [DataMember,CharsCountLimit(50),ComeFrom("loginlog"),ComeField("sAccount")]
        [HasNewName(false), Remark("登入帐号")]
        public virtual string sAccount { get; set; }  = ""; 
            
        /// <summary>
        ///设备信息
        /// </summary> 
        [DataMember,CharsCountLimit(3000),ComeFrom("loginlog"),ComeField("sDevInfo")]
        [HasNewName(false), Remark("设备信息")]
        public virtual string sDevInfo { get; set; }  = ""; 
            
        /// <summary>
        ///登入IP
        /// </summary> 
        [DataMember,CharsCountLimit(20),ComeFrom("loginlog"),ComeField("sIp")]
        [HasNewName(false), Remark("登入IP")]
        public virtual string sIp { get; set; }  = ""; 
            
        /// <summary>
        ///地理定位
        /// </summary> 
        [DataMember,CharsCountLimit(100),ComeFrom("loginlog"),ComeField("sPosition")]
        [HasNewName(false), Remark("地理定位")]
        public virtual string sPosition { get; set; }  = ""; 
            
        /// <summary>
        ///登入时间
        /// </summary> 
        [DataMember,CharsCountLimit(30),ComeFrom("loginlog"),ComeField("sLoginTime")]
        [HasNewName(false), Remark("登入时间")]
        public virtual string sLoginTime { get; set; }  = ""; 
            
        /// <summary>
        ///插入时间
        /// </summary> 
        [DataMember,CharsCountLimit(0),ComeFrom("loginlog"),ComeField("sInsertTime")]
        [HasNewName(false), Remark("插入时间")]
        public virtual string sInsertTime { get; set; } = DateTimeEx.GetCurrTime(); 
    }
    #endregion

    #region ProductExtModel

    [DataContract, Serializable, Table("ProductExtInfo"), PrimaryKey("nId")]
    public partial class ProductExtModel  
    {
            
        /// <summary>
        ///记录标识
        /// </summary> 
        [DataMember,CharsCountLimit(0),ComeFrom("productextinfo"),ComeField("nId")]
        [HasNewName(false), Remark("记录标识")]
        public virtual int nId
        {
            // Primary key of ProductExtInfo, as named by PrimaryKey("nId") on the class. It is an
            // int, unlike the long Id of LoginLogModel, so its range tops out at Int32.MaxValue.
            // It is 0 on a freshly constructed object until something assigns it.
            get; set;
        }
            
        /// <summary>
        ///软件标识
        /// </summary> 
        [DataMember,CharsCountLimit(0),ComeFrom("productextinfo"),ComeField("nSoftId")]
        [HasNewName(false), Remark("软件标识")]
        public virtual int nSoftId
        {
            // Software id for the product extension row, defaulting to 0. sInsertTime below is set
            // from DateTimeEx.GetCurrTime() when the object is constructed, so it records when the
            // object was built, not when the row was written. A DataContract deserializer does not
            // run constructors or initializers, so its value then comes only from the serialized
            // data.
            get; set;
        }
            
        /// <summary>
        ///试用方案
        /// </summary> 
        [DataMember,CharsCountLimit(200),ComeFrom("productextinfo"),ComeField("sTryScheme")]
        [HasNewName(false), Remark("试用方案")]
        public virtual string sTryScheme { get; set; }  = ""; 
            
        /// <summary>
        ///插入时间
        /// </summary> 
        [DataMember,CharsCountLimit(0),ComeFrom("productextinfo"),ComeField("sInsertTime")]
        [HasNewName(false), Remark("插入时间")]
        public virtual string sInsertTime { get; set; } = DateTimeEx.GetCurrTime(); 
    }
    #endregion
}
