/*
 * Static helpers for ASP.NET pages: lookups on the current request, string and date conversions,
 * byte counts under fixed code pages, file upload, download and resizing, reflection-based list
 * sorting, DES and TripleDES string encryption, Excel sheet loading through OLE DB, and filling a
 * DropDownList with an indented tree. The methods keep no shared state and mostly stand alone.
 * GetAppUrlPath and GetMapPathUrlPath feed PostDataToFile, and GetYearMonth hands date validation
 * to InputChecker. EncryptString/DecryptString and TripleDESEncryptString/TripleDESDecryptString
 * are pairs whose key and IV handling must stay matched. Members that read HttpContext.Current
 * need a live request.
 */
using System;
using System.Data;
using System.Configuration;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Web;
using System.Drawing;
using System.Collections.Generic;
using System.Linq;
using System.Data.OleDb;
using System.Web.Security;
using System.Web.UI.WebControls;
using System.Web.UI;

namespace TORSAREL.Common
{
    /// <summary>
    /// 各共通インナースタティッククラス
    /// </summary>
    public class ApCommonModel
    {
        /// <summary>
        /// アプリケーショのURLを取得
        /// </summary>
        /// <returns></returns>
        public static string GetAppUrlPath()
        {
            // Request.ApplicationPath is the application's virtual root, such as "/" at a site
            // root; HttpContext.Current is null outside a request, so this works only while a
            // request is being served.
            HttpContext context = HttpContext.Current;
            return context.Request.ApplicationPath;

        }

        /// <summary>
        /// マッピング相対パスをフルパスに変換
        /// </summary>
        /// <returns></returns>
        public static string GetMapPathUrlPath(string argPath)
        {
            HttpContext context = HttpContext.Current;
            // MapPath turns a virtual path, such as one built from GetAppUrlPath, into a physical
            // disk path; PostDataToFile uses this to locate its upload folder.
            return context.Request.MapPath(argPath);

        }

        /// <summary>
        /// null值转换成DBNull.Value
        /// </summary>
        /// <param name="StrValue"></param>
        /// <returns></returns>
        public static object ParamValue(object StrValue)
        {
            object variable;
            // Null and whitespace-only values both become DBNull.Value, so a command parameter
            // stores SQL NULL instead of an empty string.
            if (StrValue == null)
            {
                variable = DBNull.Value;
            }
            else
            {
                // Any non-null object is reduced to its trimmed ToString text, so the number 5
                // comes back as the string "5", not as an int.
                variable = StrValue.ToString().Trim();
                if (variable.ToString() == "")
                {
                    variable = DBNull.Value;
                }
            }
            return variable;
        }

        /// <summary>
        /// 获取中文长度
        /// </summary>
        /// <returns></returns>
        public static int SizeOfHZ(string StrValue)
        {
            // Counts the bytes GB2312 would use: ASCII characters take one byte and Chinese
            // characters two, so "ab中" gives 4.
            Encoding encoding = Encoding.GetEncoding("GB2312");
            return encoding.GetByteCount(StrValue);
        }

        /// <summary>
        /// 获取日文长度
        /// </summary>
        /// <returns></returns>
        public int SizeOfSJIS(string StrValue)
        {
            // Same byte count under Shift_JIS; unlike its neighbours this is an instance member,
            // so it needs an ApCommonModel object to be called.
            Encoding encoding = Encoding.GetEncoding("Shift_JIS");
            return encoding.GetByteCount(StrValue);
        }

        /// <summary>
        /// 获取该月第一天
        /// </summary>
        public static DateTime GetFirstDayOfMonth(DateTime argDate)
        {
            // Builds year/month/1 as text and parses it back with Convert.ToDateTime, which
            // follows the current culture; the time of day of argDate is dropped and the result is
            // midnight.
            return Convert.ToDateTime(argDate.Year + "/" + argDate.Month + "/" + 1);

        }

