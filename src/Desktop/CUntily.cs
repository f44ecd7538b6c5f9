/*
 * Provides the desktop app's data access and licence check against a password-protected Jet
 * database stored next to the executable. Every query method first calls DBOpen, which builds a
 * fresh connection into the shared DBConnection field. It then runs one command, reads the first
 * row (or every row for the grid, combo box and count helpers), and closes the reader and then the
 * connection. Because of this, calls on one instance must not overlap. Lookups that find no row
 * return fixed defaults such as empty strings, "0" or "9" instead of throwing. A separate path
 * turns the first IP-enabled adapter's MAC address into an MD5-based machine code, derives a
 * dashed registration code from it, and compares that with a value kept in the current user's
 * registry.
 */
using System;
using System.Data.OleDb;
using System.Text;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Management;
using System.IO;
using Microsoft.Win32;

namespace hospital
{
    /// <summary>
    /// Callers never need to call DBOpen or DBClose themselves, because each public query opens and
    /// closes the connection on its own.
    /// </summary>
    class CUntily
    {
        /// <summary>
        /// Rebuilt on every DBOpen call from the executable's folder, so it stays empty until the
        /// first query runs.
        /// </summary>
        public string STRINGCONNECTION = "";
        /// <summary>
        /// Replaced with a new connection on each DBOpen; DBClose closes whichever connection was
        /// opened last, and the field is null until DBOpen has run once.
        /// </summary>
        public OleDbConnection DBConnection;
        

        //初始化数据库连接
        public void DBOpen()
        {
            // BaseDirectory ends with a directory separator, so the database file name can be
            // appended straight after it.
            string path = System.AppDomain.CurrentDomain.BaseDirectory;

            STRINGCONNECTION = @"Provider=Microsoft.Jet.OLEDB.4.0;" +
                 "Data Source=" + path + "hospital.mdb;" +
                 "Jet OLEDB:Database Password=DB_PASSWORD_PLACEHOLDER;";
            DBConnection = new OleDbConnection(STRINGCONNECTION);
            // Opened immediately, so a missing database file or a wrong password throws here,
            // inside whichever query method called DBOpen.
            DBConnection.Open();
        }

        //关闭数据库连接
        public void DBClose()
        {
            DBConnection.Close();
        }
        #region getstring string[]
        /// <summary>
        /// Returns the outpatient and inpatient default printer names from the first DefaultPrinter
        /// row, or two empty strings if the table has no rows.
        /// </summary>
        public string[] GetDePrinter()
        {
            DBOpen();
            string strsql = "SELECT MenZhenPrinter,ZhuYuanPrinter from DefaultPrinter";
            OleDbCommand DBCOmmand = new OleDbCommand(strsql, DBConnection);
            OleDbDataReader DBReader = DBCOmmand.ExecuteReader();
            string[] str = { "", "" };
            if (DBReader.Read())
            {
                str[0] = DBReader.GetValue(0).ToString();
                str[1] = DBReader.GetValue(1).ToString();
            }
            DBReader.Close();
            DBClose();
            return str;

        }

