using System;
using System.Data;
using laike.DBUtility;

namespace laike.BLL
{
    /// <summary>会员</summary>
    public class User
    {
        public bool Login(Model.User model)
        {
            return Convert.ToInt32(DbHelperMySQL.GetSingle("select count(1) from `user` where no=@p0 and pass=@p1", model.no, model.pass)) > 0;
        }

        public Model.User GetModel(int id)
        {
            return DataRowToModel(DbHelperMySQL.Query("select * from `user` where id=@p0", id));
        }

        public Model.User GetModel(string no)
        {
            return DataRowToModel(DbHelperMySQL.Query("select * from `user` where no=@p0", no));
        }

        private Model.User DataRowToModel(DataSet ds)
        {
            if (ds.Tables[0].Rows.Count == 0)
            {
                return null;
            }
            DataRow row = ds.Tables[0].Rows[0];
            Model.User model = new Model.User();
            model.id = Convert.ToInt32(row["id"]);
            model.no = row["no"].ToString();
            model.pass = row["pass"].ToString();
            model.name = row["name"].ToString();
            model.typeId = row["typeId"] == DBNull.Value ? (int?)null : Convert.ToInt32(row["typeId"]);
            model.ServiceStartTime = row["ServiceStartTime"] == DBNull.Value ? (DateTime?)null : (DateTime)row["ServiceStartTime"];
            model.ServiceEndTime = row["ServiceEndTime"] == DBNull.Value ? (DateTime?)null : (DateTime)row["ServiceEndTime"];
            model.Audit = Convert.ToBoolean(row["Audit"]);
            model.creator = Convert.ToInt32(row["creator"]);
            model.laikeOpen = Convert.ToBoolean(row["laikeOpen"]);
            model.laikeOpenTime = row["laikeOpenTime"] == DBNull.Value ? (DateTime?)null : (DateTime)row["laikeOpenTime"];
            model.phone = row["phone"].ToString();
            model.Email = row["Email"].ToString();
            model.QQ = row["QQ"].ToString();
            return model;
        }

        /// <summary>新增会员，返回新id</summary>
        public int Add(Model.User model)
        {
            return Convert.ToInt32(DbHelperMySQL.GetSingle("insert into `user`(no,pass,name,typeId,ServiceStartTime,ServiceEndTime,Audit,creator,phone,Email,QQ) values(@p0,@p1,@p2,@p3,@p4,@p5,@p6,@p7,@p8,@p9,@p10); select last_insert_id()",
                model.no, model.pass, model.name, model.typeId, model.ServiceStartTime, model.ServiceEndTime, model.Audit, model.creator, model.phone, model.Email, model.QQ));
        }

        public bool Update(Model.User model)
        {
            return DbHelperMySQL.ExecuteSql("update `user` set no=@p0,pass=@p1,name=@p2,typeId=@p3,ServiceStartTime=@p4,ServiceEndTime=@p5,Audit=@p6,creator=@p7,phone=@p8,Email=@p9,QQ=@p10 where id=@p11",
                model.no, model.pass, model.name, model.typeId, model.ServiceStartTime, model.ServiceEndTime, model.Audit, model.creator, model.phone, model.Email, model.QQ, model.id) > 0;
        }

        public void UpdateLaikeOpenTime(Model.User model)
        {
            DbHelperMySQL.ExecuteSql("update `user` set laikeOpen=@p0,laikeOpenTime=@p1 where id=@p2", model.laikeOpen, model.laikeOpenTime, model.id);
        }

        /// <summary>修改一个字段，strSet 为调用方给出的 set 部分</summary>
        public void UpdateField(int id, string strSet)
        {
            DbHelperMySQL.ExecuteSql("update `user` set " + strSet + " where id=@p0", id);
        }

        public DataSet SearchPageDS(int page, int size, string strWhere)
        {
            return DbHelperMySQL.SearchPage("`user`", page, size, strWhere);
        }

        public int SearchPageDSCount(int page, int size, string strWhere)
        {
            return DbHelperMySQL.SearchCount("`user`", strWhere);
        }
    }

    /// <summary>资金</summary>
    public class Fund
    {
        /// <summary>余额：符合条件的资金之和</summary>
        public decimal getBalance(string strWhere)
        {
            object obj = DbHelperMySQL.GetSingle("select sum(money) from fund where " + strWhere);
            return obj == null ? 0 : Convert.ToDecimal(obj);
        }

