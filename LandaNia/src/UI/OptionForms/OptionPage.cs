/*
 * Base control for option pages: it keeps the owning options form, reads preferences through that
 * form, and carries a flag telling whether an option needs a restart to take effect.
 */
namespace LandaNia.UI.OptionForms
{
	/// <summary>
	/// Used for all forms under preferences
	/// </summary>
	public class OptionPage : System.Windows.Forms.UserControl
	{
		private LandaniaOptionsFRM m_BaseForm = null;
		private bool m_MustRestartForOptionToTakeEffect = false;

		public OptionPage(LandaniaOptionsFRM baseForm)
		{
			m_BaseForm = baseForm;
		}
		public OptionPage() : this(null)
		{
		}

		public LandaniaOptionsFRM BaseForm
		{
			get
			{
				return m_BaseForm;
			}
		}
		public LandaNia.Data.LandaniaPreferences Preferences
		{
			get
			{
				// This needs a base form, so after the parameterless constructor it throws
				// NullReferenceException.
				return m_BaseForm.Preferences;
			}
		}
		public bool MustRestartForOptionToTakeEffect
		{
			get
			{
				return m_MustRestartForOptionToTakeEffect;
			}
			set
			{
				m_MustRestartForOptionToTakeEffect = value;
			}
		}

	}
}