        /// <summary>
        /// Builds the machine code as the first 10 characters of GetMd5 over a MAC address. If WMI
        /// fails or no adapter is IP-enabled, mac stays empty and the empty string is hashed
        /// instead. The call still succeeds, because MD5 yields 16 bytes and each byte renders as
        /// at least one hex digit, giving at least 16 characters.
        /// </summary>
        public string GetShiBieMa()
        {
            string mac = "";
            string shiBieMa = "";
            try
            {
                ManagementClass mc;
                mc = new ManagementClass("Win32_NetworkAdapterConfiguration");
                ManagementObjectCollection moc2;
                moc2 = mc.GetInstances();

                foreach (ManagementObject mo in moc2)
                {
                    // Only the first enabled adapter in enumeration order counts, so on a machine
                    // with several adapters that order decides which MAC is used.
                    if ((bool)mo["IPEnabled"] == true)
                    {
                        mac = mo["MacAddress"].ToString();
                        break;
                    }
                }
                moc2 = null;
                mc = null;
            }
            catch (Exception ex)
            {
                shiBieMa = ex.ToString();
                mac = "";
            }
            return GetMd5(mac).Substring(0, 10);

        }
        //判断机器是否授权
        public bool IsCorrentZhuCeMa()
        {
            // Recomputes the expected registration code for this machine and compares it with the
            // "mark" value under HKCU\Software\hospital. A missing key returns false. A missing
            // value reads as an empty string through Convert.ToString, which can never equal a
            // dashed code, so that also returns false.
            string _ma = MakeZhuCeMa(GetShiBieMa());
            RegistryKey softwares;
            softwares = Registry.CurrentUser.OpenSubKey(@"Software\hospital", true);
            if (softwares != null)
            {
                string _zhuCeMa = Convert.ToString(softwares.GetValue("mark"));
                if (_zhuCeMa != _ma)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Hashes the UTF-8 bytes of ss with MD5 and appends each byte as uppercase hex without
        /// padding. For example, byte 0x0A adds "A" and byte 0xFF adds "FF", so the result is 16 to
        /// 32 characters long. IsCorrectPWD repeats this exact encoding, so stored PWD values must
        /// be produced the same way.
        /// </summary>
        public string GetMd5(string ss)
        {
            MD5 md5c = MD5.Create();
            string fdsf = "";
            byte[] bytes = md5c.ComputeHash(System.Text.Encoding.UTF8.GetBytes(ss));
            for (int i = 0; i < bytes.Length; i++)
            {
                fdsf += bytes[i].ToString("X");

            }
            return fdsf;
        }
        /// <summary>
        /// Appends a fixed suffix to the machine code, hashes the result with GetMd5, and splits
        /// the first 25 characters into five groups of five joined by dashes. For example, a hash
        /// starting "ABCDE12345FGHIJ67890KLMNO" gives "ABCDE-12345-FGHIJ-67890-KLMNO", a
        /// 29-character code.
        /// </summary>
        public string MakeZhuCeMa(string ShiBieMa)
        {
            string _ss = "";
            _ss = ShiBieMa + "SALT_PLACEHOLDER";
            _ss = GetMd5(_ss);
            string _a = _ss.Substring(0, 5);
            string _b = _ss.Substring(5, 5);
            string _c = _ss.Substring(10, 5);
            string _d = _ss.Substring(15, 5);
            string _e = _ss.Substring(20, 5);
            return _a + "-" + _b + "-" + _c + "-" + _d + "-" + _e;
        }
        /// <summary>
        /// Returns the print offsets X and Y from the first PrintSetup row as text, defaulting to
        /// "0" and "0" when the table is empty.
        /// </summary>
        public string[] GetPrintXY()
        {
            DBOpen();
            string strsql = "SELECT X,Y from PrintSetup";
            OleDbCommand DBCOmmand = new OleDbCommand(strsql, DBConnection);
            OleDbDataReader DBReader = DBCOmmand.ExecuteReader();
            string[] str = { "0", "0" };
            if (DBReader.Read())
            {
                str[0] = DBReader.GetValue(0).ToString();
                str[1] = DBReader.GetValue(1).ToString();
            }
            DBReader.Close();
            DBClose();
            return str;

        }
        #endregion
        #region 发票类型获取
        /// <summary>
        /// Returns the invoice's InvoiceState as text, or "9" when no invoice has this code and
        /// number, so a missing invoice is reported as "9" rather than as an empty string.
        /// </summary>
        public string GetInvoiceState(string daima, string number)
        {
            DBOpen();
            string strsql = "SELECT InvoiceState from Invoice where InvoiceDaiMa=? and InvoiceNumber=?";
            OleDbCommand DBCOmmand = new OleDbCommand(strsql, DBConnection);
            DBCOmmand.Parameters.AddWithValue("?", daima);
            DBCOmmand.Parameters.AddWithValue("?", number);
            OleDbDataReader DBReader = DBCOmmand.ExecuteReader();
            string zhuangtai = "9";
            if (DBReader.Read())
            {
                zhuangtai = DBReader.GetValue(0).ToString();
            }
            DBReader.Close();
            DBClose();
            return zhuangtai;

        }
        /// <summary>
        /// Returns the 23 selected columns in select-list order; index 2 is the first 10 characters
        /// of OutDate. When no row matches, the array keeps its 23 null entries rather than empty
        /// strings, so callers must check for null.
        /// </summary>
        public string[] GetMenZhenInvoiceXiangQing(string daima, string number)
        {
            DBOpen();
            string strsql = "SELECT HuanZheName,KeShiName,Mid(OutDate,1,10),XiYao,ZhongChengYao,ZhongCaoYao,JianCha,HuaYan,ZhiLiao,HuLi,ZhenCha,X,CT,ShouShu,ShuXue,ShuYang,Other,HeJi,FuHeRen,UserRealName,HeDuiName,HeDuiNumber,HeDuiContent from MenZhenInvoiceXiangQing where InvoiceDaiMa=? and InvoiceNumber=?";
            OleDbCommand DBCOmmand = new OleDbCommand(strsql, DBConnection);
            DBCOmmand.Parameters.AddWithValue("?", daima);
            DBCOmmand.Parameters.AddWithValue("?", number);
            OleDbDataReader DBReader = DBCOmmand.ExecuteReader();
            string[] str = new string[23];
            if (DBReader.Read())
            {
                for (int i = 0; i < 23; i++)
                {
                    str[i] = DBReader.GetValue(i).ToString();

                }
            }
            DBReader.Close();
            DBClose();
            return str;
        }

        /// <summary>
        /// Returns the 31 selected columns in select-list order, with the date part of OutDate at
        /// index 0. As in the outpatient version, a missing invoice leaves every entry null.
        /// </summary>
        public string[] GetZhuYuanInvoiceXiangQing(string daima, string number)
        {
            DBOpen();
            string strsql = "SELECT Mid(OutDate,1,10),HuanZheName,Sex,KeShiName,ZhuYuanNumber,StartDate,EndDate,JiTian,ChuangWei,LengNuan,ZhiLiao,HuLi,ZhenCha,XiYao,ZhongChengYao,ZhongCaoYao,JianCha,HuaYan,ShouShu,ShuXue,ShuYang,X,CT,JianHu,JieSheng,YingEr,Other,HeJi,YuJiao,FuHeRen,UserRealName from ZhuYuanInvoiceXiangQing where InvoiceDaiMa=? and InvoiceNumber=?";
            OleDbCommand DBCOmmand = new OleDbCommand(strsql, DBConnection);
            DBCOmmand.Parameters.AddWithValue("?", daima);
            DBCOmmand.Parameters.AddWithValue("?", number);
            OleDbDataReader DBReader = DBCOmmand.ExecuteReader();
            string[] str = new string[31];
            if (DBReader.Read())
            {
                for (int i = 0; i < 31; i++)
                {
                    str[i] = DBReader.GetValue(i).ToString();

                }
            }
            DBReader.Close();
            DBClose();
            return str;

        }
        /// <summary>
        /// 获取发票详情的ID
        /// </summary>
        /// <param name="InvoiceKind">0为门诊收费，1为住院收费</param>
        /// <returns></returns>
        public string GetInvoiceContentMaxID(string InvoiceKind)
        {
            // Picks the outpatient table for "0" and the inpatient table for "1". Any other value
            // leaves the command text empty, and executing an empty command throws.
            DBOpen();
            string strsql = "";
            if (InvoiceKind == "0")
                strsql = "SELECT Max(MenZhenID) FROM MenZhenContent";
            else if (InvoiceKind == "1")
                strsql = "SELECT Max(ZhuYuanID) FROM ZhuYuanContent";
            OleDbCommand DBCOmmand = new OleDbCommand(strsql, DBConnection);
            OleDbDataReader DBReader = DBCOmmand.ExecuteReader();
            int _id = 0;
            // Max over an empty table still returns one row holding NULL, which the IsDBNull check
            // turns into 0. For example, an empty MenZhenContent gives "0".
            if (DBReader.Read() && !DBReader.IsDBNull(0))
            {
                _id = DBReader.GetInt32(0);
            }
            DBReader.Close();
            DBClose();
            return _id.ToString();
        }

        /// <summary>
        /// 根据发票代码和号码获取发票的ID
        /// </summary>
        /// <returns></returns>
        public string GetInvoiceID(string InvoiceDaiMa, string InvoiceNumber)
        {
            // Returns the matching InvoiceID as a string, or "0" when no invoice has this code and
            // number.
            DBOpen();
            string strsql = "SELECT InvoiceID FROM Invoice where InvoiceDaiMa=? and InvoiceNumber=?";
            OleDbCommand DBCOmmand = new OleDbCommand(strsql, DBConnection);
            DBCOmmand.Parameters.AddWithValue("?", InvoiceDaiMa);
            DBCOmmand.Parameters.AddWithValue("?", InvoiceNumber);
            OleDbDataReader DBReader = DBCOmmand.ExecuteReader();
            long _id = 0;
            if (DBReader.Read())
            {
                _id = DBReader.GetInt32(0);
            }
            DBReader.Close();
            DBClose(); return _id.ToString();
        }
        //获取用户的真是姓名
        /// <summary>
        /// 获取用户的真是姓名
        /// </summary>
        /// <returns></returns>
        public string GetRealName(string UserName)
        {
            // Returns the stored RealName for the user, or an empty string when the username is
            // not found.
            DBOpen();
            string strsql = "SELECT RealName FROM Users where username=?";
            OleDbCommand DBCOmmand = new OleDbCommand(strsql, DBConnection);
            DBCOmmand.Parameters.AddWithValue("?", UserName);
            OleDbDataReader DBReader = DBCOmmand.ExecuteReader();
            string RealName = "";
            if (DBReader.Read())
            {
                RealName = DBReader.GetValue(0).ToString();
            }
            DBReader.Close();
            DBClose(); return RealName;
        }
        //获取没有使用过的发票ID
        /// <summary>
        /// 获取没有使用过的发票ID
        /// </summary>
        /// <returns></returns>
        public string GetNoUsedFaPiaoID(string FaPiaoKind)
        {
            // Picks the smallest InvoiceID of the given kind whose state is 0. When none remain,
            // Min yields DBNull, whose ToString is empty, so the method returns "" rather than
            // null.
            DBOpen();
            string strsql = "SELECT min(InvoiceID) FROM Invoice where InvoiceKind=? and InvoiceState=0";
            OleDbCommand DBCOmmand = new OleDbCommand(strsql, DBConnection);
            DBCOmmand.Parameters.AddWithValue("?", FaPiaoKind);
            OleDbDataReader DBReader = DBCOmmand.ExecuteReader();
            string InvoiceID = "";
            if (DBReader.Read())
            {
                InvoiceID = DBReader.GetValue(0).ToString();
            }
            DBReader.Close();
            DBClose();
            return InvoiceID;
        }
        //通过发票ID获取相应的发票代码和发票号码
        /// <summary>
        /// 通过发票ID获取相应的发票代码和发票号码
        /// </summary>
        /// <param name="InvoiceID"></param>
        /// <returns></returns>
        public string[] GetFaPiaoDaiMaAndNumber(string InvoiceID)
        {
            // Returns the code and number for the ID, or two empty strings when the ID is not
            // found.
            DBOpen();
            string strsql = "SELECT InvoiceDaiMa,InvoiceNumber FROM Invoice where InvoiceID=?";
            OleDbCommand DBCOmmand = new OleDbCommand(strsql, DBConnection);
            DBCOmmand.Parameters.AddWithValue("?", InvoiceID);
            OleDbDataReader DBReader = DBCOmmand.ExecuteReader();
            string[] str = { "", "" };
            if (DBReader.Read())
            {
                str[0] = DBReader.GetValue(0).ToString();
                str[1] = DBReader.GetValue(1).ToString();
            }
            DBReader.Close();
            DBClose();
            return str;
        }
        //填补号码，主要和自动生成的号码的位数一样，如门诊8位，住院8位，
        /// <summary>
        /// 填补号码,主要和自动生成的号码的位数一样，如门诊8位，住院8位
        /// </summary>
        /// <param name="_number"></param>
        /// <returns></returns>
        public string MakeFaPiaoNumber(long _number)
        {
            // Left-pads with zeros to eight digits, so 123 becomes "00000123". Numbers that
            // already have eight or more digits come back unchanged, so 123456789 stays nine
            // digits long.
            string lenstr = _number.ToString();

            while (lenstr.Length < 8)
            {
                lenstr = "0" + lenstr;
            }
            return lenstr;
        }
        //判断发票号码是否已经重复
        /// <summary>
        /// 判断发票号码是否已经重复
        /// </summary>
        /// <returns></returns>
        public bool IsExistFaPiaoNumber(string FaPiaoDaiMa, string FaPiaoNumber)
        {
            // count(*) always returns exactly one row, so the loop reads it once. Any count above
            // zero means this code and number are already taken.
            DBOpen();
            string strsql = "select count(*) from Invoice where InvoiceDaiMa=? and InvoiceNumber=?";
            OleDbCommand DBCOmmand = new OleDbCommand(strsql, DBConnection);
            DBCOmmand.Parameters.AddWithValue("?", FaPiaoDaiMa);
            DBCOmmand.Parameters.AddWithValue("?", FaPiaoNumber);
            OleDbDataReader DBReader = DBCOmmand.ExecuteReader();
            int recorcount = 0;
            while (DBReader.Read())
            {
                recorcount = DBReader.GetInt32(0);
            }
            DBReader.Close();
            DBClose();
            if (recorcount > 0)
                return true;
            else
                return false;
        }
        #endregion

        #region common functions
        /// <summary>
        /// Returns the first row's hospitalname, or an empty string if the table is empty.
        /// GetString expects that value to be non-null text.
        /// </summary>
        public string GetHospitalName()
        {
            DBOpen();
            string strsql = "select hospitalname from hospitalname";
            OleDbCommand DBCOmmand = new OleDbCommand(strsql, DBConnection);
            OleDbDataReader DBReader = DBCOmmand.ExecuteReader();
            string st = "";
            if (DBReader.Read())
            {
                st = DBReader.GetString(0);
            }
            DBReader.Close();
            DBClose();
            return st;
        }
        /// <summary>
        /// Clears the grid, runs cmdText with the extra arguments as parameters, and adds one grid
        /// row per record, copying every column trimmed into the cell at the same index. The grid
        /// therefore needs at least as many columns as the query returns. Errors close the
        /// connection and appear in a message box without being rethrown, so rows added before the
        /// failure stay in the grid.
        /// </summary>
        public void FillDataGrid(string cmdText, DataGridView dataGridView, params object[] values)
        {

            try
            {
                dataGridView.Rows.Clear();
                DBOpen();
                OleDbCommand DBCOmmand = new OleDbCommand(cmdText, DBConnection);
                // OleDb placeholders are positional, so values must be passed in the order their ?
                // marks appear in cmdText.
                foreach (object value in values)
                    DBCOmmand.Parameters.AddWithValue("?", value);
                OleDbDataReader DBReader = DBCOmmand.ExecuteReader();
                int i = 0;

                while (DBReader.Read())
                {
                    dataGridView.Rows.Add();
                    for (int j = 0; j < DBReader.FieldCount; j++)
                    {

                        dataGridView.Rows[i].Cells[j].Value = DBReader.GetValue(j).ToString().Trim();
                    }
                    ++i;
                }
                DBReader.Close();
                DBClose();
            }
            catch (Exception es)
            {
                DBClose();
                MessageBox.Show(es.ToString());
            }
        }

        /// <summary>
        /// Clears the combo box and fills it with the first column of every row, trimmed. The query
        /// takes no parameters and has no error handling, so an exception reaches the caller.
        /// </summary>
        public void FillComboBox(string cmdText, ComboBox combox)
        {
            combox.Items.Clear();

            DBOpen();
            OleDbCommand DBCOmmand = new OleDbCommand(cmdText, DBConnection);
            OleDbDataReader DBReader = DBCOmmand.ExecuteReader();

            while (DBReader.Read())
            {
                combox.Items.Add(DBReader.GetValue(0).ToString().Trim());
            }
            DBReader.Close();
            DBClose();
        }


        /// <summary>
        /// 执行SQL语句
        /// </summary>
        /// <param name="strSql"></param>
        /// <returns></returns>
        public bool ExecSql(string strSql)
        {
            // Runs strSql exactly as given and returns true once ExecuteNonQuery completes. On
            // failure it closes the connection, shows the message, and returns false instead of
            // throwing.
            DBOpen();
            OleDbCommand DBCommand = new OleDbCommand(strSql, DBConnection);
            try
            {
                DBCommand.ExecuteNonQuery();
                DBClose();
                return true;

            }
            catch (Exception es)
            {
                DBClose();
                MessageBox.Show("命令未执行！\n" + es.Message);
                return false;
            }
        }
        #region 用户信息判断

        /// <summary>
        /// 判断用户是否存在
        /// </summary>
        /// <returns></returns>
        public bool IsExistUser(string username)
        {
            // Counts users with this username and returns true if there is at least one.
            DBOpen();
            string strsql = "select count(*) from users where username=?";
            OleDbCommand DBCOmmand = new OleDbCommand(strsql, DBConnection);
            DBCOmmand.Parameters.AddWithValue("?", username);
            OleDbDataReader DBReader = DBCOmmand.ExecuteReader();
            int recorcount = 0;
            while (DBReader.Read())
            {
                recorcount = DBReader.GetInt32(0);
            }
            DBReader.Close();
            DBClose();
            if (recorcount > 0)
                return true;
            else
                return false;

        }
        /// <summary>
        /// Hashes the password with the same unpadded uppercase-hex MD5 encoding as GetMd5, then
        /// checks the username and that hash together in one count query. The plain password is
        /// never sent to the database.
        /// </summary>
        public bool IsCorrectPWD(string username, string password)
        {
            MD5 md5c = MD5.Create();
            string fdsf = "";
            byte[] bytes = md5c.ComputeHash(System.Text.Encoding.UTF8.GetBytes(password));
            for (int i = 0; i < bytes.Length; i++)
            {
                fdsf += bytes[i].ToString("X");

            }
            DBOpen();
            string strsql = "select count(*) from users where username=? and PWD=?";
            OleDbCommand DBCOmmand = new OleDbCommand(strsql, DBConnection);
            DBCOmmand.Parameters.AddWithValue("?", username);
            DBCOmmand.Parameters.AddWithValue("?", fdsf);
            OleDbDataReader DBReader = DBCOmmand.ExecuteReader();
            int recorcount = 0;
            while (DBReader.Read())
            {
                recorcount = DBReader.GetInt32(0);
            }
            DBReader.Close();
            DBClose();
            if (recorcount > 0)
                return true;
            else
                return false;
        }
        /// <summary>
        /// Reads every row matching the username and keeps the last row's Userkind, trimmed. It
        /// returns an empty string when the user is not found, and GetString expects that column to
        /// be non-null text.
        /// </summary>
        public string GetUserKind(string username)
        {
            DBOpen();
            string strsql = "select Username,Userkind from users where UserName=?";
            OleDbCommand DBCOmmand = new OleDbCommand(strsql, DBConnection);
            DBCOmmand.Parameters.AddWithValue("?", username);
            OleDbDataReader DBReader = DBCOmmand.ExecuteReader();
            string MyKind = "";
            while (DBReader.Read())
            {
                MyKind = DBReader.GetString(1).Trim();
            }
            DBReader.Close();
            DBClose();
            return MyKind;
        }


        #endregion


        #region 判断记录条数
        /// <summary>
        /// 根据查询条件来判断记录数，condition为no即没有查询条件
        /// </summary>
        /// <param name="condition"></param>
        /// <param name="tablename"></param>
        /// <returns></returns>
        public int GetRecordCount(string condition, string tablename)
        {
            // The value "no" means no filter. Any other condition is appended verbatim after
            // "where", so it must be a complete SQL condition. For example, condition
            // "InvoiceState=0" with tablename "Invoice" produces "select count(*) from Invoice
            // where InvoiceState=0".
            string strsql;
            if (condition == "no")
                strsql = "Select count(*) from " + tablename;
            else
                strsql = "select count(*) from " + tablename + " where " + condition;
            DBOpen();
            OleDbCommand DBCOmmand = new OleDbCommand(strsql, DBConnection);
            OleDbDataReader DBReader = DBCOmmand.ExecuteReader();
            int recorcount = 0;
            while (DBReader.Read())
            {
                recorcount = DBReader.GetInt32(0);

            }
            DBReader.Close();
            DBClose();
            return recorcount;

        }

        /// <summary>
        /// 根据查询条件来判断流水账金额，condition为no即没有查询条件
        /// </summary>
        /// <param name="condition"></param>
        /// <returns></returns>
        public string GetLiuShuiJinE(string condition)
        {
            string strsql;



            // iif(isnull(...)) turns the NULL sum over no rows into 0, so GetDouble always
            // receives a number. The total is formatted with two decimals, so 12.5 becomes "12.50"
            // and an empty LiuShui gives "0.00".
            if (condition == "no")
                strsql = "Select iif(isnull(sum(HeJi)),0,sum(HeJi)) from LiuShui";
            else
                strsql = "Select iif(isnull(sum(HeJi)),0,sum(HeJi)) from LiuShui where " + condition;
            DBOpen();
            OleDbCommand DBCOmmand = new OleDbCommand(strsql, DBConnection);
            OleDbDataReader DBReader = DBCOmmand.ExecuteReader();
            string jine = "0";
            if (DBReader.Read())
            {
                jine = DBReader.GetDouble(0).ToString("f2");

            }
            DBReader.Close();
            DBClose();
            return jine;

        }
        #endregion
        #endregion

    }

}