        /// <summary>新增资金，返回新id</summary>
        public int Add(Model.Fund model)
        {
            return Convert.ToInt32(DbHelperMySQL.GetSingle("insert into fund(name,passCode,typeId,money,remark,creator,addTime) values(@p0,@p1,@p2,@p3,@p4,@p5,@p6); select last_insert_id()",
                model.name, model.passCode, model.typeId, model.money, model.remark, model.creator, model.addTime));
        }

        public DataSet SearchPageDS(int page, int size, string strWhere)
        {
            return DbHelperMySQL.SearchPage("fund", page, size, strWhere);
        }
    }

    /// <summary>日志</summary>
    public class Log
    {
        public void AddLog(string no, string title, string content, string module)
        {
            DbHelperMySQL.ExecuteSql("insert into log(no,title,content,module,addTime) values(@p0,@p1,@p2,@p3,@p4)", no, title, content, module, DateTime.Now);
        }
    }

    /// <summary>接口配置</summary>
    public class APIConfig
    {
        /// <summary>正在使用的配置，没有时为空配置</summary>
        public Model.APIConfig getUseApiConfig()
        {
            Model.APIConfig model = new Model.APIConfig();
            DataTable dt = DbHelperMySQL.Query("select * from apiconfig where isUse=1 order by id desc limit 1").Tables[0];
            if (dt.Rows.Count > 0)
            {
                model.url = dt.Rows[0]["url"].ToString();
                model.appkey = dt.Rows[0]["appkey"].ToString();
                model.appsecret = dt.Rows[0]["appsecret"].ToString();
                model.sessionKey = dt.Rows[0]["sessionKey"].ToString();
            }
            return model;
        }
    }

    /// <summary>来客记录</summary>
    public class laikeList
    {
        public DataSet SearchPageDS(int page, int size, string strWhere)
        {
            return DbHelperMySQL.SearchPage("laikelist", page, size, strWhere);
        }

        public int SearchPageDSCount(int page, int size, string strWhere)
        {
            return DbHelperMySQL.SearchCount("laikelist", strWhere);
        }

        /// <summary>最大id，没有记录时为0</summary>
        public int GetMaxId(string strWhere)
        {
            object obj = DbHelperMySQL.GetSingle("select max(id) from laikelist where " + strWhere);
            return obj == null ? 0 : Convert.ToInt32(obj);
        }

        public bool Delete(int id)
        {
            return DbHelperMySQL.ExecuteSql("delete from laikelist where id=@p0", id) > 0;
        }

        /// <summary>删除一组记录，idlist 为逗号分隔的id</summary>
        public bool DeleteList(string idlist)
        {
            return DbHelperMySQL.ExecuteSql("delete from laikelist where id in (" + idlist + ")") > 0;
        }
    }

    /// <summary>官方通知</summary>
    public class Ad
    {
        public DataSet SearchPageDS(int page, int size, string strWhere)
        {
            return DbHelperMySQL.SearchPage("ad", page, size, strWhere);
        }
    }

    /// <summary>发送旺旺账号</summary>
    public class SendWW
    {
        public DataSet SearchPageDS(int page, int size, string strWhere)
        {
            return DbHelperMySQL.SearchPage("sendww", page, size, strWhere);
        }

        public Model.SendWW GetModel(int id)
        {
            DataTable dt = DbHelperMySQL.Query("select * from sendww where id=@p0", id).Tables[0];
            if (dt.Rows.Count == 0)
            {
                return null;
            }
            Model.SendWW model = new Model.SendWW();
            model.id = id;
            model.wwId = dt.Rows[0]["wwId"].ToString();
            model.isUse = Convert.ToBoolean(dt.Rows[0]["isUse"]);
            model.userid = Convert.ToInt32(dt.Rows[0]["userid"]);
            return model;
        }

        public void Add(Model.SendWW model)
        {
            DbHelperMySQL.ExecuteSql("insert into sendww(wwId,isUse,userid) values(@p0,@p1,@p2)", model.wwId, model.isUse, model.userid);
        }

        public void Update(Model.SendWW model)
        {
            DbHelperMySQL.ExecuteSql("update sendww set wwId=@p0,isUse=@p1,userid=@p2 where id=@p3", model.wwId, model.isUse, model.userid, model.id);
        }

        public void Delete(int id)
        {
            DbHelperMySQL.ExecuteSql("delete from sendww where id=@p0", id);
        }
    }

    public class Activity { }
    public class CouponDetail { }
    public class WhiteList { }
    public class Message { }
}