        /// <summary>
        /// 获取该月最后一天
        /// </summary>
        public static DateTime GetLastDayOfMonth(DateTime argDate)
        {
            // DaysInMonth supplies the day number, e.g. 29 for month 2 of a leap year and 30 for
            // month 4, so the result is that last day at midnight.
            return Convert.ToDateTime(argDate.Year + "/" + argDate.Month + "/" + DateTime.DaysInMonth(argDate.Year, argDate.Month));
        }

        /// <summary>
        /// 响应文件下载
        /// </summary>
        public static void FileDownLoad(System.Web.HttpResponse response, string filePath, string fileName)
        {

            // filePath must be the physical path of the file on the server; fileName is only the
            // name the browser is told to save it under.
            string fullPath = filePath;
            FileInfo fileInfo = new FileInfo(fullPath);
            // Clearing both the buffered body and the headers removes anything the page already
            // produced, so the download is not mixed with page markup.
            response.Clear();
            response.ClearHeaders();
            // With buffering off, WriteFile streams the file to the client instead of holding the
            // whole file in memory first.
            response.Buffer = false;
            response.ContentEncoding = System.Text.Encoding.Default;
            response.ContentType = "application/octet-stream";
            // The name is URL-encoded so non-ASCII characters survive in the header; the
            // attachment disposition makes the browser save the file rather than display it.
            response.AddHeader("Content-Disposition", "attachment; filename=" + System.Web.HttpContext.Current.Server.UrlEncode(fileName));
            if (fileInfo.Exists == true)
            {
                response.AddHeader("Content-Length", fileInfo.Length.ToString());
                response.WriteFile(fileInfo.FullName);
                response.Flush();
                // Response.End ends the request by aborting the thread (ThreadAbortException), so
                // code after this call in the caller does not run.
                response.End();
            }
            else
            {
                // When the file is missing, the headers above have already replaced the response
                // headers. The caller then receives a FileNotFoundException whose message is
                // fileName and whose FileName is the full path.
                throw new FileNotFoundException(fileName, fullPath);
            }
        }

