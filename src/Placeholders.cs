using System;
using System.Windows.Forms;
namespace Windows {
 public class OutTaobaoNo : Form { public OutTaobaoNo(laike.Model.User u){} }
 public class UserSet : Form { public UserSet(laike.Model.User u, UserMain m){}
  public static string getConfigValue(string k){return "";} public static void SetConfig(string k,string v){} public static string GetWhiteListSqlWhere(){return "";} }
 public class WangWangSend : Form { public WangWangSend(laike.Model.User u){}
  public static laike.Model.User userLogin; public static string sendModel; public static Timer timerSend;
  public static void timerSend_Tick(object s, EventArgs e){} public static string WWSendFrist(string a,string b){return "";} }
}
