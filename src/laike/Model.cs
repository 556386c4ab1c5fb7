/*
 * Plain data holders with public get/set properties for a member account, a fund movement, an
 * interface configuration and a sending account, plus seven empty classes. They carry no logic, so
 * every rule about their values lives in the code that fills and reads them.
 */
using System;

namespace laike.Model
{
    /// <summary>会员</summary>
    public class User
    {
        public int id { get; set; }
        public string no { get; set; }
        public string pass { get; set; }
        public string name { get; set; }
        /// <summary>
        /// In the tests, 0 is a self-registered trial member, 1 a month member and 4 an agent.
        /// </summary>
        public int? typeId { get; set; }
        public DateTime? ServiceStartTime { get; set; }
        public DateTime? ServiceEndTime { get; set; }
        public bool Audit { get; set; }
        /// <summary>
        /// Id of the member who created this one; reg stores 0 when no agent opened it.
        /// </summary>
        public int creator { get; set; }
        public bool laikeOpen { get; set; }
        public DateTime? laikeOpenTime { get; set; }
        public string phone { get; set; }
        public string Email { get; set; }
        public string QQ { get; set; }
    }

    /// <summary>资金</summary>
    public class Fund
    {
        public int id { get; set; }
        public string name { get; set; }
        public string passCode { get; set; }
        public int? typeId { get; set; }
        /// <summary>
        /// Signed: a withdrawal is stored as a negative amount, and the tests read back -30.
        /// </summary>
        public decimal? money { get; set; }
        public string remark { get; set; }
        public int creator { get; set; }
        public DateTime? addTime { get; set; }
    }

    /// <summary>接口配置</summary>
    public class APIConfig
    {
        public string url { get; set; }
        public string appkey { get; set; }
        public string appsecret { get; set; }
        public string sessionKey { get; set; }
    }

    /// <summary>发送旺旺账号</summary>
    public class SendWW
    {
        public int id { get; set; }
        public string wwId { get; set; }
        public bool isUse { get; set; }
        public int userid { get; set; }
    }

    public class Log { }
    public class Activity { }
    public class CouponDetail { }
    public class laikeList { }
    public class Ad { }
    public class WhiteList { }
    public class Message { }
}
