using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace LandaNia.Editors.Wizards
{
	/// <summary>
	/// The closing page of a wizard: a welcome-style page with a hint at the bottom telling how
	/// to close the wizard.
	/// </summary>
	public class WizardFinalPage : WizardWelcomePage
	{
		private string m_FinishHintMessage = "";
		private bool m_FinishPage = true;

		public WizardFinalPage()
		{
		}

		[Category("Wizard")]
		public string FinishHintMessage
		{
			get { return m_FinishHintMessage; }
			set
			{
				m_FinishHintMessage = value;
				Invalidate();
			}
		}

		/// <summary>
		/// While true the Finish button is enabled when this page is shown, even when it is not
		/// the wizard's last page.
		/// </summary>
		[Category("Wizard")]
		public bool FinishPage
		{
			get { return m_FinishPage; }
			set
			{
				m_FinishPage = value;
				OnPageInfoChanged();
			}
		}

		protected override string BottomText
		{
			get { return m_FinishHintMessage; }
		}
	}
}
