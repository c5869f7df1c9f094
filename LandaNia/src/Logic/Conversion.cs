/*
 * Turns HTML into a CDO MIME message with its local files embedded as related parts, moves the
 * local files an HTML page links to into a resource folder while rewriting those links, and
 * converts between bytes and hex text. Both resource movers get their links from
 * Helpers.GetAllLinksFromHTML and rewrite them with plain string replacement, so every occurrence
 * of a link's text in the HTML changes, not just the attribute that held it. The second mover
 * records each file it copies in the static CreatedFiles list, which all callers share, and
 * DeleteCreatedFiles later deletes those files and empties the list.
 */
using System;
using System.Text;
using System.Collections;
using System.IO;

namespace LandaNia.Logic
{
    public class Conversion
    {
        /// <summary>
        /// Full paths of files copied by the four-argument MoveHTMLResources; a path stays listed,
        /// and later calls do not copy it again, until DeleteCreatedFiles runs.
        /// </summary>
        public static ArrayList CreatedFiles = new ArrayList();

        /// <summary>
        /// Converts the HTML to MHTML and embeds 
        /// all the local resources
        /// </summary>
        /// <param name="HTML">HTML</param>
        /// <param name="config">CDO configuration of the message</param>
        /// <param name="toAddresses">Recipients of the message</param>
        public static CDO.Message ConvertHTML2MHTML(string HTML, CDO.Configuration config, string[] toAddresses)
        {
            CDO.Message message = new CDO.MessageClass();

            message.Configuration = config;
            message.MimeFormatted = true;
            // A single recipient whose address contains "hotmail.com" gets an ISO-8859-1 body with
            // the default transfer encoding; any other set of recipients gets UTF-8 with
            // quoted-printable.
            if (toAddresses.Length == 1 && toAddresses[0].IndexOf("hotmail.com") > -1)
            {
                message.BodyPart.Charset = "iso-8859-1";
            }
            else
            {
                message.BodyPart.Charset = "utf-8";
                message.BodyPart.ContentTransferEncoding = "quoted-printable";
            }			

            IList links = Helpers.GetAllLinksFromHTML(HTML);
            Hashtable containedPaths = new Hashtable();

            string filePath = "";

            string partName;
            // Each link that resolves to an existing local file is attached as a related body part
            // named after the table's current size, so the first gets "part0" and the next
            // "part1"; the table maps the link text to that name.
            foreach (string link in links)
            {
                filePath = PathEx.ConvertFromUri2NormalLink(link);
                if (File.Exists(filePath)) 
                {
                    partName = "part" + containedPaths.Count.ToString();

                    if (!containedPaths.Contains(filePath))
                    {
                        message.AddRelatedBodyPart(filePath, partName, CDO.CdoReferenceType.cdoRefTypeId, null, null);
                        containedPaths.Add(link, partName);
                    }
                }
            }
            // Every occurrence of each attached link in the HTML becomes "cid:" plus its part
            // name, so the first attached file's link becomes "cid:part0" and the HTML points at
            // the embedded part.
            foreach (string containedPath in containedPaths.Keys) 
            {
                HTML = HTML.Replace(containedPath, "cid:" + containedPaths[containedPath]);		
            }

            message.HTMLBody = HTML;

            return message;
        }

