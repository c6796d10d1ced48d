using System.Data.SQLite;
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SOLSARIA.Tests
{
    /// <summary>Seeds the answer database beside the runner, and writes Office files from raw parts.</summary>
    internal static class AnswerDb
    {
        public static void Exec(string sql, params object[] values)
        {
            var con = new SQLiteConnection("Data Source=" + Application.StartupPath + "\\Data\\SZDZDB.db3;Version=3;");
            con.Open();
            var com = con.CreateCommand();
            com.CommandText = sql;
            for (int i = 0; i < values.Length; i++)
            {
                com.Parameters.AddWithValue("@p" + i, values[i]);
            }
            com.ExecuteNonQuery();
            con.Close();
        }

        /// <summary>Empties both tables, then gives set SET of type TYPE the answer rows 0 to rows-1.</summary>
        public static void Seed(int set, int type, int rows)
        {
            Exec("delete from test");
            Exec("delete from SZDZDBKeyS");
            string name = "answer" + set + "_" + type;
            Exec("insert into test (FileId, SectionId, AttachFileName) values (1, @p0, @p1)", set, name);
            for (int i = 0; i < rows; i++)
            {
                Exec("insert into SZDZDBKeyS (Command, IsOfficialFile_12, BaseFileName, Value, ErrorHint) values ('文件属性', 1, @p0, @p1, @p2)", name, i, "item " + i);
            }
        }

        /// <summary>Writes a zip package at PATH from pairs of part name and content.</summary>
        public static string Package(string path, params string[] partsAndContents)
        {
            File.Delete(path);
            using (var zip = ZipFile.Open(path, ZipArchiveMode.Create))
            {
                for (int i = 0; i + 1 < partsAndContents.Length; i += 2)
                {
                    using (var w = new StreamWriter(zip.CreateEntry(partsAndContents[i]).Open(), new UTF8Encoding(false)))
                    {
                        w.Write(partsAndContents[i + 1]);
                    }
                }
            }
            return path;
        }
    }
}
