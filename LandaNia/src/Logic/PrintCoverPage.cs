/*
 * Produces an HTML cover page for unsorted letters. If the template file at
 * GlobalVariables.PRINT_COVERPAGE_UNSORTEDLETTERS is missing, it is created from a resource. Its
 * [UnsortedLetters] placeholder is then filled with localized text, and the result is written to a
 * new temp .htm file whose path is returned.
 */
using System;

namespace LandaNia.Logic
{
    public class PrintCoverPage
    {
        public static string GetUnsortedCoverPage()
        {
            string htmlText = "";
            // The template is written only when no file exists, so a template already on disk is
            // kept across calls.
            if (!System.IO.File.Exists(GlobalVariables.PRINT_COVERPAGE_UNSORTEDLETTERS))
            {
                htmlText = LandaNia.Logic.ResLocator.GetPrintCoverPageUnsortedFile();
                System.IO.StreamWriter streamWriter = new System.IO.StreamWriter(
                    new System.IO.FileStream(GlobalVariables.PRINT_COVERPAGE_UNSORTEDLETTERS, System.IO.FileMode.Create, System.IO.FileAccess.ReadWrite));
                streamWriter.Write(htmlText);
                streamWriter.Close();
            }
            
            System.IO.StreamReader sr = new System.IO.StreamReader(
                System.IO.File.Open(GlobalVariables.PRINT_COVERPAGE_UNSORTEDLETTERS, 
                System.IO.FileMode.Open));

            htmlText = sr.ReadToEnd();
            sr.Close();

            htmlText = htmlText.Replace("[UnsortedLetters]", LandaNia.Logic.ResLocator.GetResStr(ResLocator.LogicResManager, "RES_SENDING_FaxCoverPageUnsortedLetters"));

            // Each call makes a new temp file and never deletes it; the caller owns the returned
            // path.
            string newfileName = LandaNia.Logic.PathEx.GetTempFileName(".htm");
            System.IO.StreamWriter sw = new System.IO.StreamWriter(newfileName);
            sw.Write(htmlText);
            sw.Flush();
            sw.Close();

            return newfileName;
        }
    }
}