        /// <summary>
        /// Copies every existing local file the HTML links to into fullResourcePath, rewrites those
        /// links to relResourcesPath plus the file name, removes img tags whose local file is
        /// missing, and then deletes the files in that folder that no link used.
        /// </summary>
        public static void MoveHTMLResources(ref string html, string fullResourcePath, string relResourcesPath)
        {
            IList links = Helpers.GetAllLinksFromHTML(html);
            if (!relResourcesPath.EndsWith("\\"))
            {
                relResourcesPath += "\\";
            }
            string normalResourcePath = PathEx.ConvertFromUri2NormalLink(fullResourcePath);

            if (!normalResourcePath.EndsWith("\\"))
            {
                normalResourcePath += "\\";
            }

            // The folder is listed before any copying, so files copied during this call are never
            // candidates for the deletion at the end.
            string[] allResourcesInPath = Directory.GetFiles(fullResourcePath);
            ArrayList alreadyUsedOrFoundFiles = new ArrayList();

            string newFileName = "";

            foreach (string link in links)
            {
                // Links that are not absolute URIs fail to parse and are skipped, as are URIs with
                // any scheme other than file.
                Uri testUri = null;
                try
                {
                    testUri = new Uri(link);
                }
                catch {}
				
                // is a local file?
                if (testUri != null
                    && testUri.Scheme == "file")  
                {
                    string filePath = PathEx.ConvertFromUri2NormalLink(link);
                    if (File.Exists(filePath))
                    {
                        FileInfo oldFileInfo = new FileInfo(filePath);						
                        newFileName = normalResourcePath + oldFileInfo.Name;
                        string oldFileNameWithoutExtension = Helpers.GetFileNameWithoutExtension(oldFileInfo.Name);
                        // If the copy fails, the exception is swallowed and the link stays
                        // unchanged, but the source name is still recorded below.
                        try 
                        {
                            // A file already in the resource folder is left in place; otherwise a
                            // name clash gets a new name from Helpers.GetNewFile before copying,
                            // so an existing resource is not overwritten.
                            if (!newFileName.Equals(filePath))
                            {
                                if (File.Exists(newFileName))
                                {
                                    newFileName = Helpers.GetNewFile(normalResourcePath, oldFileNameWithoutExtension, oldFileInfo.Extension);
                                }
                                File.Copy(oldFileInfo.FullName, newFileName, true);
                            }
                            FileInfo newFileInfo = new FileInfo(newFileName);
                            html = html.Replace(link, relResourcesPath + newFileInfo.Name);
                        }
                        catch (Exception) {}

                        // The source file's name, not the name of a renamed copy, is what keeps a
                        // folder file from being deleted.
                        alreadyUsedOrFoundFiles.Add(new FileInfo(filePath).Name);
                    }
                    else
                    {
                        DeleteTagsWithSpecifiedText(ref html, link);
                    }
                }
            }
            
            // Deletion failures are ignored, so a locked file simply stays.
            foreach (string fileName in allResourcesInPath)
            {
                if (!alreadyUsedOrFoundFiles.Contains(new FileInfo(fileName).Name))
                {
                    try
                    {
                        File.Delete(fileName);
                    }
                    catch {}
                }
            }
        }

        /// <summary>
        /// Removes every img tag whose text contains tagsWithText; the text is regex-escaped so
        /// that characters such as '.' or '?' in a path match literally, and an empty string
        /// returns at once.
        /// </summary>
        private static void DeleteTagsWithSpecifiedText(ref string html, string tagsWithText)
        {
            if (tagsWithText == "")
            {
                return;
            }
            tagsWithText = System.Text.RegularExpressions.Regex.Escape(tagsWithText);

            System.Text.RegularExpressions.Regex rx = new System.Text.RegularExpressions.Regex("<img[^>]*?"+tagsWithText+"[^>]*?>", 
                System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Multiline);
            System.Text.RegularExpressions.MatchCollection matches = rx.Matches(html);
            foreach (System.Text.RegularExpressions.Match m in matches)
            {
                html = html.Replace(m.Value, "");
            }
        }

