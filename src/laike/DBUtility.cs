using System;
using System.Configuration;
using System.Data;
using System.Security.Cryptography;
using System.Text;
using MySqlConnector;

namespace laike.DBUtility
{
    /// <summary>
    /// 数据访问：连接串取自程序的 App.config (ConnectionString)，值一律以参数传入
    /// </summary>
    public static class DbHelperMySQL
    {
        public static string connectionString = ConfigurationManager.AppSettings["ConnectionString"];

        private static MySqlCommand Command(MySqlConnection conn, string sql, object[] parms)
        {
            MySqlCommand cmd = new MySqlCommand(sql, conn);
            for (int i = 0; i < parms.Length; i++)
            {
                cmd.Parameters.AddWithValue("@p" + i, parms[i] ?? DBNull.Value);
            }
            return cmd;
        }

        /// <summary>执行SQL语句，返回影响的记录数</summary>
        public static int ExecuteSql(string sql, params object[] parms)
        {
            using (MySqlConnection conn = new MySqlConnection(connectionString))
            {
                conn.Open();
                return Command(conn, sql, parms).ExecuteNonQuery();
            }
        }

        /// <summary>执行查询，返回第一行第一列</summary>
        public static object GetSingle(string sql, params object[] parms)
        {
            using (MySqlConnection conn = new MySqlConnection(connectionString))
            {
                conn.Open();
                object obj = Command(conn, sql, parms).ExecuteScalar();
                return obj == DBNull.Value ? null : obj;
            }
        }

        /// <summary>执行查询，返回DataSet</summary>
        public static DataSet Query(string sql, params object[] parms)
        {
            using (MySqlConnection conn = new MySqlConnection(connectionString))
            {
                DataSet ds = new DataSet();
                new MySqlDataAdapter(Command(conn, sql, parms)).Fill(ds, "ds");
                return ds;
            }
        }

        /// <summary>分页查询：page 从0起，按 id 倒序（最新在前）；strWhere 为调用方给出的条件</summary>
        public static DataSet SearchPage(string table, int page, int size, string strWhere)
        {
            return Query("select * from " + table + " where " + strWhere + " order by id desc limit @p0,@p1", page * size, size);
        }

        public static int SearchCount(string table, string strWhere)
        {
            return Convert.ToInt32(GetSingle("select count(1) from " + table + " where " + strWhere));
        }
    }

    /// <summary>
    /// DES加密/解密，密文为十六进制文本（可放入链接）
    /// </summary>
    public static class DESEncrypt
    {
        private static readonly byte[] key = Encoding.ASCII.GetBytes("LkTx2013");

        public static string Encrypt(string Text)
        {
            using (DESCryptoServiceProvider des = new DESCryptoServiceProvider())
            {
                byte[] input = Encoding.UTF8.GetBytes(Text);
                byte[] output = des.CreateEncryptor(key, key).TransformFinalBlock(input, 0, input.Length);
                StringBuilder ret = new StringBuilder();
                foreach (byte b in output)
                {
                    ret.AppendFormat("{0:X2}", b);
                }
                return ret.ToString();
            }
        }

        public static string Decrypt(string Text)
        {
            using (DESCryptoServiceProvider des = new DESCryptoServiceProvider())
            {
                byte[] input = new byte[Text.Length / 2];
                for (int i = 0; i < input.Length; i++)
                {
                    input[i] = Convert.ToByte(Text.Substring(i * 2, 2), 16);
                }
                byte[] output = des.CreateDecryptor(key, key).TransformFinalBlock(input, 0, input.Length);
                return Encoding.UTF8.GetString(output);
            }
        }
    }
}
