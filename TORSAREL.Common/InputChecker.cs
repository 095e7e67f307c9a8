/*
 * Static validation predicates for form input. Most take a string and report whether it matches a
 * numeric, date, time, contact, code or character-class format, using regular expressions,
 * DateTime parsing or Shift_JIS and ANSI byte counts; a few compare dates or numbers. The month,
 * day, minute, hour, year and maximum-number checks first call CheckNumber and then parse, so
 * "1.5" passes the pattern but fails the integer parse. CheckDateTime builds on CheckMaxMinYear,
 * CheckMonth and CheckDay, and CheckIDCard ends with CheckBirthday. The class keeps no state.
 */
using System;
using System.Data;
using System.Text.RegularExpressions;
using System.Text;

namespace TORSAREL.Common
{
    /// <summary>
    /// Summary description for Checker
    /// </summary>
    public class InputChecker
    {
        /// <summary>
        /// ＤＢＮｕｌｌ检查
        /// </summary>
        public static bool IsDBNull(object argValue)
        {
            // True only for the DBNull.Value singleton; a plain null is not treated as DBNull.
            if (argValue == DBNull.Value)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 数字检查
        /// </summary>
        /// <param name="strParam"></param>
        /// <returns></returns>
        public static bool CheckNumber(string strParam)
        {
            // An optional sign, digits, an optional dot and at least one final digit: "-1",
            // "+3.25" and ".5" pass, while "1." and "" fail; no range or length limit applies.
            Regex r = new Regex(@"^[\+\-]?[0-9]*\.?[0-9]+$");
            if (!r.IsMatch(strParam))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 整数检查
        /// </summary>
        /// <param name="strParam"></param>
        /// <returns></returns>
        public static bool CheckInteger(string strParam)
        {
            // Unsigned digits only, at least one, so "-1", "1.0" and "" fail; long digit strings
            // pass even when they would not fit an int.
            Regex r = new Regex(@"^[0-9]+$");
            if (!r.IsMatch(strParam))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 长度检查
        /// </summary>
        /// <param name="strParam"></param>
        /// <param name="length"></param>
        /// <returns></returns>
        public static bool CheckLength(string strParam, int length)
        {
            // True only when the length equals length exactly.
            if (strParam.Length != length)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 发送文字检查
        /// </summary>
        /// <param name="strParam"></param>
        /// <param name="length"></param>
        /// <returns></returns>
        public static bool CheckMaxLength(string strParam, int length)
        {
            // True when strParam has at most length characters, counted as UTF-16 units rather
            // than bytes.
            if (strParam.Length > length)
            {
                return false;
            }
            return true;
        }


        /// <summary>
        /// 比较日期大小
        /// </summary>
        /// <param name="dateParam"></param>
        /// <param name="date2Param"></param>
        /// <returns></returns>
        public static bool CheckDate(DateTime dateParam, DateTime date2Param)
        {
            // True when dateParam is not later than date2Param, with time of day included.
            if (dateParam > date2Param)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 比较当前日期
        /// </summary>
        /// <param name="strParam"></param>
        /// <returns></returns>
        public static bool CheckSmallToday(DateTime strParam)
        {
            // DateTime.Today is midnight, so any time on the current day passes and only earlier
            // days fail.
            if (strParam < DateTime.Today)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 月检查
        /// </summary>
        /// <param name="strParam">月字符串</param>
        /// <returns>true：合法；false：不合法</returns>
        public static bool CheckMonth(string strParam)
        {
            //检查strParam是否为数字
            if (CheckNumber(strParam))
            {
                int monthParam;
                // CheckNumber lets through decimals and signs; int.TryParse then rejects "1.5",
                // while "+5" and "05" both parse to 5 and pass.
                if (int.TryParse(strParam, out monthParam) && 1 <= monthParam && monthParam <= 12)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// 日检查
        /// </summary>
        /// <param name="strParam">日字符串</param>
        /// <returns>true：合法；false：不合法</returns>
        public static bool CheckDay(string strParam)
        {
            //检查strParam是否为数字
            if (CheckNumber(strParam))
            {
                int dayParam;
                // Accepts 1 to 31 whatever the month, so 31 passes even for shorter months.
                if (int.TryParse(strParam, out dayParam) && 1 <= dayParam && dayParam <= 31)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// E-mail检查
        /// </summary>
        /// <param name="strParam">e-mail字符串</param>
        /// <returns>true：e-mail正确；false：e-mail不正确</returns>
        public static bool CheckEmail(string strParam)
        {
            // The local part is word characters, dots or dashes. The domain is either bracketed
            // dotted numbers with an optional closing "]" or dot-terminated labels, followed by a
            // 2–4 letter or 1–3 digit ending.
            string pattern = @"^([\w-\.]+)@((\[[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.)|(([\w-]+\.)+))([a-zA-Z]{2,4}|[0-9]{1,3})(\]?)$";

            Regex r = new Regex(pattern);
            return r.IsMatch(strParam);
        }

        /// <summary>
        /// 浮点数检查
        /// </summary>
        /// <param name="strParam">浮点数字符串</param>
        /// <returns>true：合法；false：不合法</returns>
        public static bool CheckDecimal(string strParam)
        {
            // Unsigned: digits with an optional dot and fraction, or a dot followed by digits;
            // "12", "12." and ".5" pass, while "-1" and "." fail.
            Regex r = new Regex(@"^([0-9]+\.?[0-9]*|\.[0-9]+)$");
            return r.IsMatch(strParam);
        }


        /// <summary>
        /// 分钟检查
        /// </summary>
        /// <param name="strParam">分钟字符串</param>
        /// <returns>true：合法；false：不合法</returns>
        public static bool CheckMinute(string strParam)
        {
            if (CheckNumber(strParam))
            {
                int minuteParam;
                // Range 0 to 59, after the same CheckNumber-then-TryParse steps as CheckMonth.
                if (int.TryParse(strParam, out minuteParam) && 0 <= minuteParam && minuteParam <= 59)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            return false;
        }


        /// <summary>
        /// 数字格式(金额)检查
        /// </summary>
        /// <param name="str">输入的数据</param>
        /// <returns>true：合法；false：不合法</returns>
        public static bool CheckMoney(string str)
        {
            // The whole part is "0" or 1 to 24 digits without a leading zero, with an optional 1
            // or 2 decimals: "0.5" and "120.00" pass, while "01", "1.234" and "-5" fail.
            Regex r = new Regex(@"^(([0])|([1-9]\d{0,23}))(\.\d{1,2})?$");
            return r.IsMatch(str);
        }

        /// <summary>
        /// 电话号码检查
        /// </summary>
        /// <param name="strParam">电话号码</param>
        /// <returns>true：合法：false：不合法</returns>
        public static bool CheckTelphone(string strParam)
        {
            // One to four digits, a dash, then one to eight digits, such as "12-3456"; spaces,
            // brackets or a second dash fail.
            string pattern = @"^\d{1,4}-\d{1,8}$";
            Regex r = new Regex(pattern);

            return r.IsMatch(strParam) && (strParam.Length <= 13);
        }

        /// <summary>
        /// 手机号码检查
        /// </summary>
        /// <param name="strParam">手机号码</param>
        /// <returns>true：合法：false：不合法</returns>
        public static bool CheckMobile(string strParam)
        {
            // Digits only, from one to thirteen; dashes, spaces or a leading "+" fail.
            string pattern = @"^\d{1,13}$";

            Regex r = new Regex(pattern);
            return r.IsMatch(strParam) && (strParam.Length <= 17);
        }

        /// <summary>
        /// 时间类型检查（如：hhmm，hh:mm，hhmmss，hh:mm:ss）
        /// </summary>
        /// <param name="strParam">时间字符串，如：hh:mm，hhmm</param>
        /// <returns>true：时间字符串合法；false：时间字符串不合法</returns>
        public static bool CheckTime(string strParam)
        {
            // Four accepted shapes: hhmm, h:m, hhmmss and h:m:s, where the colon forms allow one
            // or two digits per field.
            Regex r = new System.Text.RegularExpressions.Regex(@"(^[0-9]{4}$)" +
                @"|(^[0-9]{1,2}:[0-9]{1,2}$)" +
                @"|(^[0-9]{6}$)" +
                @"|(^[0-9]{1,2}:[0-9]{1,2}:[0-9]{1,2}$)");
            if (r.IsMatch(strParam))
            {
                int hourParam = 0;
                int minuteParam = 0;
                int secondsParam = 0;
                bool hasSeconds = false;
                if (strParam.IndexOf(":") == -1)
                {
                    // Without colons the pattern guarantees 4 or 6 digits, so fixed offsets hold:
                    // "0930" gives 9 and 30, while "235960" gives seconds 60 and fails.
                    hourParam = int.Parse(strParam.Substring(0, 2));
                    minuteParam = int.Parse(strParam.Substring(2, 2));
                    if (strParam.Length == 6)
                    {
                        hasSeconds = true;
                        secondsParam = int.Parse(strParam.Substring(4, 2));
                    }
                }
                else
                {
                    // With colons, "7:5" splits into 7 and 5 and passes; the pattern already
                    // guarantees two or three numeric fields.
                    string[] times = strParam.Split(':');
                    hourParam = int.Parse(times[0]);
                    minuteParam = int.Parse(times[1]);
                    if (times.Length == 3)
                    {
                        hasSeconds = true;
                        secondsParam = int.Parse(times[2]);
                    }
                }
                if (hasSeconds)
                {
                    // Only digits matched, so no value can be negative and only the upper limits
                    // need testing.
                    if ((hourParam <= 23) && (minuteParam <= 59) && (secondsParam <= 59))
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    if ((hourParam <= 23) && (minuteParam <= 59))
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 检验Url字符串（以http://开头）
        /// </summary>
        /// <param name="strParam">Url字符串</param>
        /// <returns>true：Url字符串合法；false：
        /// Url字符串不合法</returns>
        public static bool CheckURL(string strParam)
        {
            string pattern = @"^http://([\w-]+\.)+[\w-]+(/[\w-./?%&=]*)?";
            Regex r = new Regex(pattern);
            return r.IsMatch(strParam.ToLower());
        }

       /// <summary>
       /// 检验LocalhostUrl字符串（测试环境:\\ 或者D://）
       /// </summary>
       /// <param name="strParam"></param>
       /// <returns></returns>
        public static bool CheckLocalhostURL(string strParam)
        {
            string pattern = @"^([^\\^\/]+[\\\/]+|\\\\[^\\]+)(.*)$";
            Regex r = new Regex(pattern);
            return r.IsMatch(strParam.ToLower());
        }

        /// <summary>
        /// 年检查
        /// </summary>
        /// <param name="strParam">年字符串</param>
        /// <returns>true：年字符串有效；false：
        /// 年字符串不合法</returns>
        public static bool CheckYear(string strParam)
        {
            //检查strParam是否为数字
            if (CheckNumber(strParam))
            {
                int yearParam;
                // Only the upper bound 9999 is tested here; CheckMaxMinYear adds the 1900 lower
                // bound.
                if (int.TryParse(strParam, out yearParam) && yearParam <= 9999)
                {
                    return true;
                }
                return false;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 4位年检查,不超出1900ー9999
        /// </summary>
        /// <param name="strParam">年字符串</param>
        /// <returns>true：年字符串有效；false：
        /// 年字符串不合法</returns>
        public static bool CheckMaxMinYear(string strParam)
        {
            //检查strParam是否为数字
            if (CheckNumber(strParam))
            {
                int yearParam;
                // Range 1900 to 9999 inclusive; CheckDateTime relies on this as its deciding range
                // test.
                if (int.TryParse(strParam, out yearParam) && yearParam >= 1900 && yearParam <= 9999)
                {
                    return true;
                }
                return false;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 年月检查（如：yyyyMM，yyyy/MM）
        /// </summary>
        /// <param name="strParam">年月字符串，如：yyyyMM，
        /// yyyy/MM</param>
        /// <returns>true：年月字符串合法；false：
        /// 年月字符串不合法</returns>
        public static bool CheckYearMonth(string strParam)
        {
            // Either six digits (yyyyMM) or 1–4 digits, "/", then 1–2 digits.
            Regex r = new Regex(@"(^[0-9]{4}[0-9]{2}$)|(^[0-9]{1,4}/[0-9]{1,2}$)");
            if (r.IsMatch(strParam))
            {
                int yearParam;
                int monthParam;
                if (strParam.IndexOf("/") == -1)
                {
                    // In the six-digit form the first four digits are the year and the last two
                    // are the month.
                    yearParam = int.Parse(strParam.Substring(0, 4));
                    monthParam = int.Parse(strParam.Substring(4, 2));
                }
                else
                {
                    string[] yearMonths = strParam.Split('/');
                    yearParam = int.Parse(yearMonths[0]);
                    monthParam = int.Parse(yearMonths[1]);
                }

                // At most four year digits cannot exceed 9999, so the month test decides: 0 and
                // anything above 12 fail, as with a six-digit value ending in 13.
                return ((yearParam <= 9999) && (monthParam <= 12) && (monthParam != 0));
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 小时字符串检查
        /// </summary>
        /// <param name="strParam">小时字符串</param>
        /// <returns>true：时间字符串合法；false：时间字符串不合法</returns>
        public static bool CheckHour(string strParam)
        {
            //检查strParam是否为数字
            if (CheckNumber(strParam))
            {
                int hourParam;
                // Range 0 to 23, after the CheckNumber and TryParse steps.
                if (int.TryParse(strParam, out hourParam) && (0 <= hourParam) && (hourParam <= 23))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 年月日检查
        /// </summary>
        /// <param name="strParam"></param>
        /// <returns></returns>
        public static bool CheckDateTime(string strParam)
        {
            try
            {
                // DateTime.Parse follows the server culture; unparseable, null or empty text
                // throws, and the catch returns false.
                DateTime tempDt = DateTime.Parse(strParam);

                #region 年月日格式检查
                // Rejects slash-separated text with an empty part, such as a leading, trailing or
                // doubled "/", even when Parse would accept it.
                string[] ampmArray = strParam.Split('/');
                if (ampmArray.Length > 0)
                {
                    for (int j = 0; j < ampmArray.Length; j++)
                    {
                        if (ampmArray[j].Equals(""))
                        {
                            return false;
                        }

                    }
                }
                #endregion

                string year = tempDt.Year.ToString();
                string month = tempDt.Month.ToString();
                string day = tempDt.Day.ToString();

                // Month and day taken from a parsed DateTime are always in range, so the 1900 to
                // 9999 year window decides the result.
                if (CheckMaxMinYear(year) && CheckMonth(month) && CheckDay(day))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 年月日检查
        /// </summary>
        /// <param name="yearParam"></param>
        /// <param name="monthParam"></param>
        /// <param name="dayParam"></param>
        /// <returns></returns>
        public static bool CheckDateTime(string yearParam, string monthParam, string dayParam)
        {
            try
            {
                // The DateTime constructor rejects impossible dates, so month 2 day 30 or month 13
                // fail; non-numeric parts fail in int.Parse, and both cases land in the catch.
                DateTime tempDt = new DateTime(int.Parse(yearParam), int.Parse(monthParam), int.Parse(dayParam));
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 生日日期检查
        /// </summary>
        /// <param name="argParam">yyyyMMdd</param>
        /// <returns></returns>
        public static bool CheckBirthday(string argParam)
        {
            try
            {
                // Reads yyyyMMdd by fixed position; input shorter than 8 characters throws in
                // Substring and returns false, and characters after the eighth are ignored.
                int year = Convert.ToInt32(argParam.Substring(0, 4));
                int month = Convert.ToInt32(argParam.Substring(4, 2));
                int day = Convert.ToInt32(argParam.Substring(6, 2));
                DateTime tempDt = new DateTime(year, month, day);
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 日期比较
        /// </summary>
        /// <param name="fromYear"></param>
        /// <param name="fromMonth"></param>
        /// <param name="fromDay"></param>
        /// <param name="toYear"></param>
        /// <param name="toMonth"></param>
        /// <param name="toDay"></param>
        /// <returns>0：都是空或相等；1:前＜后或一方为空；-1：前＞后</returns>
        public static int CheckDateTimeCompare(string fromYear, string fromMonth, string fromDay, string toYear, string toMonth, string toDay)
        {
            // All six parts empty counts as equal and returns 0.
            if (fromYear.Equals(string.Empty) && fromMonth.Equals(string.Empty) && fromDay.Equals(string.Empty) && toYear.Equals(string.Empty) && toMonth.Equals(string.Empty) && toDay.Equals(string.Empty))
            {
                //都是空
                return 0;
            }
            // If one side is entirely empty, the pair counts as in order and 1 is returned; a side
            // with only some parts empty reaches int.Parse and throws FormatException.
            if ((fromYear.Equals(string.Empty) && fromMonth.Equals(string.Empty) && fromDay.Equals(string.Empty)) || (toYear.Equals(string.Empty) && toMonth.Equals(string.Empty) && toDay.Equals(string.Empty)))
            {
                return 1;
            }
            // Invalid numbers or dates throw here, because nothing in this method catches them.
            DateTime fromTemp = new DateTime(int.Parse(fromYear), int.Parse(fromMonth), int.Parse(fromDay));
            DateTime toTemp = new DateTime(int.Parse(toYear), int.Parse(toMonth), int.Parse(toDay));
            if (fromTemp < toTemp)
            {
                return 1;
            }
            else if (fromTemp == toTemp)
            {
                return 0;
            }

            return -1;
        }

        /// <summary>
        /// 日期比较
        /// </summary>
        /// <param name="fromDay"></param>
        /// <param name="toDay"></param>
        /// <returns>0：相等；1:前＜后；-1：前＞后</returns>
        public static int CheckDateTimeCompare(DateTime fromDay, DateTime toDay)
        {
            // Compares by calendar day only: the time of day of both arguments is dropped, so two
            // moments on the same day give 0.
            return CheckDateTimeCompare(fromDay.Year.ToString(), fromDay.Month.ToString(), fromDay.Day.ToString(), toDay.Year.ToString(), toDay.Month.ToString(), toDay.Day.ToString());
        }

        /// <summary>
        /// 是否是全角
        /// </summary>
        public static bool IsDubbleStr(string value)
        {
            // The result depends on the code page behind Encoding.Default. Under a double-byte
            // code page such as Shift_JIS, two full-width letters give four bytes and pass, and a
            // single ASCII character makes the count fall short. An empty string gives 0 equals 0
            // and returns true.
            byte[] Atemp = System.Text.Encoding.Default.GetBytes(value);
            if (Atemp.Length != (value.Length * 2))
            {
                return false;
            }
            return true;
        }

        #region 字母型检查

        /// <summary>
        /// Placement a alphabet and number
        /// 字母，数字，-，_，@，.以外の文字のチェック
        /// </summary>
        /// <param name="myStr"></param>
        public static bool AlpChk(string myStr)
        {

            int i;
            char[] charArr;
            char chr;
            // Empty input passes because the loop never runs.
            charArr = myStr.ToCharArray();

            for (i = 0; i < myStr.Length; i++)
            {
                chr = charArr[i];

                //先頭文字が、[–]、[_]、[@]、[.] ならAbnormal(Script)
                if (i == 0)
                {
                    // The four allowed symbols may appear anywhere except in first position.
                    if ((chr == '-') || (chr == '_') || (chr == '@') || (chr == '.'))
                    {
                        return false;
                    }
                }

                // Only ASCII letters and digits qualify, so full-width letters and digits fail
                // here.
                if ((('A' <= chr) && (chr <= 'Z')) || (('a' <= chr) && (chr <= 'z')) ||
                    (('0' <= chr) && (chr <= '9')) || (chr == '-') || (chr == '_') ||
                    (chr == '@') || (chr == '.'))
                {
                    //ok
                }
                else
                {
                    return false;
                }
            }
            return true;
        }
        #endregion

        /// <summary>
        /// 英数検査
        /// </summary>
        /// <returns>true:OK。false:NG </returns>
        public static bool CheckAlpAndNum(string strParam)
        {
            // At least one ASCII letter or digit and nothing else; empty input fails.
            Regex r = new Regex(@"^[A-Za-z0-9]+$");
            return r.IsMatch(strParam);
        }

        /// <summary>
        /// バイト計算（Shift_JIS）
        /// </summary>
        /// <returns></returns>
        public static bool CheckByteLengthLEq(string strParam, int lengthParam)
        {
            // Counts Shift_JIS bytes, where ASCII takes one byte and full-width kana or kanji take
            // two: "あa" is 3 bytes.
            int byteCount = System.Text.Encoding.GetEncoding("Shift_JIS").GetByteCount(strParam);
            return byteCount <= lengthParam;
        }


        /// <summary>
        /// The Shift_JIS byte length must lie between minLengthParam and maxLengthParam, both ends
        /// included.
        /// </summary>
        public static bool CheckByteLengthSpan(string strParam, int minLengthParam, int maxLengthParam)
        {
            int byteCount = System.Text.Encoding.GetEncoding("Shift_JIS").GetByteCount(strParam);
            return minLengthParam <= byteCount && byteCount <= maxLengthParam;
        }

        /// <summary>
        /// 郵便番号（６～８桁）の検査
        /// </summary>
        /// <returns></returns>
        public static bool CheckPostalCode(string strParam)
        {
            // Six to eight ASCII digits with no hyphen.
            Regex r = new Regex(@"^[0-9]{6,8}$");
            return r.IsMatch(strParam);
        }

        /// <summary>
        /// 半角カナ検査
        /// </summary>
        /// <returns></returns>
        public static bool ValidateHankakuKana(string value)
        {
            //半角カナ
            string HankakuKanaStr = " ";

            // Each character of value must appear somewhere in HankakuKanaStr; the first one not
            // found returns false, and an empty value returns true.
            char[] kana = value.ToCharArray();
            char[] kanaStr = HankakuKanaStr.ToCharArray();
            for (int i = 0; i < value.Length; i++)
            {
                //文字リストに見つかるまでのフラグ。
                bool flag = false;
                for (int j = 0; j < HankakuKanaStr.Length; j++)
                {
                    if (kana[i] == kanaStr[j])
                    {
                        flag = true;
                        break;
                    }
                }
                if (flag == false)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 全角カナ検査
        /// </summary>
        /// <param name="c"></param>
        /// <returns></returns>
        public static bool IsZenkakuKana(char c)
        {
            // Accepts U+30A1 to U+30FF of the Katakana block, which includes the long-vowel mark
            // U+30FC, plus the ideographic space U+3000; U+30A0 itself is excluded.
            return ((c > '\u30A0') && (c <= '\u30FF')) || (c == '　');
        }

        /// <summary>
        /// True when every character passes IsZenkakuKana; an empty string returns true.
        /// </summary>
        public static bool ValidateZenkakuKana(string value)
        {
            char[] kana = value.ToCharArray();

            for (int i = 0; i < value.Length; i++)
            {
                if (IsZenkakuKana(kana[i]) == false)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 比较日期
        /// </summary>
        /// <param name="strParam1">日付１</param>
        /// <param name="strParam2">日付２</param>
        /// <returns>日付１＞日付２ return 1;
        /// 日付１＜日付２ return -1;
        /// 日付１＝日付２ return 0;
        /// </returns>
        public static int ComDateTime(DateTime strParam1, DateTime strParam2)
        {
            // Compares full DateTime values including time, unlike the DateTime overload of
            // CheckDateTimeCompare.
            if (strParam1 > strParam2)
            {
                return 1;
            }
            else if (strParam1 == strParam2)
            {
                return 0;
            }
            return -1;
        }

        /// <summary>
        /// 比较数值
        /// </summary>
        /// <param name="strParam">数值</param>
        /// <param name="argMax">最大值</param>
        /// <returns>数值≦最大值 return true;
        /// 数值＞最大值return false;
        /// </returns>
        public static bool CheckMaxNumber(string strParam, int argMax)
        {
            if (CheckNumber(strParam))
            {
                // Parses as double, so with argMax 3 the input "+3.5" returns false and "2.99"
                // returns true.
                return double.Parse(strParam) <= argMax;
            }
            return false;
        }



        /// <summary>
        /// 身份证号验证
        /// </summary>
        /// <param name="str">身份证号</param>
        /// <returns></returns>
        public static bool CheckIDCard(string str)
        {
            // Accepts 15 digits, 18 digits, or 17 digits followed by X or x.
            string checkStr = @"^(\d{15}$|^\d{18}$|^\d{17}(\d|X|x))$";
            Match m = System.Text.RegularExpressions.Regex.Match(str, checkStr);

            //验证身份证号合法情况
            if (m.Success)
            {
                string birthday = string.Empty;
                if (str.Length == 15)
                {
                    // Same birth-date positions as GetAge: a 15-digit number gets "19" prefixed,
                    // so its birth year is always in the 1900s.
                    birthday = "19" + str.Substring(6, 6);
                }
                else
                {
                    birthday = str.Substring(6, 8);
                }
                // Birth years before 1950 are rejected, so every 15-digit number whose yy is below
                // 50 fails.
                if (Convert.ToInt32(birthday.Substring(0, 4)) < 1950)
                {
                    //不支持出生日期1950年以前的人员入学
                    return false;
                }

                // The last step checks that the eight characters form a real calendar date.
                return CheckBirthday(birthday);
            }

            return m.Success;
        }

        #region 验证小数点后长度

        /// <summary>
        /// 验证小数点后长度
        /// </summary>
        /// <returns>合法返回true，不合法返回false</returns>
        public static bool CheckDecimalPoint(string strParam, int argLength)
        {
            // Uses the last dot, so "3.145" with argLength 2 counts 3 decimals and fails; text
            // without a dot has 0 decimals and passes for any non-negative argLength.
            int pointPos = strParam.LastIndexOf(".");
            string pointVal = string.Empty;
            if (pointPos >= 0)
            {
                pointVal = strParam.Substring(pointPos + 1, strParam.Length - pointPos - 1);
            }
            int lengthTemp = pointVal.Length;
            if (lengthTemp <= argLength)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        #endregion
    }
}
