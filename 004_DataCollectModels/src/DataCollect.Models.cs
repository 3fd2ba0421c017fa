/*
 * Declares three data classes describing rows of the ErrorLog, Gateway and License tables, each
 * keyed by an Int64 Id and holding nothing but auto-properties with initializers. The classes
 * share no state and never call each other, so each instance stands alone. DataContract plus
 * DataMember on every property puts all of them in the contract used by DataContractSerializer,
 * and Serializable opts the types into runtime serialization as well. The bstcs.Util attributes
 * attach a table name, key, source table, source column, length figure and label to each class or
 * property. On every property here, ComeField repeats the property's own name and HasNewName is
 * false.
 */
using System;

using bstcs.Util;
using System.Runtime.Serialization;

namespace DataCollect.Models
{
    /// <summary>
    /// Each ErrorLog row has a short message column and a longer extended column, declared with
    /// limits of 500 and 3000, so a caller can keep a summary apart from a full trace. String
    /// properties start as empty strings rather than null, so a new instance can be formatted or
    /// concatenated without null checks. sInsertTime is filled by DateTimeEx.GetCurrTime when the
    /// object is constructed, not when it is saved. An instance built earlier and stored later
    /// keeps its construction time unless the caller overwrites it. DataContractSerializer does not
    /// run initializers on deserialization, so members absent from the payload come back null or
    /// zero.
    /// </summary>
    [Serializable]
    [DataContract]
    [Table("ErrorLog")]
    [PrimaryKey("Id")]
    public class ErrorLogModel
    {
        /// <summary>
        /// 记录标识
        /// </summary>
        [DataMember]
        [CharsCountLimit(0)]
        [ComeFrom("errorlog")]
        [ComeField("Id")]
        [HasNewName(false)]
        [Remark("记录标识")]
        public virtual Int64 Id { get; set; }
        /// <summary>
        /// 软件标识
        /// </summary>
        [DataMember]
        [CharsCountLimit(0)]
        [ComeFrom("errorlog")]
        [ComeField("nSoftId")]
        [HasNewName(false)]
        [Remark("软件标识")]
        public virtual Int32 nSoftId { get; set; }
        /// <summary>
        /// 机器软件唯一码
        /// </summary>
        [DataMember]
        [CharsCountLimit(50)]
        [ComeFrom("errorlog")]
        [ComeField("sNumId")]
        [HasNewName(false)]
        [Remark("机器软件唯一码")]
        public virtual String sNumId { get; set; } = "";
        /// <summary>
        /// 类别
        /// </summary>
        [DataMember]
        [CharsCountLimit(30)]
        [ComeFrom("errorlog")]
        [ComeField("sType")]
        [HasNewName(false)]
        [Remark("类别")]
        public virtual String sType { get; set; } = "";
        /// <summary>
        /// 异常信息
        /// </summary>
        [DataMember]
        [CharsCountLimit(500)]
        [ComeFrom("errorlog")]
        [ComeField("sErrorMsg")]
        [HasNewName(false)]
        [Remark("异常信息")]
        public virtual String sErrorMsg { get; set; } = "";
        /// <summary>
        /// 扩展错误信息
        /// </summary>
        [DataMember]
        [CharsCountLimit(3000)]
        [ComeFrom("errorlog")]
        [ComeField("sErrorMsgEx")]
        [HasNewName(false)]
        [Remark("扩展错误信息")]
        public virtual String sErrorMsgEx { get; set; } = "";
        /// <summary>
        /// 帐号
        /// </summary>
        [DataMember]
        [CharsCountLimit(50)]
        [ComeFrom("errorlog")]
        [ComeField("sAccount")]
        [HasNewName(false)]
        [Remark("帐号")]
        public virtual String sAccount { get; set; } = "";
        /// <summary>
        /// 授权码
        /// </summary>
        [DataMember]
        [CharsCountLimit(255)]
        [ComeFrom("errorlog")]
        [ComeField("sLicense")]
        [HasNewName(false)]
        [Remark("授权码")]
        public virtual String sLicense { get; set; } = "";
        /// <summary>
        /// 注册IP
        /// </summary>
        [DataMember]
        [CharsCountLimit(20)]
        [ComeFrom("errorlog")]
        [ComeField("sIp")]
        [HasNewName(false)]
        [Remark("注册IP")]
        public virtual String sIp { get; set; } = "";
        /// <summary>
        /// 地理定位
        /// </summary>
        [DataMember]
        [CharsCountLimit(100)]
        [ComeFrom("errorlog")]
        [ComeField("sPosition")]
        [HasNewName(false)]
        [Remark("地理定位")]
        public virtual String sPosition { get; set; } = "";
        /// <summary>
        /// 插入时间
        /// </summary>
        [DataMember]
        [CharsCountLimit(0)]
        [ComeFrom("errorlog")]
        [ComeField("sInsertTime")]
        [HasNewName(false)]
        [Remark("插入时间")]
        public virtual String sInsertTime { get; set; } = DateTimeEx.GetCurrTime();
    }
    /// <summary>
    /// Each Gateway row holds one action record: a numeric nActionId with a readable sActionName,
    /// the request text in sActionBody, and the outcome in sResult. sActionBody is declared with
    /// 65535, the largest length figure in these classes, because it carries whole request content.
    /// nUsed is an Int32 with no initializer, so a new instance holds 0 until set. Same-named
    /// columns do not always share metadata across classes. sMacId is declared with 30 here but 100
    /// in LicenseModel, and sLicense is labelled differently. Values copied from one model to the
    /// other should be checked against each class's own figure. Only sInsertTime is stamped
    /// automatically at construction.
    /// </summary>
    [Serializable]
    [DataContract]
    [Table("Gateway")]
    [PrimaryKey("Id")]
    public class GatewayModel
    {
        /// <summary>
        /// 记录标识
        /// </summary>
        [DataMember]
        [CharsCountLimit(0)]
        [ComeFrom("gateway")]
        [ComeField("Id")]
        [HasNewName(false)]
        [Remark("记录标识")]
        public virtual Int64 Id { get; set; }
        /// <summary>
        /// 软件标识
        /// </summary>
        [DataMember]
        [CharsCountLimit(0)]
        [ComeFrom("gateway")]
        [ComeField("nSoftId")]
        [HasNewName(false)]
        [Remark("软件标识")]
        public virtual Int32 nSoftId { get; set; }
        /// <summary>
        /// 分配行为 Id
        /// </summary>
        [DataMember]
        [CharsCountLimit(0)]
        [ComeFrom("gateway")]
        [ComeField("nActionId")]
        [HasNewName(false)]
        [Remark("分配行为 Id")]
        public virtual Int32 nActionId { get; set; }
        /// <summary>
        /// 使用状态
        /// </summary>
        [DataMember]
        [CharsCountLimit(0)]
        [ComeFrom("gateway")]
        [ComeField("nUsed")]
        [HasNewName(false)]
        [Remark("使用状态")]
        public virtual Int32 nUsed { get; set; }
        /// <summary>
        /// 网络版本
        /// </summary>
        [DataMember]
        [CharsCountLimit(30)]
        [ComeFrom("gateway")]
        [ComeField("sNetVer")]
        [HasNewName(false)]
        [Remark("网络版本")]
        public virtual String sNetVer { get; set; } = "";
        /// <summary>
        /// 版本分支
        /// </summary>
        [DataMember]
        [CharsCountLimit(30)]
        [ComeFrom("gateway")]
        [ComeField("sBranchName")]
        [HasNewName(false)]
        [Remark("版本分支")]
        public virtual String sBranchName { get; set; } = "";
        /// <summary>
        /// 版本编号
        /// </summary>
        [DataMember]
        [CharsCountLimit(30)]
        [ComeFrom("gateway")]
        [ComeField("sVersion")]
        [HasNewName(false)]
        [Remark("版本编号")]
        public virtual String sVersion { get; set; } = "";
        /// <summary>
        /// 授权文件
        /// </summary>
        [DataMember]
        [CharsCountLimit(255)]
        [ComeFrom("gateway")]
        [ComeField("sLicense")]
        [HasNewName(false)]
        [Remark("授权文件")]
        public virtual String sLicense { get; set; } = "";
        /// <summary>
        /// 数字Id
        /// </summary>
        [DataMember]
        [CharsCountLimit(50)]
        [ComeFrom("gateway")]
        [ComeField("sNumId")]
        [HasNewName(false)]
        [Remark("数字Id")]
        public virtual String sNumId { get; set; } = "";
        /// <summary>
        /// MAC帐号
        /// </summary>
        [DataMember]
        [CharsCountLimit(30)]
        [ComeFrom("gateway")]
        [ComeField("sMacId")]
        [HasNewName(false)]
        [Remark("MAC帐号")]
        public virtual String sMacId { get; set; } = "";
        /// <summary>
        /// 计算机名
        /// </summary>
        [DataMember]
        [CharsCountLimit(255)]
        [ComeFrom("gateway")]
        [ComeField("sComputerName")]
        [HasNewName(false)]
        [Remark("计算机名")]
        public virtual String sComputerName { get; set; } = "";
        /// <summary>
        /// 行为类型
        /// </summary>
        [DataMember]
        [CharsCountLimit(255)]
        [ComeFrom("gateway")]
        [ComeField("sActionName")]
        [HasNewName(false)]
        [Remark("行为类型")]
        public virtual String sActionName { get; set; } = "";
        /// <summary>
        /// 帐号
        /// </summary>
        [DataMember]
        [CharsCountLimit(50)]
        [ComeFrom("gateway")]
        [ComeField("sAccount")]
        [HasNewName(false)]
        [Remark("帐号")]
        public virtual String sAccount { get; set; } = "";
        /// <summary>
        /// IP地址
        /// </summary>
        [DataMember]
        [CharsCountLimit(20)]
        [ComeFrom("gateway")]
        [ComeField("sIp")]
        [HasNewName(false)]
        [Remark("IP地址")]
        public virtual String sIp { get; set; } = "";
        /// <summary>
        /// 地理定位
        /// </summary>
        [DataMember]
        [CharsCountLimit(100)]
        [ComeFrom("gateway")]
        [ComeField("sPosition")]
        [HasNewName(false)]
        [Remark("地理定位")]
        public virtual String sPosition { get; set; } = "";
        /// <summary>
        /// 行为结束
        /// </summary>
        [DataMember]
        [CharsCountLimit(50)]
        [ComeFrom("gateway")]
        [ComeField("sResult")]
        [HasNewName(false)]
        [Remark("行为结束")]
        public virtual String sResult { get; set; } = "";
        /// <summary>
        /// 请求内容
        /// </summary>
        [DataMember]
        [CharsCountLimit(65535)]
        [ComeFrom("gateway")]
        [ComeField("sActionBody")]
        [HasNewName(false)]
        [Remark("请求内容")]
        public virtual String sActionBody { get; set; } = "";
        /// <summary>
        /// 备注
        /// </summary>
        [DataMember]
        [CharsCountLimit(255)]
        [ComeFrom("gateway")]
        [ComeField("sRemark")]
        [HasNewName(false)]
        [Remark("备注")]
        public virtual String sRemark { get; set; } = "";
        /// <summary>
        /// 插入时间
        /// </summary>
        [DataMember]
        [CharsCountLimit(0)]
        [ComeFrom("gateway")]
        [ComeField("sInsertTime")]
        [HasNewName(false)]
        [Remark("插入时间")]
        public virtual String sInsertTime { get; set; } = DateTimeEx.GetCurrTime();
    }
    /// <summary>
    /// The largest model: one License row combines the licence key and its term (nDays, sStartVip,
    /// sEndVip), account details, device fingerprint fields such as MAC, computer name, boot time,
    /// process list and local IP, and the caller's IP and position. Unlike the other numeric
    /// properties, nDevNum and nStatus start at 1, so a fresh instance reports one device and
    /// status 1 without being set. All time values are strings, so ordering or date arithmetic
    /// needs parsing first. sInsertTime is stamped at construction while sUpdateTime starts empty,
    /// so callers must set it on each update themselves. nDays is never derived from the start and
    /// end strings in this class.
    /// </summary>
    [Serializable]
    [DataContract]
    [Table("License")]
    [PrimaryKey("Id")]
    public class LicenseModel
    {
        /// <summary>
        /// 记录标识
        /// </summary>
        [DataMember]
        [CharsCountLimit(0)]
        [ComeFrom("license")]
        [ComeField("Id")]
        [HasNewName(false)]
        [Remark("记录标识")]
        public virtual Int64 Id { get; set; }
        /// <summary>
        /// 软件标识
        /// </summary>
        [DataMember]
        [CharsCountLimit(0)]
        [ComeFrom("license")]
        [ComeField("nSoftId")]
        [HasNewName(false)]
        [Remark("软件标识")]
        public virtual Int32 nSoftId { get; set; }
        /// <summary>
        /// 授权时长
        /// </summary>
        [DataMember]
        [CharsCountLimit(0)]
        [ComeFrom("license")]
        [ComeField("nDays")]
        [HasNewName(false)]
        [Remark("授权时长")]
        public virtual Int32 nDays { get; set; }
        /// <summary>
        /// 是否已经被用
        /// </summary>
        [DataMember]
        [CharsCountLimit(0)]
        [ComeFrom("license")]
        [ComeField("nUsed")]
        [HasNewName(false)]
        [Remark("是否已经被用")]
        public virtual Int32 nUsed { get; set; }
        /// <summary>
        /// 进程Id
        /// </summary>
        [DataMember]
        [CharsCountLimit(0)]
        [ComeFrom("license")]
        [ComeField("nProcessId")]
        [HasNewName(false)]
        [Remark("进程Id")]
        public virtual Int32 nProcessId { get; set; }
        /// <summary>
        /// 使用了修改器
        /// </summary>
        [DataMember]
        [CharsCountLimit(0)]
        [ComeFrom("license")]
        [ComeField("nUsedDevEditor")]
        [HasNewName(false)]
        [Remark("使用了修改器")]
        public virtual Int32 nUsedDevEditor { get; set; }
        /// <summary>
        /// 网络版本
        /// </summary>
        [DataMember]
        [CharsCountLimit(30)]
        [ComeFrom("license")]
        [ComeField("sNetVer")]
        [HasNewName(false)]
        [Remark("网络版本")]
        public virtual String sNetVer { get; set; } = "";
        /// <summary>
        /// 版本分支
        /// </summary>
        [DataMember]
        [CharsCountLimit(30)]
        [ComeFrom("license")]
        [ComeField("sBranchName")]
        [HasNewName(false)]
        [Remark("版本分支")]
        public virtual String sBranchName { get; set; } = "";
        /// <summary>
        /// 版本编号
        /// </summary>
        [DataMember]
        [CharsCountLimit(30)]
        [ComeFrom("license")]
        [ComeField("sVersion")]
        [HasNewName(false)]
        [Remark("版本编号")]
        public virtual String sVersion { get; set; } = "";
        /// <summary>
        /// 许可内容
        /// </summary>
        [DataMember]
        [CharsCountLimit(255)]
        [ComeFrom("license")]
        [ComeField("sLicense")]
        [HasNewName(false)]
        [Remark("许可内容")]
        public virtual String sLicense { get; set; } = "";
        /// <summary>
        /// 绑定邮箱
        /// </summary>
        [DataMember]
        [CharsCountLimit(30)]
        [ComeFrom("license")]
        [ComeField("sEmail")]
        [HasNewName(false)]
        [Remark("绑定邮箱")]
        public virtual String sEmail { get; set; } = "";
        /// <summary>
        /// 设备数量
        /// </summary>
        [DataMember]
        [CharsCountLimit(0)]
        [ComeFrom("license")]
        [ComeField("nDevNum")]
        [HasNewName(false)]
        [Remark("设备数量")]
        public virtual Int32 nDevNum { get; set; } = 1;
        /// <summary>
        /// 开始时间
        /// </summary>
        [DataMember]
        [CharsCountLimit(20)]
        [ComeFrom("license")]
        [ComeField("sStartVip")]
        [HasNewName(false)]
        [Remark("开始时间")]
        public virtual String sStartVip { get; set; } = "";
        /// <summary>
        /// 结束时间
        /// </summary>
        [DataMember]
        [CharsCountLimit(20)]
        [ComeFrom("license")]
        [ComeField("sEndVip")]
        [HasNewName(false)]
        [Remark("结束时间")]
        public virtual String sEndVip { get; set; } = "";
        /// <summary>
        /// 数字帐号
        /// </summary>
        [DataMember]
        [CharsCountLimit(50)]
        [ComeFrom("license")]
        [ComeField("sNumId")]
        [HasNewName(false)]
        [Remark("数字帐号")]
        public virtual String sNumId { get; set; } = "";
        /// <summary>
        /// MAC地址
        /// </summary>
        [DataMember]
        [CharsCountLimit(100)]
        [ComeFrom("license")]
        [ComeField("sMacId")]
        [HasNewName(false)]
        [Remark("MAC地址")]
        public virtual String sMacId { get; set; } = "";
        /// <summary>
        /// 计算机名
        /// </summary>
        [DataMember]
        [CharsCountLimit(255)]
        [ComeFrom("license")]
        [ComeField("sComputerName")]
        [HasNewName(false)]
        [Remark("计算机名")]
        public virtual String sComputerName { get; set; } = "";
        /// <summary>
        /// 装机时间
        /// </summary>
        [DataMember]
        [CharsCountLimit(30)]
        [ComeFrom("license")]
        [ComeField("sSetupTime")]
        [HasNewName(false)]
        [Remark("装机时间")]
        public virtual String sSetupTime { get; set; } = "";
        /// <summary>
        /// 机器启动时间
        /// </summary>
        [DataMember]
        [CharsCountLimit(30)]
        [ComeFrom("license")]
        [ComeField("sBootTime")]
        [HasNewName(false)]
        [Remark("机器启动时间")]
        public virtual String sBootTime { get; set; } = "";
        /// <summary>
        /// 系统进程Id
        /// </summary>
        [DataMember]
        [CharsCountLimit(255)]
        [ComeFrom("license")]
        [ComeField("sWinProcs")]
        [HasNewName(false)]
        [Remark("系统进程Id")]
        public virtual String sWinProcs { get; set; } = "";
        /// <summary>
        /// 内网ip
        /// </summary>
        [DataMember]
        [CharsCountLimit(30)]
        [ComeFrom("license")]
        [ComeField("sLocalIp")]
        [HasNewName(false)]
        [Remark("内网ip")]
        public virtual String sLocalIp { get; set; } = "";
        /// <summary>
        /// 目录位置
        /// </summary>
        [DataMember]
        [CharsCountLimit(200)]
        [ComeFrom("license")]
        [ComeField("sDirectory")]
        [HasNewName(false)]
        [Remark("目录位置")]
        public virtual String sDirectory { get; set; } = "";
        /// <summary>
        /// 设备信息
        /// </summary>
        [DataMember]
        [CharsCountLimit(3000)]
        [ComeFrom("license")]
        [ComeField("sDevInfo")]
        [HasNewName(false)]
        [Remark("设备信息")]
        public virtual String sDevInfo { get; set; } = "";
        /// <summary>
        /// 帐号
        /// </summary>
        [DataMember]
        [CharsCountLimit(50)]
        [ComeFrom("license")]
        [ComeField("sAccount")]
        [HasNewName(false)]
        [Remark("帐号")]
        public virtual String sAccount { get; set; } = "";
        /// <summary>
        /// 密码
        /// </summary>
        [DataMember]
        [CharsCountLimit(50)]
        [ComeFrom("license")]
        [ComeField("sPassword")]
        [HasNewName(false)]
        [Remark("密码")]
        public virtual String sPassword { get; set; } = "";
        /// <summary>
        /// 昵称
        /// </summary>
        [DataMember]
        [CharsCountLimit(30)]
        [ComeFrom("license")]
        [ComeField("sNickName")]
        [HasNewName(false)]
        [Remark("昵称")]
        public virtual String sNickName { get; set; } = "";
        /// <summary>
        /// 代理商ID
        /// </summary>
        [DataMember]
        [CharsCountLimit(30)]
        [ComeFrom("license")]
        [ComeField("sSeller")]
        [HasNewName(false)]
        [Remark("代理商ID")]
        public virtual String sSeller { get; set; } = "";
        /// <summary>
        /// IP地址
        /// </summary>
        [DataMember]
        [CharsCountLimit(20)]
        [ComeFrom("license")]
        [ComeField("sIp")]
        [HasNewName(false)]
        [Remark("IP地址")]
        public virtual String sIp { get; set; } = "";
        /// <summary>
        /// 地理定位
        /// </summary>
        [DataMember]
        [CharsCountLimit(100)]
        [ComeFrom("license")]
        [ComeField("sPosition")]
        [HasNewName(false)]
        [Remark("地理定位")]
        public virtual String sPosition { get; set; } = "";
        /// <summary>
        /// 号码状态
        /// </summary>
        [DataMember]
        [CharsCountLimit(0)]
        [ComeFrom("license")]
        [ComeField("nStatus")]
        [HasNewName(false)]
        [Remark("号码状态")]
        public virtual Int32 nStatus { get; set; } = 1;
        /// <summary>
        /// 备注说明
        /// </summary>
        [DataMember]
        [CharsCountLimit(255)]
        [ComeFrom("license")]
        [ComeField("sRemark")]
        [HasNewName(false)]
        [Remark("备注说明")]
        public virtual String sRemark { get; set; } = "";
        /// <summary>
        /// 更新时间
        /// </summary>
        [DataMember]
        [CharsCountLimit(30)]
        [ComeFrom("license")]
        [ComeField("sUpdateTime")]
        [HasNewName(false)]
        [Remark("更新时间")]
        public virtual String sUpdateTime { get; set; } = "";
        /// <summary>
        /// 插入时间
        /// </summary>
        [DataMember]
        [CharsCountLimit(0)]
        [ComeFrom("license")]
        [ComeField("sInsertTime")]
        [HasNewName(false)]
        [Remark("插入时间")]
        public virtual String sInsertTime { get; set; } = DateTimeEx.GetCurrTime();
    }
}
