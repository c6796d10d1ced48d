/*
 * Static helpers that build a Regex from a caller-supplied pattern on every call and apply it to a
 * string.
 */
using System.Text.RegularExpressions;

namespace SOLSARIA.MyRegex
{
    public class RegClass
    {
        /// <summary>
        /// 正则式提取字符串中数据，用匹配式【strSource】
        /// </summary>
        /// <param name="pattern"></param>
        /// <param name="strSource"></param>
        /// <returns></returns>
        public static string RegEx(string pattern, string strSource)
        {
            // An invalid pattern throws ArgumentException. Matches are joined with no separator:
            // \d+ on "a12b3" gives "123", and no match gives "".
            Regex reg = new Regex(pattern);
            MatchCollection mc = reg.Matches(strSource);
            string finded = "";
            for (int i = 0; i < mc.Count; i++)
            {
                finded += mc[i].Value;
            }
            return finded;
        }
        /// <summary>
        /// 通过正则表达式判断诗是否匹配某种格式
        /// </summary>
        /// <param name="pattern"></param>
        /// <param name="strSource"></param>
        /// <returns></returns>
        public static bool IsMatch(string pattern, string strSource)
        {
            Regex reg = new Regex(pattern);
            // True if the pattern matches anywhere in the string, not only the whole string.
            return reg.IsMatch(strSource);
        }
    }
}
