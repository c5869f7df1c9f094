// Stand-in support for the fax service stand-ins (FAXCOMLib, WinFax): the fax queue, kept as files
// in StubSettings.FaxOutboxFolder. A job is "<id>.job" ("name=value" lines, Status=Pending, Sending
// or Failed) beside its rendered document "<id>.html" (or "<id><ext>" when the document was not an
// HTML print job); once transmitted the job file is renamed to "<id>.sent".
using System;
using System.Collections;
using System.Collections.Specialized;
using System.IO;

namespace Stubs
{
	internal static class FaxOutbox
	{
		/// <summary>Puts a job into the queue and returns its job number (one above the highest in the outbox).</summary>
		public static int AddJob(IDictionary values, string documentFile, string documentExtension)
		{
			string folder = StubSettings.FaxOutboxFolder;
			int jobId = 1;
			foreach (string file in Directory.GetFiles(folder))
			{
				int id;
				if (int.TryParse(Path.GetFileName(file).Split('.')[0], out id) && id >= jobId)
					jobId = id + 1;
			}
			File.Copy(documentFile, Path.Combine(folder, jobId + documentExtension));
			values["JobId"] = jobId.ToString();
			values["Document"] = jobId + documentExtension;
			values["Status"] = "Pending";
			WriteJob(JobFile(jobId), values);
			return jobId;
		}

		public static string JobFile(int jobId)
		{
			return Path.Combine(StubSettings.FaxOutboxFolder, jobId + ".job");
		}

		public static OrderedDictionary ReadJob(string jobFile)
		{
			OrderedDictionary values = new OrderedDictionary();
			foreach (string line in File.ReadAllLines(jobFile))
			{
				int pos = line.IndexOf('=');
				if (pos > 0)
					values[line.Substring(0, pos)] = line.Substring(pos + 1);
			}
			return values;
		}

		public static void WriteJob(string jobFile, IDictionary values)
		{
			StringWriter text = new StringWriter();
			foreach (DictionaryEntry entry in values)
				text.WriteLine(entry.Key + "=" + Convert.ToString(entry.Value).Replace("\r", " ").Replace("\n", " "));
			File.WriteAllText(jobFile, text.ToString());
		}
	}
}
