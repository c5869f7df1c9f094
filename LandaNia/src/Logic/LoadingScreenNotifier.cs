using System.Drawing;
using System.Windows.Forms;
using LandaNia.UI.LoadingMessageForms;

namespace LandaNia.Logic
{
	/// <summary>
	/// Shows a LoadingMessage while the caller works on, and hides it again.
	/// </summary>
	public class LoadingScreenNotifier
	{
		private LoadingMessage m_LoadingMessage = null;

		/// <summary>
		/// Shows the message centred on the screen and paints it at once, since the caller keeps
		/// the thread busy.
		/// </summary>
		public void CreateLoadingScreen(Image imgToShow, string messageToShow)
		{
			HideLoadingScreen();
			m_LoadingMessage = new LoadingMessage(imgToShow, messageToShow);
			m_LoadingMessage.StartPosition = FormStartPosition.CenterScreen;
			m_LoadingMessage.Show();
			m_LoadingMessage.Refresh();
		}

		public void HideLoadingScreen()
		{
			if (m_LoadingMessage != null)
			{
				m_LoadingMessage.Close();
				m_LoadingMessage.Dispose();
				m_LoadingMessage = null;
			}
		}
	}
}