        /// <summary>
        /// 获取两个日期差天数
        /// </summary>
        public static double BothTimeDifferenceOfDay(string argStartTime, string argEndTime)
        {
            try
            {
                // Both strings are parsed by Convert.ToDateTime under the current culture;
                // unparseable text raises FormatException, which the catch passes on.
                DateTime startTime = Convert.ToDateTime(argStartTime);
                DateTime endTime = Convert.ToDateTime(argEndTime);
                //开始时间和结束时间相减
                TimeSpan ts = endTime.Subtract(startTime);
                // TotalDays is fractional and signed: a start 36 hours before the end gives 1.5,
                // and an end earlier than the start gives a negative value.
                return ts.TotalDays;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 获取两个日期差秒数
        /// </summary>
        public static double BothTimeDifferenceOfSeconds(string argStartTime, string argEndTime)
        {
            try
            {
                DateTime startTime = Convert.ToDateTime(argStartTime);
                DateTime endTime = Convert.ToDateTime(argEndTime);
                //开始时间和结束时间相减
                TimeSpan ts = endTime.Subtract(startTime);
                // Same subtraction as BothTimeDifferenceOfDay, expressed in seconds: a two-minute
                // gap gives 120.
                return ts.TotalSeconds;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 获取两个日期差小时数
        /// </summary>
        public static double BothTimeDifferenceOfHour(string argStartTime, string argEndTime)
        {
            try
            {
                DateTime startTime = Convert.ToDateTime(argStartTime);
                DateTime endTime = Convert.ToDateTime(argEndTime);
                //开始时间和结束时间相减
                TimeSpan ts = endTime.Subtract(startTime);
                // Hours with fraction: a gap from 10:00 to 12:30 on the same day gives 2.5.
                return ts.TotalHours;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 获取两个日期差分钟数
        /// </summary>
        public static double BothTimeDifferenceOfMinute(string argStartTime, string argEndTime)
        {
            try
            {
                DateTime startTime = Convert.ToDateTime(argStartTime);
                DateTime endTime = Convert.ToDateTime(argEndTime);
                //开始时间和结束时间相减
                TimeSpan ts = endTime.Subtract(startTime);
                // Minutes with fraction: a 90-second gap gives 1.5.
                return ts.TotalMinutes;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 获取某日期的星期
        /// </summary>
        public static int Weekday(DateTime argDate)
        {
            // Maps Sunday to 1 through Saturday to 7, one more than the .NET DayOfWeek number,
            // where Sunday is 0.
            int ret = 0;
            if (argDate.DayOfWeek == DayOfWeek.Sunday)
            {
                ret = 1;
            }
            else if (argDate.DayOfWeek == DayOfWeek.Monday)
            {
                ret = 2;
            }
            else if (argDate.DayOfWeek == DayOfWeek.Tuesday)
            {
                ret = 3;
            }
            else if (argDate.DayOfWeek == DayOfWeek.Wednesday)
            {
                ret = 4;
            }
            else if (argDate.DayOfWeek == DayOfWeek.Thursday)
            {
                ret = 5;
            }
            else if (argDate.DayOfWeek == DayOfWeek.Friday)
            {
                ret = 6;
            }
            else if (argDate.DayOfWeek == DayOfWeek.Saturday)
            {
                ret = 7;
            }

            return ret;
        }

        /// <summary>
        /// HTML特殊字符转义
        /// </summary>
        public static string HtmlTrans(string strTxt)
        {
            // Convert.ToString returns a string argument unchanged, so null and empty input are
            // both returned as given.
            string strOutput = Convert.ToString(strTxt);
            if (!string.IsNullOrEmpty(strOutput))
            {
                // The ampersand must be replaced first. Doing it later would turn the "&" of each
                // new entity into "&amp;", so "<" would end up as "&amp;lt;".
                strOutput = strOutput.Replace("&", "&amp;");
                strOutput = strOutput.Replace("<", "&lt;");
                strOutput = strOutput.Replace(">", "&gt;");
                strOutput = strOutput.Replace("\"", "&quot;");
                // Quotes are escaped too, so the result can sit inside an HTML attribute value as
                // well as in element text.
                strOutput = strOutput.Replace("'", "&#39;");
            }
            return strOutput;

        }

        /// <summary>
        /// 空转换成整数类型
        /// </summary>
        public static string NullToZero(string argSource)
        {
            // argSource must be non-null; blank or whitespace-only text becomes "0", and anything
            // else is returned trimmed without checking that it is numeric.
            string ret = argSource.Trim();
            if (ret == String.Empty)
            {
                return "0";
            }
            else
            {
                return ret;
            }
        }

        /// <summary>
        /// 获取文件名扩展子
        /// </summary>
        public static string GetFileExtension(string argFileName)
        {
            // LastIndexOf gives -1 when there is no dot, so Substring(0) returns the whole name:
            // "Report.XLSX" gives "xlsx", "a.tar.gz" gives "gz", and "README" gives "readme".
            int n = argFileName.LastIndexOf(".");
            string ext = argFileName.Substring(n + 1);
            return ext.ToLower();
        }

        /// <summary>
        /// 上传文件
        /// </summary>
        public static string PostDataToFile(HttpPostedFile PostFile, string argPrefix)
        {
            // The FileUploadPath appSetting is appended to the application's virtual root before
            // mapping to disk, e.g. root "/app" plus "/Upload/" gives "/app/Upload/".
            AppSettingsReader ar = new AppSettingsReader();
            string uploadpath;

            // A new GUID on each call keeps stored names unique, even when the same file is
            // uploaded twice on one day with the same prefix.
            Guid mStrGUID = Guid.NewGuid();
            string mStrReplacedGUID = mStrGUID.ToString();

            try
            {
                //2.获取上传路径
                uploadpath = GetAppUrlPath() + ar.GetValue("FileUploadPath", typeof(System.String)).ToString();
                //map成绝对路径
                uploadpath = GetMapPathUrlPath(uploadpath);

                //3.获取保存文件路径（包括文件名）
                string FName = System.IO.Path.GetFileName(PostFile.FileName);
                // The short date string depends on the server culture; slashes, colons and dashes
                // are stripped, so only the digits and any other characters that culture uses
                // remain in the name.
                string Today = DateTime.Now.ToShortDateString().Replace("/", "").Replace(":", "").Replace("-", "").Trim();

                // The resulting name is the prefix, the date digits, "_", the GUID, "_", and then
                // the client's file name, with any client-side directory removed by GetFileName.
                FName = argPrefix + Today + "_" + mStrReplacedGUID.ToString() + "_" + FName;

                string FullPath = System.IO.Path.Combine(uploadpath, FName);

                //4.保存文件
                PostFile.SaveAs(FullPath);
                // Returns the physical path so callers can later read, move or serve the stored
                // file.
                return FullPath;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 根据身份证号获取年龄
        /// </summary>
        public static string GetAge(string argIDCard)
        {
            // Numbers that are neither 15 nor 18 characters long leave birthday empty, and the
            // method returns an empty age string.
            string birthday = string.Empty;
            string age = string.Empty;
            if (argIDCard.Length == 15)
            {
                // A 15-character number holds the birth date as yyMMdd at characters 7 to 12,
                // taken to be in the 1900s; an 18-character number holds yyyyMMdd at characters 7
                // to 14.
                birthday = "19" + argIDCard.Substring(6, 6);
            }
            else if (argIDCard.Length == 18)
            {
                birthday = argIDCard.Substring(6, 8);
            }
            if (birthday != string.Empty)
            {
                // ParseExact throws FormatException if those characters are not a valid date.
                DateTime dtBirth = DateTime.ParseExact(birthday, "yyyyMMdd", null);
                // Subtracts one year while this year's birthday is still ahead: birth month 6 day
                // 10, checked on month 6 day 9, gives the year difference minus one.
                if (DateTime.Now.Month < dtBirth.Month || (DateTime.Now.Month == dtBirth.Month && DateTime.Now.Day < dtBirth.Day))
                {
                    age = Convert.ToString(DateTime.Now.Year - dtBirth.Year - 1);
                }
                else
                {
                    age = Convert.ToString(DateTime.Now.Year - dtBirth.Year);
                }
            }

            return age;
        }

        /// <summary>
        /// 根据身份证号码获取出生年月日
        /// </summary>
        /// <param name="argIDCard"></param>
        /// <returns></returns>
        public static string GetBirthday(string argIDCard)
        {
            string birthday = string.Empty;
            if (argIDCard.Length == 15)
            {
                birthday = "19" + argIDCard.Substring(6, 6);
            }
            else if (argIDCard.Length == 18)
            {
                birthday = argIDCard.Substring(6, 8);
            }
            // Unlike GetAge, any other length leaves birthday empty and ParseExact throws; the
            // result uses the server culture's short date pattern.
            return DateTime.ParseExact(birthday, "yyyyMMdd", null).ToShortDateString();
        }

        /// <summary>
        /// 泛型集合排序方法
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="list">泛型集合</param>
        /// <param name="field">按指定字段排序</param>
        /// <param name="kind">升序、降序</param>
        /// <returns></returns>
        public static List<T> Sort<T>(List<T> list, string field, SortKind kind)
        {
            // A null list is returned as null. For ASC and DESC a new sorted list is returned and
            // the list passed in keeps its original order.
            if (list != null)
            {
                switch (kind)
                {
                    case SortKind.ASC:
                        // OrderBy is stable, so items with equal keys keep their relative order.
                        // Keys are compared as objects by the default comparer, so all keys must
                        // be mutually comparable, such as all strings or all ints.
                        list = list.OrderBy(t => GetValue<T>(t, field)).ToList<T>();
                        break;
                    case SortKind.DESC:
                        list = list.OrderByDescending(t => GetValue<T>(t, field)).ToList<T>();
                        break;
                    // Any other SortKind value returns the list unsorted.
                    default:
                        break;
                }
            }
            return list;
        }

        /// <summary>
        /// Reads a property by name through reflection, following a dotted path one level per call:
        /// "Dept.Name" reads Dept from model and then recurses with "Name" on that value. Each
        /// named property must exist and each intermediate value must be non-null, or a
        /// NullReferenceException is raised.
        /// </summary>
        private static object GetValue<T>(T model, string field)
        {
            if (field.Split(new char[] { '.' }).Length == 1)
                return model.GetType().GetProperty(field).GetValue(model, null);
            else
            {
                // Splits at the first dot only, so "A.B.C" gives head "A" and foot "B.C", which
                // the next call splits again.
                int index = field.IndexOf('.');
                string head = field.Substring(0, index);
                string foot = field.Substring(index + 1);
                object o = model.GetType().GetProperty(head).GetValue(model, null);
                return GetValue<object>(o, foot);
            }

        }

        /// <summary>
        /// 排序方式
        /// </summary>
        public enum SortKind
        {
            /// <summary>
            /// ASC makes Sort order by increasing key; DESC orders by decreasing key.
            /// </summary>
            ASC,
            DESC

        }

        /// <summary>
        /// 加密字符串
        /// </summary>
        /// <param name="encryptString"></param>
        /// <param name="encryptKey"></param>
        /// <returns></returns>
        public static string EncryptString(string encryptString, string encryptKey)
        {
            try
            {
                // The key is the UTF-8 bytes of the first 8 characters of encryptKey. DES needs
                // exactly 8 key bytes, so those characters must be single-byte ASCII, and a key
                // shorter than 8 characters throws in Substring.
                byte[] rgbKey = Encoding.UTF8.GetBytes(encryptKey.Substring(0, 8));
                // A fixed IV that DecryptString repeats; the two must stay identical or stored
                // ciphertext can no longer be decrypted. With a fixed key and IV, equal plaintexts
                // always give equal output.
                byte[] rgbIV = { 0x12, 0x34, 0x56, 0x78, 0x90, 0xAB, 0xCD, 0xEF };
                byte[] inputByteArray = Encoding.UTF8.GetBytes(encryptString);
                DESCryptoServiceProvider dCSP = new DESCryptoServiceProvider();
                MemoryStream mStream = new MemoryStream();
                CryptoStream cStream = new CryptoStream(mStream, dCSP.CreateEncryptor(rgbKey, rgbIV), CryptoStreamMode.Write);
                cStream.Write(inputByteArray, 0, inputByteArray.Length);
                // FlushFinalBlock writes the padded last block; without it the final bytes would
                // be missing from mStream.
                cStream.FlushFinalBlock();
                // Ciphertext is returned as Base64 so it can be stored or passed around as text.
                return Convert.ToBase64String(mStream.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 解密字符串
        /// </summary>
        /// <param name="decryptString"></param>
        /// <param name="decryptKey"></param>
        /// <returns></returns>
        public static string DecryptString(string decryptString, string decryptKey)
        {
            try
            {
                byte[] rgbKey = Encoding.UTF8.GetBytes(decryptKey.Substring(0, 8));
                byte[] rgbIV = { 0x12, 0x34, 0x56, 0x78, 0x90, 0xAB, 0xCD, 0xEF };
                // Expects the Base64 text made by EncryptString with the same first 8 key
                // characters.
                byte[] inputByteArray = Convert.FromBase64String(decryptString);
                DESCryptoServiceProvider dCSP = new DESCryptoServiceProvider();
                MemoryStream mStream = new MemoryStream();
                CryptoStream cStream = new CryptoStream(mStream, dCSP.CreateDecryptor(rgbKey, rgbIV), CryptoStreamMode.Write);
                cStream.Write(inputByteArray, 0, inputByteArray.Length);
                cStream.FlushFinalBlock();
                return Encoding.UTF8.GetString(mStream.ToArray());
            }
            catch
            {
                // Any failure, such as bad Base64, a wrong key or bad padding, returns the input
                // unchanged, so a caller cannot tell a decrypted value from ciphertext that passed
                // straight through.
                return decryptString;
            }
        }
        /// <summary>
        /// md5的加密32位
        /// </summary>
        /// <param name="str"></param>
        /// <param name="code"></param>
        /// <returns></returns>
        public static string  md5(string str, int code)
        {
            // Null or empty input yields an empty string rather than the hash of an empty value.
            if (string.IsNullOrEmpty(str))
            {
                return string.Empty;
            }

            string md5Str = string.Empty;
            if (code == 16)//16位MD5加密（取32位加密的9~25字符） 
            {
                // HashPasswordForStoringInConfigFile returns the MD5 digest as 32 uppercase hex
                // characters; the 16-character form keeps the 16 characters starting at index 8.
                md5Str = FormsAuthentication.HashPasswordForStoringInConfigFile(str, "MD5").Substring(8, 16);
            }

            // Any code other than 16 or 32 returns an empty string.
            if (code == 32)//32位加密 
            {
                md5Str = FormsAuthentication.HashPasswordForStoringInConfigFile(str, "MD5");
            }

            return md5Str;
        }
        /// <summary>
        /// 图片大小
        /// </summary>
        /// <param name="strOldPic"></param>
        /// <param name="strNewPic"></param>
        /// <param name="intWidth"></param>
        /// <param name="intHeight"></param>
        public static void SmallPic(string strOldPic, string strNewPic, int intWidth, int intHeight)
        {
            // Both bitmaps are declared outside the try so the finally block can dispose whichever
            // one was created, which also releases the hold GDI+ keeps on the source file.
            Bitmap objPic = null;
            Bitmap objNew = null;
            try
            {
                objPic = new Bitmap(strOldPic);
                // This constructor scales the picture to exactly intWidth by intHeight, without
                // keeping the aspect ratio.
                objNew = new Bitmap(objPic, intWidth, intHeight);
                objNew.Save(strNewPic);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (objPic != null) objPic.Dispose();
                if (objNew != null) objNew.Dispose();
            }
        }
        /// <summary>
        /// 将中文转换为ASCII码
        /// </summary>
        /// <param name="argInput">中文字符串</param>
        /// <returns>转换后字符串</returns>
        public static string ConvertToAsscii(string argInput)
        {

            // Appends each character's UTF-16 code value in decimal with no separator: "AB" gives
            // "6566" and "中" gives "20013"; empty input gives an empty string.
            string chineseString = string.Empty;
            if (argInput.Length > 0)
            {
                for (int i = 0; i < argInput.Length; i++)
                {
                    int n = argInput[i];
                    chineseString = chineseString + n;
                }
            }

            return chineseString;
        }

        /// <summary>
        /// TripleDES 方式加密字符串,加密密钥随机生成
        /// </summary>
        /// <param name="encryptString">待加密字符串</param>
        /// <returns>加密后的字符串</returns>
        public static string TripleDESEncryptString(string encryptString)
        {
            string retString = string.Empty;
            try
            {
                byte[] bInputByteArray = Encoding.UTF8.GetBytes(encryptString);
                TripleDESCryptoServiceProvider td = new TripleDESCryptoServiceProvider();
                // A fresh random key and IV are made on every call, so the same text encrypts
                // differently each time and only the returned key and IV can decrypt it.
                td.GenerateKey();
                td.GenerateIV();
                byte[] key = td.Key;
                byte[] iv = td.IV;

                MemoryStream mStream = new MemoryStream();
                CryptoStream cStream = new CryptoStream(mStream, td.CreateEncryptor(key, iv), CryptoStreamMode.Write);
                cStream.Write(bInputByteArray, 0, bInputByteArray.Length);
                cStream.FlushFinalBlock();

                retString = Convert.ToBase64String(mStream.ToArray());
                string keyString = Convert.ToBase64String(key);
                string ivString = Convert.ToBase64String(iv);

                // Packs the ciphertext, key and IV as Base64 joined by "$". "$" is not in the
                // Base64 alphabet, so splitting on it gives back exactly three parts for
                // TripleDESDecryptString.
                retString = retString + "$" + keyString + "$" + ivString;

                return retString;
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// TripleDES方式解密字符串
        /// </summary>
        /// <param name="decryptString">待解密的字符串</param>
        /// <param name="decryptKey">解密的密钥</param>
        /// <param name="decryptIv">解密的密钥向量</param>
        /// <returns>解密后的字符串</returns>
        public static string TripleDESDecryptString(string decryptString, string decryptKey, string decryptIv)
        {
            try
            {
                // Takes the three Base64 parts made by TripleDESEncryptString, in the order
                // ciphertext, key, IV.
                byte[] key = Convert.FromBase64String(decryptKey);
                byte[] iv = Convert.FromBase64String(decryptIv);
                byte[] inputByteArray = Convert.FromBase64String(decryptString);

                TripleDESCryptoServiceProvider dCSP = new TripleDESCryptoServiceProvider();
                MemoryStream mStream = new MemoryStream();
                CryptoStream cStream = new CryptoStream(mStream, dCSP.CreateDecryptor(key, iv), CryptoStreamMode.Write);
                cStream.Write(inputByteArray, 0, inputByteArray.Length);
                cStream.FlushFinalBlock();
                return Encoding.UTF8.GetString(mStream.ToArray());
            }
            catch (Exception)
            {

                // As in DecryptString, any failure returns the input unchanged instead of
                // throwing.
                return decryptString;
            }

        }


        /// <summary>
        /// 读取EXCEL格式的文件到DATASET对象中（多个sheet）
        /// </summary>
        public static DataSet LoadExcel(string filePath)
        {
            // The "*" column list selects every column of every sheet.
            return LoadExcel(filePath, "*");
        }
        /// <summary>
        /// 读取EXCEL格式的文件到DATASET对象中（多个sheet）
        /// </summary>
        public static DataSet LoadExcel(string filePath, string colsName)
        {
            DataSet ds = new DataSet("data");
            // A null or empty path returns an empty DataSet named "data" without opening a
            // connection.
            if (string.IsNullOrEmpty(filePath)) return ds;
            // Jet 4.0 with "Excel 8.0" reads the binary .xls format. HDR=YES takes the first row
            // as column names, and IMEX=1 reads columns of mixed type as text.
            string connString = string.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};Extended Properties='Excel 8.0; HDR=YES; IMEX=1'", filePath);
            OleDbConnection conn_Excel = new OleDbConnection(connString);
            conn_Excel.Open();
            DataTable tblSchema = null;
            // The Tables schema lists the worksheets and named ranges. Column 2 of each row is
            // TABLE_NAME, used both as the FROM target and as the DataTable name.
            tblSchema = conn_Excel.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, null);
            OleDbDataAdapter adapter = new OleDbDataAdapter();
            foreach (DataRow row in tblSchema.Rows)
            {
                try
                {
                    // colsName is placed into the query as given, so it must be a valid Jet column
                    // list such as "*" or "[Name], [Age]".
                    string cmdText = string.Format("Select {0} From [{1}]", colsName, row[2].ToString().Trim());
                    OleDbCommand cmd = new OleDbCommand(cmdText, conn_Excel);
                    adapter.SelectCommand = cmd;
                    // Each sheet fills its own table in ds. A sheet whose query fails is skipped
                    // silently, so a missing table in the result means that sheet could not be
                    // read.
                    adapter.Fill(ds, row[2].ToString().Trim());
                }
                catch { }
            }
            conn_Excel.Close();
            return ds;
        }


        #region 根据日期返回指定年月的字符串
        /// <summary>
        /// 根据日期返回指定年月的字符串
        /// </summary>
        /// <param name="argPara"></param>
        /// <returns></returns>
        public static string GetYearMonth(string argPara)
        {
            string ret;
            // A valid date becomes the year, a dash and a two-digit month, so a date in month 3
            // ends in "-03"; text that InputChecker rejects is returned unchanged.
            if (InputChecker.CheckDateTime(argPara))
            {
                ret = Convert.ToDateTime(argPara).Year.ToString() + "-" + Convert.ToDateTime(argPara).Month.ToString().PadLeft(2, '0');
            }
            else
            {
                ret = argPara;
            }
            return ret;

        }
        #endregion

        /// <summary>
        /// 获取用户真实IP
        /// </summary>
        /// <returns></returns>
        public static string GetIp()
        {
            String ip = "";
            // HTTP_X_FORWARDED_FOR is used only when HTTP_VIA is also present. Its whole value is
            // returned, which may hold several comma-separated addresses if the request passed
            // more than one proxy.
            if (System.Web.HttpContext.Current.Request.ServerVariables["HTTP_VIA"] != null && System.Web.HttpContext.Current.Request.ServerVariables["HTTP_X_FORWARDED_FOR"] != null)
            {
                ip = System.Web.HttpContext.Current.Request.ServerVariables["HTTP_X_FORWARDED_FOR"].ToString();

            }
            else
            {
                // Otherwise the address of the directly connected peer is returned.
                ip = System.Web.HttpContext.Current.Request.ServerVariables["REMOTE_ADDR"].ToString();

            }
            return ip;
        }

        /// <summary>
        /// 数据绑定树
        /// </summary>
        /// <param name="dtNodeSets">实体类填充过后的DataTable</param>
        /// <param name="strParentColumn">父节点ID的列名</param>
        /// <param name="strRootValue">父节点ID(指定遍历树的开始节点)</param>
        /// <param name="strIndexColumn">节点ID的列名</param>
        /// <param name="strTextColumn">节点名称的列名</param>
        /// <param name="i">节点层次</param>
        /// <returns></returns>
        public static void MakeTree(DataTable dtNodeSets, string strParentColumn, string strRootValue, string strIndexColumn, string strTextColumn, DropDownList drpBind, int i)
        {
            // i is the depth: with a starting i of 0, root items get one indent, their children
            // two, and so on.
            i++;//层次加一
            //先查找根节点
            DataView dataView = new DataView(dtNodeSets);
            //过滤父节点ID等于指定值的节点
            dataView.RowFilter = strParentColumn + "='" + (strRootValue ?? "").Replace("'", "''") + "'";

            string str = "";
            // Each level adds one full-width space (U+3000) before the "├" marker.
            for (int j = 0; j < i; j++)
                str += "　";
            foreach (DataRowView drv in dataView)
            {
                //递归求出每个节点以下的子树
                ListItem li = new ListItem(str + "├" + drv[strTextColumn].ToString(), drv[strIndexColumn].ToString());
                drpBind.Items.Add(li);
                // Recurses depth-first, so each node's children are added right after it; parent
                // links must not form a cycle or the recursion never ends.
                MakeTree(dtNodeSets, strParentColumn, drv[strIndexColumn].ToString(), strIndexColumn, strTextColumn, drpBind, i);
            }
            i--;//递归执行完，层数减一	
        }
    }
}
