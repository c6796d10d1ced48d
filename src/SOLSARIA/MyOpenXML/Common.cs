/*
 * Unpacks an Office Open XML package (.xlsx, .pptx or .docx) into a temporary folder. It flattens
 * XML nodes into string lists and gathers shape and table properties through XPath into four-entry
 * records. It also moves file bytes in and out of a password-protected SQLite database. For
 * grading, it builds a list of StandardAnswer entries by loading answer values from that database
 * and running a per-type checker on them. The static fields fileName, xmlBasePath, l_Now and the
 * connection and command fields are shared by every instance and static method. The constructor
 * sets the paths and extracts the package; Judge later deletes xmlBasePath after grading.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Ionic.Zip;
using System.IO;
using System.Data;
using System.Xml;
using System.Windows.Forms;
using System.Xml.XPath;
using System.Data.SQLite;
using SOLSARIA;

namespace SOLSARIA.MyOpenXML
{
    /// <summary>
    /// Every instance shares the static fields, so constructing a second Common replaces the
    /// fileName and xmlBasePath set by the first one.
    /// </summary>
    public class Common
    {
        /// <summary>
        /// Each database method opens a new connection and command and stores them here,
        /// overwriting whatever an earlier call left.
        /// </summary>
        public static SQLiteConnection sqliteCon;
        public static SQLiteCommand sqliteCom;
        public XmlReader CurrentXmlReader;
        private FileStream fs;
        /// <summary>
        /// After construction this holds the base path, then SOLSARIATemp, then a part folder. For
        /// example, base C:\x with a.xlsx gives C:\x\SOLSARIATemp\xl.
        /// </summary>
        public static string xmlBasePath;//存放文档xml结构的地方 比如xl
        public static string fileName;
        /// <summary>
        /// Set from UnzipFile's result; true only when the whole package was extracted without an
        /// exception.
        /// </summary>
        public static bool bExtactFile = false;

        /// <summary>
        /// Filled by OutputNode and cleared only by GetXMLNode, so calling OutputNode directly
        /// keeps appending to earlier results.
        /// </summary>
        public static List<string> l_Now = new List<string>();//文件xml中结果值的集合
        /// <summary>
        /// The extension test uses ==, so it is case-sensitive. Any other extension, including
        /// ".XLSX", adds no part subfolder.
        /// </summary>
        public Common(string _fileName, string _xmlBadePath)
        {
            fileName = _fileName;
            // Extraction goes into a SOLSARIATemp subfolder of the given path, not into that path
            // itself.
            xmlBasePath = _xmlBadePath + "\\SOLSARIATemp"; //_xmlBadePath 传进来的路径

            if (Path.GetExtension(fileName) == ".xlsx")
            {
                xmlBasePath += "\\xl";
            }
            else if (Path.GetExtension(fileName) == ".pptx")
            {
                xmlBasePath += "\\ppt";
            }
            else if (Path.GetExtension(fileName) == ".docx")
            {
                xmlBasePath += "\\word";
            }
            // Removes anything left in the target folder by an earlier run before extracting
            // again.
            DirectoryDeleted(xmlBasePath);
            //先解压
            bExtactFile = UnzipFile();
        }
        /// <summary>
        /// Extracts every entry of the package into xmlBasePath, which already ends in the part
        /// folder, so an .xlsx's xl entries land under ...\SOLSARIATemp\xl\xl. Any exception,
        /// whether opening or extracting, results in false rather than being rethrown.
        /// </summary>
        private bool UnzipFile()
        {
            bool bZipSucc = false;
            try
            {
                using (ZipFile z1 = new ZipFile(fileName))
                {
                    if (Directory.Exists(xmlBasePath))
                    {
                        DirectoryDeleted(xmlBasePath);
                    }

                    try
                    {
                        // OverwriteSilently replaces any file that survived the earlier deletion
                        // instead of throwing.
                        z1.ExtractAll(xmlBasePath, ExtractExistingFileAction.OverwriteSilently);
                        bZipSucc = true;
                    }
                    catch (Exception)
                    {
                        bZipSucc = false;
                    }
                }

                return bZipSucc;
            }
            catch (Exception)
            {
                return bZipSucc;
            }
        }

        #region 获取node
        ///递归输出节点

        public static List<string> OutputNode(XmlNode node)
        {
            // Walks the tree depth-first. For each attribute it appends the element name and then
            // "name=value". Text nodes have null Attributes and append "#text" and their text. For
            // example, <a x="1">hi</a> yields a, x=1, #text, hi.
            if (node.Attributes != null)
            {
                foreach (XmlAttribute attr in node.Attributes)
                {
                    l_Now.Add(node.Name);
                    l_Now.Add(attr.Name + "=" + attr.Value);
                }
            }

            else
                if (node.NodeType == XmlNodeType.Text)
                {
                    l_Now.Add(node.Name);
                    l_Now.Add(node.Value);
                }
            if (node.HasChildNodes)
            {
                XmlNodeList childNodes = node.ChildNodes;
                foreach (XmlNode n in childNodes)
                {
                    OutputNode(n);
                }
            }
            // Returns the shared static list itself, not a copy, at every level of the recursion.
            return l_Now;
        }

        /// <summary>
        /// 获取文件中的xml结构 读取一个xml结构
        /// </summary>
        /// <param name="fileName"></param>
        public static List<string> GetXMLNode(string fileName)
        {
            // The empty list created here is replaced by l_Now, so the returned list is emptied by
            // the next GetXMLNode call.
            List<string> l_Result = new List<string>();
            l_Now.Clear();
            XmlDocument reader = new XmlDocument();
            // Load throws for a missing file or malformed XML, and nothing here catches it.
            reader.Load(fileName);
            l_Result = OutputNode(reader);
            return l_Result;

        }
        #endregion 获取node


        /// <summary>
        /// Appends records of four strings (name, value, flag, flag) to l_Result from XPath queries
        /// run relative to xn. nsp must map the prefix a used by those queries.
        /// </summary>
        public static void GetTable(XmlNode xn, XmlNamespaceManager nsp, List<string> l_Result)
        {
            string semicolon;
            // name() compares the qualified name as text, so this matches only elements written
            // with the literal prefix a.
            XmlNodeList nl = xn.SelectNodes("./*[name() ='a:off']/@x", nsp);
            if (nl.Count > 0)
            {
                l_Result.Add("格式：x");
                l_Result.Add(nl[0].Value);
                l_Result.Add("表格大小列1");
                l_Result.Add("表格大小列1");
            }
            //表格大小
            semicolon = "格式："; //存放结果的字符串
            // Each query keeps only the first match, nl[0]; any later matches are ignored.
            nl = xn.SelectNodes(".//a:chOff/@x", nsp);
            if (nl.Count > 0)
            {
                semicolon = semicolon + nl[0].Value + "col";
            }
            nl = xn.SelectNodes(".//a:chOff/@y", nsp);
            if (nl.Count > 0)
            {
                semicolon = semicolon + "row" + nl[0].Value;
            }
            if (semicolon.Length > 0)
            {
                l_Result.Add("表格");
                l_Result.Add(semicolon);
                l_Result.Add("1");
                l_Result.Add("1");
            }
            semicolon = "两边框";
            nl = xn.SelectNodes(".//a:ext/@cx", nsp);

            if (nl.Count > 0)
            {
                l_Result.Add("两边框");
                l_Result.Add(semicolon);
                l_Result.Add("1");
                l_Result.Add("1");
            }

            // The arguments are pairs of string-table indices: a query, then the prefix placed
            // before its value. The record is added only when at least one query matched.
            semicolon = CollectValues(xn, nsp, 534, 600, 612, 688, 712, 786, 808, 890, 920, 1000, 1028, 1102, 1142, 1216);
            if (semicolon.Length > 0)
            {
                AddResult(l_Result, Lookup(1252), semicolon, Lookup(1264));
            }

            // Each node in this list yields at most one record. semicolon is reset per node so no
            // value carries over between them.
            XmlNodeList nodeList = xn.SelectNodes(Lookup(1284), nsp);
            for (int i = 0; i < nodeList.Count; i++)
            {
                semicolon = "";
                nl = nodeList[i].SelectNodes(Lookup(1340), nsp);
                if (nl.Count > 0)
                {
                    semicolon = semicolon + Lookup(1352) + nl[0].Value;
                    AddResult(l_Result, Lookup(1362), semicolon, Lookup(1372));
                }
            }

            // Every query below runs relative to one group node, so each group produces its own
            // records in a fixed order.
            XmlNodeList groupNodes = xn.SelectNodes(Lookup(1390), nsp);
            for (int j = 0; j < groupNodes.Count; j++)
            {
                semicolon = CollectValues(groupNodes[j], nsp, 1416, 1440, 1494, 1514, 1562, 1584);
                if (semicolon.Length > 0)
                {
                    AddResult(l_Result, Lookup(1636), semicolon, Lookup(1650));
                }

                // For example, 1672 is the query and 1738 the prefix for its value, and so on
                // along the list in pairs.
                semicolon = CollectValues(groupNodes[j], nsp,
                    1672, 1738, 1750, 1826, 1850, 1924, 1946, 2028, 2058, 2138, 2166, 2242, 2280, 2358,
                    2398, 2474, 2516, 2594, 2638, 2736, 2782, 2878, 2922, 3018, 3062, 3156);
                if (semicolon.Length > 0)
                {
                    AddResult(l_Result, Lookup(3200), semicolon, Lookup(3222));
                }

                semicolon = "";
                nl = groupNodes[j].SelectNodes(Lookup(3252), nsp);
                if (nl.Count > 0)
                {
                    semicolon = nl[0].Value;
                    AddResult(l_Result, Lookup(3318), semicolon, Lookup(3332));
                }

                semicolon = "";
                nl = groupNodes[j].SelectNodes(Lookup(3354), nsp);
                if (nl.Count > 0)
                {
                    semicolon = nl[0].Value;
                    AddResult(l_Result, Lookup(3408), semicolon, Lookup(3420));
                }

                // nodeList is reused here because the loop over the earlier node list has already
                // finished.
                nodeList = groupNodes[j].SelectNodes(Lookup(3440), nsp);
                for (int k = 0; k < nodeList.Count; k++)
                {
                    // Several prefix indices and the record name and flag match those used for the
                    // group above, so these records carry the same labels.
                    semicolon = CollectValues(nodeList[k], nsp,
                        3466, 1738, 3532, 1826, 3608, 1924, 3682, 2028, 3764, 2138, 3844, 2242, 3920, 2358,
                        3998, 2474, 4074, 2594, 4152, 2736, 4250, 2878, 4346, 4442, 4486, 3156);
                    if (semicolon.Length > 0)
                    {
                        AddResult(l_Result, Lookup(3200), semicolon, Lookup(3222));
                    }

                    semicolon = CollectValues(nodeList[k], nsp, 4580, 4632, 4642, 4700);
                    if (semicolon.Length > 0)
                    {
                        AddResult(l_Result, Lookup(4712), semicolon, Lookup(4722));
                    }

                    semicolon = CollectValues(nodeList[k], nsp, 4740, 4834, 4860, 4954, 4988, 5060, 5072, 5148);
                    if (semicolon.Length > 0)
                    {
                        AddResult(l_Result, Lookup(5198), semicolon, Lookup(5210));
                    }

                    semicolon = CollectValues(nodeList[k], nsp, 5230, 5284, 5324, 5402, 5418, 5508, 5536, 4954, 5626, 5060, 5694, 5148);
                    if (semicolon.Length > 0)
                    {
                        AddResult(l_Result, Lookup(5766), semicolon, Lookup(5778));
                    }

                    semicolon = "";
                    nl = nodeList[k].SelectNodes(Lookup(5798), nsp);
                    if (nl.Count > 0)
                    {
                        // InnerText is used instead of Value, so an element match contributes all
                        // of its descendant text joined together.
                        semicolon = nl[0].InnerText;
                        AddResult(l_Result, Lookup(5838), semicolon, Lookup(5850));
                    }
                }
            }
        }

        /// <summary>
        /// Resolves a position in LookupStrings.StringTable to its string; the integers passed
        /// around this class are positions in that table.
        /// </summary>
        private static string Lookup(int index)
        {
            return LookupStrings.StringTable.GetString(index);
        }

        /// <summary>
        /// 依次查询节点，找到时把前缀和值拼接到结果中
        /// </summary>
        private static string CollectValues(XmlNode node, XmlNamespaceManager nsp, params int[] queryAndPrefix)
        {
            string semicolon = "";
            // Steps two at a time, and i + 1 < Length drops a trailing unpaired entry. For (q1,
            // p1, q2, p2) with only q2 matching, the result is p2 followed by the value.
            for (int i = 0; i + 1 < queryAndPrefix.Length; i += 2)
            {
                XmlNodeList nl = node.SelectNodes(Lookup(queryAndPrefix[i]), nsp);
                if (nl.Count > 0)
                {
                    // Values are joined with no separator other than the prefix strings
                    // themselves.
                    semicolon = semicolon + Lookup(queryAndPrefix[i + 1]) + nl[0].Value;
                }
            }
            return semicolon;
        }

        /// <summary>
        /// Keeps the same four-entry layout as the literal records in GetTable, with the flag
        /// written in both the third and fourth slots.
        /// </summary>
        private static void AddResult(List<string> l_Result, string name, string value, string flag)
        {
            l_Result.Add(name);
            l_Result.Add(value);
            l_Result.Add(flag);
            l_Result.Add(flag);
        }

        #region 读取文件数据到DB数组
        /// <summary>
        /// 读取文件数据
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static byte[] ReadFileData(string fileName)
        {
            byte[] buf = null;
            FileStream fs = null;
            try
            {
                // FileShare.ReadWrite allows opening a file that another process still has open
                // for writing.
                fs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                // The cast to int limits the buffer to files shorter than int.MaxValue bytes.
                int fileLength = (int)fs.Length;
                buf = new byte[fileLength];
                fs.Read(buf, 0, fileLength);
            }
            finally
            {
                fs.Close();
                fs = null;
            }
            return buf;
        }

        /// <summary>
        /// 用文件数据保存到Sqlite数据库中
        /// </summary>
        /// <param name="buf"></param>
        public static void SaveFileDataToDB(byte[] buf)
        {
            // Always overwrites the FileData of the row with FileId 1. If no such row exists,
            // nothing is written.
            string sqlStr = "update test set FileData = @FileData where FileId = 1";
            sqliteCon = new SQLiteConnection("Data Source=" + System.Windows.Forms.Application.StartupPath + "\\Data\\SZDZDB.db3;Version=3;Password=YOUR_DB_PASSWORD");
            sqliteCon.SetPassword("YOUR_DB_PASSWORD");
            sqliteCon.Open();


            sqliteCom = sqliteCon.CreateCommand();
            sqliteCom.CommandText = sqlStr;

            // Bound as DbType.Binary so the bytes are stored as a blob rather than text.
            SQLiteParameter param1 = new SQLiteParameter("@FileData", DbType.Binary);
            param1.Value = buf;
            sqliteCom.Parameters.Add(param1);
            sqliteCom.ExecuteNonQuery();
            sqliteCon.Close();
        }
        public static byte[] ReadFileDataFormDB(int id, string fileName)
        {
            byte[] bFileData = null;
            // The row must match both id and name; when no row matches, the method returns null.
            string sQry = "select FileData from test where FileId = @FileId and AttachFileName = @AttachFileName";
            sqliteCon = new SQLiteConnection("Data Source=" + System.Windows.Forms.Application.StartupPath + "\\Data\\SZDZDB.db3;Version=3;Password=YOUR_DB_PASSWORD");
            sqliteCon.SetPassword("YOUR_DB_PASSWORD");
            sqliteCon.Open();
            sqliteCom = sqliteCon.CreateCommand();
            sqliteCom.CommandText = sQry;
            sqliteCom.Parameters.AddWithValue("@FileId", id);
            sqliteCom.Parameters.AddWithValue("@AttachFileName", fileName);
            sqliteCom.ExecuteNonQuery();

            //执行查询
            SQLiteDataReader sqliteReader = sqliteCom.ExecuteReader();

            if (sqliteReader.Read())
            {
                // If the column holds NULL, the value is DBNull and the cast to byte[] throws.
                bFileData = (byte[])sqliteReader["FileData"];
            }

            sqliteCon.Close();//关闭数据库 否则下一次失败
            return bFileData;
        }
        #endregion

        #region 获取标准答案文本

        /// <summary>
        /// fileType 0, 1 or 2 selects the spreadsheet, word-processing or presentation checker. The
        /// checker's list is cleared, filled with answer values from the database and then graded
        /// by Juge with examPaperSet as text. The returned list is that same list object. Any other
        /// fileType skips the checkers and Juge, leaving only the local list.
        /// </summary>
        public static List<StandardAnswer> Judge(string fileName, byte fileType, byte examPaperSet)
        {
            List<StandardAnswer> l_Result = new List<StandardAnswer>();

            try
            {
                List<StandardAnswer> l_sa = new List<StandardAnswer>();
                // Default instances keep all three variables non-null even when the switch does
                // not replace them.
                SpreadsheetMLFix SpreadsheetTestJuge = new SpreadsheetMLFix();
                WordprocessingMLFix WordprocessingMLFix = new WordprocessingMLFix();
                PresentationFix PresentationFix = new PresentationFix();
                if (File.Exists(fileName))
                {
                    switch (fileType)
                    {
                        case 0:
                            SpreadsheetTestJuge = new SpreadsheetMLFix(fileName);
                            // list_Answer is cleared before the answers are read so entries from
                            // an earlier grading do not remain.
                            SpreadsheetMLFix.list_Answer.Clear();
                            l_sa = SpreadsheetMLFix.list_Answer;
                            break;
                        case 1:
                            WordprocessingMLFix = new WordprocessingMLFix(fileName);
                            WordprocessingMLFix.list_Answer.Clear();
                            l_sa = WordprocessingMLFix.list_Answer;
                            break;
                        case 2: //ppt答案比较
                            PresentationFix = new PresentationFix(fileName);
                            PresentationFix.list_Answer.Clear();
                            l_sa = PresentationFix.list_Answer;
                            break;
                    }

                    SQLiteDataReader sqliteReader = null;
                    try
                    {
                        #region 标准答案读入

                        sqliteCon = new SQLiteConnection("Data Source=" + System.Windows.Forms.Application.StartupPath + "\\Data\\SZDZDB.db3;Version=3;Password=YOUR_DB_PASSWORD");
                        sqliteCon.SetPassword("YOUR_DB_PASSWORD");
                        sqliteCon.Open();

                        string sAnswerFile = "";
                        // Reads only the first matching row, so when several answer files match,
                        // the first one returned wins.
                        string sQry = "select AttachFileName from test where SectionId = @SectionId and FileId = 1 and AttachFileName like @FileType"; //从数据库中读取标答文件
                        sqliteCom = sqliteCon.CreateCommand();
                        sqliteCom.CommandText = sQry;
                        sqliteCom.Parameters.AddWithValue("@SectionId", examPaperSet);
                        // The byte is appended to "%", giving %0, %1 or %2. LIKE then matches any
                        // AttachFileName ending in that digit.
                        sqliteCom.Parameters.AddWithValue("@FileType", "%" + fileType);
                        //执行查询
                        sqliteReader = sqliteCom.ExecuteReader();

                        if (sqliteReader.Read())
                        {
                            sAnswerFile = sqliteReader["AttachFileName"].ToString();
                        }

                        //权威文件属性
                        sQry = "select Value,ErrorHint from SZDZDBKeyS where Command = '文件属性' and IsOfficialFile_12 = 1  and BaseFileName = @BaseFileName";
                        // The reader must be closed before the same command runs another query.
                        if (!sqliteReader.IsClosed)
                        {
                            sqliteReader.Close();
                        }
                        sqliteCom.CommandText = sQry;
                        // Clearing the parameters removes @SectionId and @FileType, which the
                        // second query does not use.
                        sqliteCom.Parameters.Clear();
                        sqliteCom.Parameters.AddWithValue("@BaseFileName", sAnswerFile);
                        sqliteReader = sqliteCom.ExecuteReader();
                        while (sqliteReader.Read())
                        {
                            StandardAnswer instance = new StandardAnswer();
                            try
                            {
                                // If Parse throws, Value becomes 0 and ErrorHint stays null,
                                // because it is assigned only after a successful parse.
                                instance.Value = double.Parse(sqliteReader["Value"].ToString());
                                instance.ErrorHint = sqliteReader["ErrorHint"].ToString();
                            }
                            catch
                            {
                                instance.Value = 0;
                            }
                            // Rows are appended in query order, and all of them are in place
                            // before Juge runs below.
                            l_sa.Add(instance);
                        }

                        switch (fileType)
                        {
                            case 0:
                                SpreadsheetTestJuge.Juge(examPaperSet.ToString());
                                // The suffix is added after grading, so the deletion further down
                                // targets xmlBasePath with this subfolder appended.
                                xmlBasePath += "\\xl";
                                break;
                            case 1:
                                WordprocessingMLFix.Juge(examPaperSet.ToString());
                                xmlBasePath += "\\word";
                                break;
                            case 2: //ppt答案比较
                                PresentationFix.Juge(examPaperSet.ToString());
                                xmlBasePath += "\\ppt";
                                break;
                        }
                        #endregion
                    }
                    catch
                    {
                        // Any failure while reading answers or grading appends one entry with
                        // result 3 and keeps the entries already added.
                        StandardAnswer instance = new StandardAnswer();
                        instance.Value = 0;
                        instance.result = 3;
                        instance.ErrorHint = "答案文件   " + fileName + "   不存在或损坏";
                        l_sa.Add(instance);
                    }
                    finally
                    {
                        if (sqliteReader != null && !sqliteReader.IsClosed)
                        {
                            sqliteReader.Close();
                        }
                        if (sqliteCon != null)
                        {
                            sqliteCon.Close();
                        }
                    }
                }
                else
                {
                    StandardAnswer instance = new StandardAnswer();
                    instance.Value = 0;
                    instance.result = 3;
                    instance.ErrorHint = "答案文件   " + fileName + "   不存在或损坏";
                    l_sa.Add(instance);
                }
                l_Result = l_sa;
                //判卷结束后删除文件夹
                DirectoryDeleted(xmlBasePath);
                return l_Result;
            }
            catch
            {
                // An exception outside the inner handling returns the list as it stood, which is
                // still the initial empty list.
                return l_Result;
            }
        }
        public enum Answer_CellStyleEnum { a_iststyle = 0, b_istyle = 1, c_istyle = 2, d_irststyle = 3 }
        /// <summary>
        /// 标准答案的类
        /// </summary>
        public class StandardAnswer
        {
            /// <summary>
            /// Parsed from the Value column, or 0 when parsing fails or on the error paths.
            /// </summary>
            public double Value;
            public string ErrorHint;//判卷结果提示
            /// <summary>
            /// Set to 3 by Judge's error paths; other values are not assigned in this class.
            /// </summary>
            public int result;
        }
        #endregion

        #region 删除文件夹
        /// <summary>
        /// 删除文件夹及其中的所有内容
        /// </summary>
        /// <param name="Path"></param>
        /// <returns></returns>
        public static bool DirectoryDeleted(string Path)
        {
            // Returns false for a null or empty path or for any exception, and true when the
            // directory is absent or was removed.
            try
            {
                if (string.IsNullOrEmpty(Path))
                {
                    return false;
                }
                if (!Directory.Exists(Path))
                {
                    return true;
                }
                // Contents go first because Directory.Delete without the recursive flag only
                // removes an empty directory.
                DeleteDirectoryContents(Path);
                // DeleteDirectoryContents also deletes the directory itself when it succeeds, so
                // it is usually already gone here.
                if (!Directory.Exists(Path))
                {
                    return true;
                }
                Directory.Delete(Path);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Works bottom-up: it recurses into each subdirectory, then deletes the files, then the
        /// directory itself. Exceptions are swallowed, so deletion can be partial and the caller
        /// checks again whether the directory exists.
        /// </summary>
        private static void DeleteDirectoryContents(string dirPath)
        {
            DirectoryInfo dir = new DirectoryInfo(dirPath);
            DirectoryInfo[] subDirs = dir.GetDirectories();
            try
            {
                for (int i = 0; i < subDirs.Length; i++)
                {
                    // Setting Normal clears flags such as ReadOnly that would otherwise block the
                    // deletion.
                    subDirs[i].Attributes = FileAttributes.Normal;
                    // The path is extended for the recursive call and trimmed back after it. For
                    // example, C:\t becomes C:\t\xl for the call and returns to C:\t, ready for
                    // the next sibling.
                    dirPath = dirPath + "\\" + subDirs[i].Name;
                    DeleteDirectoryContents(dirPath);
                    dirPath = dirPath.Substring(0, dirPath.LastIndexOf("\\"));
                }
                try
                {
                    FileInfo[] files = dir.GetFiles();
                    foreach (FileInfo file in files)
                    {
                        file.Attributes = FileAttributes.Normal;
                        File.Delete(dir + "\\" + file.Name);
                    }
                    // Deletes the directory this call was given, once its files and subdirectories
                    // have been removed.
                    Directory.Delete(dirPath);
                }
                catch (Exception)
                {
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion
    }

}
