using System;

namespace LandaNia
{
	/// <summary>
	/// This is used to read the parameters from the command line and any other variables.
	/// </summary>
	internal class MainParameters
	{
		/// <summary>
		/// Parsing happens once here, so the properties reflect only the arguments given at
		/// construction. A null array throws when the loop runs.
		/// </summary>
		public MainParameters(string[] args)
		{
			m_Args = args;
			ParseParameters();
		}

		private string[] m_Args = null;

		private string m_ProjectFile = "";
		public string ProjectFile
		{
			get { return m_ProjectFile; }
		}

		private string m_RecipientsFile = "";
		public string RecipientsFile
		{
			get { return m_RecipientsFile; }
		}


		private bool m_IsLorlelioFile = false;
		public bool IsLorlelioFile
		{
			get { return m_IsLorlelioFile; }
		}



		/// <summary>
		/// Reads the parameters from the command line.
		/// </summary>
		private void ParseParameters()
		{
			// Prefixes are matched case-sensitively, and only at the start of an argument.
			string cusFile = "LorlelioCusFile=";
			string recFile = "RecFile=";

			foreach (string parameter in m_Args)
			{
				// When several recipient arguments are given, the last one wins, and its prefix
				// sets IsLorlelioFile.
				if (parameter.StartsWith(recFile)) 
				{
					m_RecipientsFile = parameter.Substring(recFile.Length).Trim();
					m_IsLorlelioFile = false;
				}
				else if (parameter.StartsWith(cusFile))
				{
					m_RecipientsFile = parameter.Substring(cusFile.Length).Trim();
					m_IsLorlelioFile = true;
				}
				else 
				{
					// Any argument without a known prefix is taken as the project file, untrimmed.
					// The last such argument wins.
					m_ProjectFile = parameter;
				}
			}
		}

	}
}
