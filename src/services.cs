/*
 * Data, date and password helpers for the pages. ConnectionClass holds one SqlConnection and one
 * SqlCommand per instance. Each method closes the connection, resets its string, opens it, runs
 * one query and closes it again; failures come back as the string "0" or leave a control unbound.
 * Date_ builds Persian-calendar date and time strings from DateTime.Now, and PasswordHash creates
 * and checks the salted hashes kept in info.password.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
using System.Globalization;
using System.Security.Cryptography;

namespace MySite
{
   /// <summary>
   /// Each page or application object creates its own instance, and every call on that instance
   /// reuses the same connection and command fields.
   /// </summary>
   internal class ConnectionClass
   {
       /// <summary>
       /// This is read when the instance is created. If the "UniBook" entry is missing, the indexer
       /// returns null and construction throws.
       /// </summary>
       public string ConnectionString = System.Configuration.ConfigurationManager.ConnectionStrings["UniBook"].ConnectionString;
       SqlCommand command = new SqlCommand();
       SqlConnection connection = new SqlConnection();
       #region Function
       #region TestConnection
       /// <summary>
       /// Returns "1" if the connection opens and "0" on any exception.
       /// </summary>
       public string TestConnection()
       {
           try
           {
               connection.ConnectionString = ConnectionString;
               connection.Open();
               connection.Close();
               return "1";
           }
           catch
           {
               return "0";
           }
       }     
       #endregion

       #region Function View from Query 
       public void View(string SelectQuery, GridView gridView)
       {
           try
           {
               // Close does nothing on a closed connection. It is needed because ConnectionString
               // can only be set while the connection is closed.
               connection.Close();
               connection.ConnectionString = ConnectionString;
               connection.Open();
               SqlDataAdapter da = new SqlDataAdapter(SelectQuery, connection);
               DataTable tbl = new DataTable();
               da.Fill(tbl);
               // Only DataSource is set; the caller must call DataBind. On any exception the grid
               // keeps its old DataSource and nothing is reported.
               gridView.DataSource = tbl;
               connection.Close();
           }
           catch
           {
           }
       }
       public void ViewDataList(string SelectQuery, DataList dataList)
       {
           try
           {
               connection.Close();
               connection.ConnectionString = ConnectionString;
               connection.Open();
               SqlDataAdapter da = new SqlDataAdapter(SelectQuery, connection);
               DataTable tbl = new DataTable();
               da.Fill(tbl);
               dataList.DataSource = tbl;
               connection.Close();
           }
           catch
           {
           }
       }
       #endregion 


       #region  Load ComboBox
       /// <summary>
       /// There is no try block, so a query error reaches the caller. The first column of each row
       /// becomes one item, used as both its text and its value.
       /// </summary>
       public void Load_Combo(string Query, DropDownList cb)
       {
           cb.Items.Clear();
           connection.ConnectionString = ConnectionString;
           connection.Open();
           SqlDataAdapter d = new SqlDataAdapter(Query, connection);
           DataTable dt = new DataTable();
           d.Fill(dt);
           for (int i = 0; i < dt.Rows.Count; i++)
               cb.Items.Add(dt.Rows[i][0].ToString());
           connection.Close();
       }
       #endregion

       #region  Load CheckBoxlist
       public void Load_CheckBox(string Query, CheckBoxList cb)
       {
           cb.Items.Clear();
           connection.ConnectionString = ConnectionString;
           connection.Open();
           SqlDataAdapter d = new SqlDataAdapter(Query, connection);
           DataTable dt = new DataTable();
           d.Fill(dt);
           for (int i = 0; i < dt.Rows.Count; i++)
               cb.Items.Add(dt.Rows[i][0].ToString());
           connection.Close();
       }
       #endregion

       #region ExecuteNonQuery
   
       /// <summary>
       /// Returns "1" whenever the statement runs without an exception, even if it affects no rows,
       /// and "0" otherwise.
       /// </summary>
       public string ExecuteNonQuery(string CommandText)
       {
           try
           {
               connection.Close();
               connection.ConnectionString = ConnectionString;
               connection.Open();
               command.CommandText = CommandText;
               command.Connection = connection;
               command.ExecuteNonQuery();
               command.Dispose();
               connection.Close();
               return "1";
           }
           catch
           {
               connection.Close();
               return "0";
           }

       }

       public string ExecuteNonQuery(string CommandText, params SqlParameter[] Parameters)
       {
           try
           {
               connection.Close();
               connection.ConnectionString = ConnectionString;
               connection.Open();
               command.CommandText = CommandText;
               command.Connection = connection;
               // The command is reused across calls, so old parameters are cleared first. Clearing
               // again afterwards detaches these SqlParameter objects, because one that still
               // belongs to a collection cannot be added to another.
               command.Parameters.Clear();
               command.Parameters.AddRange(Parameters);
               command.ExecuteNonQuery();
               command.Parameters.Clear();
               command.Dispose();
               connection.Close();
               return "1";
           }
           catch
           {
               // The collection is cleared on failure as well, so the next call starts empty.
               command.Parameters.Clear();
               connection.Close();
               return "0";
           }

       }
       #endregion
       #region function Back_Query

       /// <summary>
       /// Returns the first column of the first row as text. With no rows, Rows[0] throws, which
       /// also yields "0", so a stored "0" and a missing row look the same. A NULL cell becomes an
       /// empty string.
       /// </summary>
       public string Back_Query(string Query)
       {
           try
           {
               connection.Close();
               connection.ConnectionString = ConnectionString;
               connection.Open();
               SqlDataAdapter d = new SqlDataAdapter(Query, connection);
               DataTable dt = new DataTable();
               d.Fill(dt);
               string ss=dt.Rows[0][0].ToString();
               connection.Close();
               return ss;
           }
           catch
           {
               connection.Close();
               return "0";
           }
       }

       public string Back_Query(string Query, params SqlParameter[] Parameters)
       {
           try
           {
               connection.Close();
               connection.ConnectionString = ConnectionString;
               connection.Open();
               SqlDataAdapter d = new SqlDataAdapter(Query, connection);
               // The adapter is new on each call, so its parameters never mix with the shared
               // command's. A statement with no result set still runs inside Fill, and the call
               // then returns "0".
               d.SelectCommand.Parameters.AddRange(Parameters);
               DataTable dt = new DataTable();
               d.Fill(dt);
               string ss=dt.Rows[0][0].ToString();
               connection.Close();
               return ss;
           }
           catch
           {
               connection.Close();
               return "0";
           }
       }
       #endregion  
       public void LoadMenu(string SelectQuery, System.Web.UI.WebControls.Menu Menu)
       {
           try
           {
               connection.Close();
               connection.ConnectionString = ConnectionString;
               connection.Open();
               SqlDataAdapter da = new SqlDataAdapter(SelectQuery, connection);
               DataTable tbl = new DataTable();
               da.Fill(tbl);
               Menu.DataSource = tbl;
               connection.Close();
           }
           catch
           {
           }
       }
       /// <summary>
       /// Joins the first column of every row, each followed by a semicolon: rows "a" and "b" give
       /// "a;b;", and no rows give an empty string. Errors propagate.
       /// </summary>
       public string LoadTextByAllQuery(string SelectQuery)
       {
           string temp = "";


           connection.Close();
           connection.ConnectionString = ConnectionString;
           connection.Open();
           SqlDataAdapter da = new SqlDataAdapter(SelectQuery, connection);
           DataTable tbl = new DataTable();
           da.Fill(tbl);
           for (int i = 0; i < tbl.Rows.Count; i++)
           {
               temp = temp + tbl.Rows[i][0].ToString() + ";";
           
           }
           connection.Close();
           return temp;
           
       }
       #endregion 




   }
   /// <summary>
   /// The constructor stores the Persian year, month, day and weekday in the public fields. Most
   /// other methods read DateTime.Now again on every call.
   /// </summary>
   internal class Date_
   {
       public string Year_;
       public string Month_;
       public string Day;
       public string Week;
       public string milSecound;

       PersianCalendar ps = new PersianCalendar();
       public Date_()
       {

           milSecound = ps.GetMilliseconds(DateTime.Now).ToString();
           Year_ = ps.GetYear(DateTime.Now).ToString();
           Month_ = ps.GetMonth(DateTime.Now).ToString();
           Day = ps.GetDayOfMonth(DateTime.Now).ToString();
           Week = ps.GetDayOfWeek(DateTime.Now).ToString();

           // Pads day and month to two digits, so 7 becomes "07"; the year and weekday are left as
           // they are.
           if (int.Parse(Day) < 10)
               Day = "0" + Day;
           if (int.Parse(Month_) < 10)
               Month_ = "0" + Month_;
       }
       #region 
       /// <summary>
       /// Built from the constructor's stored values in year/month/day form; month 3, day 7 ends in
       /// "/03/07".
       /// </summary>
       public string Now()
       {
           return Year_ + "/" + Month_ + "/" + Day;
       }
       #endregion
       #region Curent No_Slash Date and time Now
       /// <summary>
       /// Local variables hide the fields, so this uses the current moment and returns the padded
       /// parts with no separators.
       /// </summary>
       public string now_NoSlash()
       {

           string Year_ = ps.GetYear(DateTime.Now).ToString();
           string Month_ = ps.GetMonth(DateTime.Now).ToString();
           string Day = ps.GetDayOfMonth(DateTime.Now).ToString();
           if (int.Parse(Day) < 10)
               Day = "0" + Day;
           if (int.Parse(Month_) < 10)
               Month_ = "0" + Month_;
           return Year_ + Month_ + Day;
       }
       #endregion

       #region 
       public int Curent_Year()
       {
           return ps.GetYear(DateTime.Now);
       }
       #endregion
       #region Function current month String
       public string Cutent_month_String()
       {
           int Month_ = ps.GetMonth(DateTime.Now);
           string text_month = "1";
           // Maps months 1 to 12 to the Persian month names. The initial "1" would be returned
           // only for a month outside that range.
           switch (Month_)
           {
               case 1: text_month = "فروردین"; break;
               case 2: text_month = "اردیبهشت"; break;
               case 3: text_month = "خرداد"; break;
               case 4: text_month = "تیر"; break;
               case 5: text_month = "مرداد"; break;
               case 6: text_month = "شهریور"; break;
               case 7: text_month = "مهر"; break;
               case 8: text_month = "آبان"; break;
               case 9: text_month = "آذر"; break;
               case 10: text_month = "دی"; break;
               case 11: text_month = "بهمن"; break;
               case 12: text_month = "اسفند"; break;
           }

           return text_month;
       }
       #endregion
       #region Function curent month Int
       public string Curent_Month_Int()
       {
           string Month_ = ps.GetMonth(DateTime.Now).ToString();
           // Pads by length: 9 gives "09", and 11 stays "11".
           if (Month_.Length == 1)
               return "0" + Month_;
           else
               return Month_;
       }
       #endregion
       #region function Curent Day
       public int Curent_Day()
       {
           return ps.GetDayOfMonth(DateTime.Now);
       }
       #endregion
       #region function Curent Day of Week
       public string Curent_Day_Week()
       {
           // DayOfWeek.ToString gives English names, and each is mapped to its Persian name; the
           // Saturday text starts with a space.
           string Week = ps.GetDayOfWeek(DateTime.Now).ToString();
           if (Week == "Saturday")
               Week = " شنبه";
           if (Week == "Sunday")
               Week = "یکشنبه";
           if (Week == "Monday")
               Week = "دوشنبه";
           if (Week == "Tuesday")
               Week = "سه شنبه";
           if (Week == "Wednesday")
               Week = "چهار شنبه";
           if (Week == "Thursday")
               Week = "پنج شنبه";
           if (Week == "Friday")
               Week = "جمعه";
           return Week;
       }
       #endregion
       #region function current time 
       public string curent_time()
       {
           string h = ps.GetHour(DateTime.Now).ToString();
           string m = ps.GetMinute(DateTime.Now).ToString();
           string s = ps.GetSecond(DateTime.Now).ToString();

           // Parts are not zero-padded, so 9:05:03 comes out as "9:5:3".
           return h + ":" + m + ":" + s;
       }
       #endregion
       #region function curent time with No_Slash
       public string Curent_time_noSlash()
       {
           string h = ps.GetHour(DateTime.Now).ToString();
           string m = ps.GetMinute(DateTime.Now).ToString();
           string s = ps.GetSecond(DateTime.Now).ToString();

           // Unpadded parts run together, so 9:05:03 gives "953".
           return h + m + s;
       }

       #endregion
       /// <summary>
       /// Weekday name, day number, Persian month name and year are joined with no separators.
       /// Pages store this string in date columns, and the master page compares io.Entry against it
       /// to count today's visits.
       /// </summary>
       public string CrentTime_Date()
       {
           return Curent_Day_Week() + Curent_Day() + Cutent_month_String() + Curent_Year();
       }

   }
   internal class PasswordHash
   {
       // What the info table keeps for a password: a random salt and the password's PBKDF2 (SHA-256) hash, in base64.
       public static string Hash(string password)
       {
           // A fresh 16-byte salt is made on each call, so hashing the same password twice gives
           // different strings.
           byte[] salt = new byte[16];
           using (var random = RandomNumberGenerator.Create())
               random.GetBytes(salt);
           // The layout is 16 salt bytes followed by 32 hash bytes, 48 bytes in all, which base64
           // turns into 64 characters.
           return Convert.ToBase64String(salt.Concat(Derive(password, salt)).ToArray());
       }

       public static bool Verify(string password, string stored)
       {
           byte[] saved;
           try
           {
               // Text that is not base64, such as the "0" returned for a missing user, is rejected
               // here.
               saved = Convert.FromBase64String(stored);
           }
           catch (FormatException)
           {
               return false;
           }
           // Only the 48-byte layout written by Hash is accepted.
           if (saved.Length != 48)
               return false;
           byte[] hash = Derive(password, saved.Take(16).ToArray());
           // All 32 bytes are compared and the differences are ORed together, so the loop's time
           // does not depend on where the first mismatch is.
           int diff = 0;
           for (int i = 0; i < 32; i++)
               diff |= hash[i] ^ saved[16 + i];
           return diff == 0;
       }

       static byte[] Derive(string password, byte[] salt)
       {
           // PBKDF2 with HMAC-SHA-256, 100000 iterations and 32 output bytes. Changing any of
           // these makes existing stored hashes fail Verify.
           using (var kdf = new Rfc2898DeriveBytes(password, salt, 100000, HashAlgorithmName.SHA256))
               return kdf.GetBytes(32);
       }
   }
}
