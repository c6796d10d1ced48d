/*
 * Exercises Common against the seeded answer database. One test stores a file's bytes and reads
 * them back by set number and attachment name, and the other grades a file that does not exist.
 * Both tests rewrite the same database file, so AnswerDb's assembly attribute keeps tests from
 * running in parallel.
 */
using System.IO;
using System.Windows.Forms;
using SOLSARIA.MyOpenXML;
using Xunit;

namespace SOLSARIA.Tests
{
    public class CommonTests
    {
        [Fact]
        public void AttachmentIsKeptInTheDatabase()
        {
            // Seed(1, 0, 0) leaves one test row with SectionId 1 and AttachFileName "answer1_0",
            // and no answer rows; the first assert below asks with that same pair.
            AnswerDb.Seed(1, 0, 0);
            string file = Path.Combine(Application.StartupPath, "attachment.bin");
            // The byte 250 is above 127, so a round trip that handled the data as text or signed
            // values would change it.
            File.WriteAllBytes(file, new byte[] { 1, 2, 3, 250 });

            byte[] read = Common.ReadFileData(file);
            Common.SaveFileDataToDB(read);

            Assert.Equal(new byte[] { 1, 2, 3, 250 }, Common.ReadFileDataFormDB(1, "answer1_0"));
            // A name with no matching row must give null, not an empty array.
            Assert.Null(Common.ReadFileDataFormDB(1, "another name"));
        }

        [Fact]
        public void JudgeOfAMissingFileGivesOneResult3Entry()
        {
            // Three answer rows are seeded, yet a file that cannot be opened must still collapse
            // to a single entry with result 3.
            AnswerDb.Seed(1, 0, 3);

            var answers = Common.Judge(Path.Combine(Application.StartupPath, "missing.xlsx"), 0, 1);

            Assert.Single(answers);
            Assert.Equal(3, answers[0].result);
        }
    }
}