        /// <summary>
        /// Copies files linked relative to the old HTML location into the resource folder beside
        /// the new HTML location and rewrites the links to relativePathOfResources plus the file
        /// name.
        /// </summary>
        public static void MoveHTMLResources(ref string html, string oldPathOfHTML, string newPathOfHTML, string relativePathOfResources)
        {
            IList links = Helpers.GetAllLinksFromHTML(html);
            // Keeps the old HTML path up to and including its last backslash, so "C:\docs\a.htm"
            // gives "C:\docs\"; an empty path gives an empty folder.
            string oldNormalPathOfHTML = oldPathOfHTML.Length > 0 ? oldPathOfHTML.Substring(0, oldPathOfHTML.LastIndexOf(@"\") + 1) : "";
            oldNormalPathOfHTML = PathEx.ConvertFromUri2NormalLink(oldNormalPathOfHTML);

            // An empty relative path falls back to the new HTML folder itself.
            relativePathOfResources = relativePathOfResources == "" ? newPathOfHTML : relativePathOfResources;
            string newResourcePath = Path.Combine(newPathOfHTML, relativePathOfResources);
            string oldFilePath = "";
            string newFilePath = "";

            foreach (string link in links)
            {
                // change / into \
                oldFilePath = Path.Combine(oldNormalPathOfHTML, link.Replace(@"/", @"\"));
                
                if (File.Exists(oldFilePath))
                {
                    FileInfo oldFileInfo = new FileInfo(oldFilePath);
                    // The file name is appended directly, so newResourcePath must end with a
                    // separator for the copy to land inside the folder.
                    newFilePath = newResourcePath + oldFileInfo.Name;
                    
                    // A file already created, possibly by an earlier call, is not copied again.
                    if (!CreatedFiles.Contains(newFilePath))
                    {
                        if (!oldFilePath.Equals(newFilePath))
                        {
                            File.Copy(oldFilePath, newFilePath, true);
                        }
                        CreatedFiles.Add(newFilePath);
                    }
                    // The link is rewritten even when the copy was skipped because the path was
                    // already in CreatedFiles.
                    html = html.Replace(link, relativePathOfResources + oldFileInfo.Name);
                }
            }
        }

        /// <summary>
        /// Deletes every path recorded by MoveHTMLResources, ignoring failures, and clears the list
        /// even of files that could not be deleted.
        /// </summary>
        public static void DeleteCreatedFiles()
        {
            foreach (string fileName in CreatedFiles)
            {
                try
                {
                    File.Delete(fileName);
                }
                catch {}
            }
            CreatedFiles.Clear();
        }

        /// <summary>
        /// Byte Array To Hex String
        /// </summary>
        /// <param name="bytes"></param>
        public static string ByteArrayToHexString(byte[] bytes) 
        {           
            byte	loByte	= 0;
            int		index	= 0;

            // Null or empty input returns null rather than an empty string.
            if (bytes == null || bytes.Length <= 0)
            {
                return null;
            }

            string[] digits = new string[] {"0", "1", "2", "3", "4", "5", "6", "7", "8", "9", "A", "B", "C", "D", "E", "F"};

            StringBuilder result = new StringBuilder(bytes.Length * 2);

            // Each byte gives two uppercase digits, high nibble first: 0x3C masks to 0x30 and
            // shifts to 3 for "3", then masks to 0x0C for "C", giving "3C".
            for(; index < bytes.Length; index++)
            {
                loByte = (byte) (bytes[index] & 0xF0);
                loByte >>= 4;
                loByte &= 0x0F;

                result.Append(digits[loByte]);
                loByte = (byte) (bytes[index] & 0x0F);
                result.Append(digits[loByte]);
			}
            return result.ToString();
        }

        /// <summary>
        /// Converts hex string to byte array
        /// </summary>
        /// <param name="hexString"></param>
        public static byte[] HexStringToByteArray(string hexString) 
        {
            // Null or odd-length input returns null; an empty string gives an empty array.
            if (hexString == null || hexString.Length % 2 != 0)
            {
                return null;
            }

            byte[] result = new byte[hexString.Length / 2];

            for(int index = 0; index < result.Length; index++)
            {
                // Each pair is the high digit times 16 plus the low digit, so "3C" gives 3 * 16 +
                // 12 = 60.
                result[index] = (byte)(ConvertHexToDigit(hexString[index*2]) * 16 + ConvertHexToDigit(hexString[index*2+1]));
            }
            return result;
        }

        /// <summary>
        /// Only '0'-'9' and uppercase 'A'-'F' are recognised; any other character, lowercase hex
        /// included, yields 0, so "3c" converts to 48.
        /// </summary>
        private static int ConvertHexToDigit(char hex) 
        {
            int value = 0;

            switch(hex) 
            {
                case '0':
                    value = 0;
                    break;
                case '1':
                    value = 1;
                    break;
                case '2':
                    value = 2;
                    break;
                case '3':
                    value = 3;
                    break;
                case '4':
                    value = 4;
                    break;
                case '5':
                    value = 5;
                    break;
                case '6':
                    value = 6;
                    break;
                case '7':
                    value = 7;
                    break;
                case '8':
                    value = 8;
                    break;
                case '9':
                    value = 9;
                    break;
                case 'A':
                    value = 10;
                    break;
                case 'B':
                    value = 11;
                    break;
                case 'C':
                    value = 12;
                    break;
                case 'D':
                    value = 13;
                    break;
                case 'E':
                    value = 14;
                    break;
                case 'F':
                    value = 15;
                    break;
            }
            return value;
        }

    }
}
