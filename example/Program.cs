using System;
using SOLSARIA.MyOpenXML;

// Example.exe FILE TYPE SET: grades FILE (TYPE 0 spreadsheet, 1 Word, 2 presentation) against
// answer set SET and prints every entry: index, result, Value, ErrorHint.
internal static class Program
{
    private static void Main(string[] args)
    {
        var answers = Common.Judge(args[0], byte.Parse(args[1]), byte.Parse(args[2]));
        for (int i = 0; i < answers.Count; i++)
        {
            Console.WriteLine(i + "\t" + answers[i].result + "\t" + answers[i].Value + "\t" + answers[i].ErrorHint);
        }
    }
}
