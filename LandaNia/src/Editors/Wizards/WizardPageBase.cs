using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LandaNia.Editors.Wizards
{
	/// <summary>
	/// One page of a <see cref="WizardForm"/>. The wizard shows the page's Title, Description and
	/// HeaderImage in its header band above the page.
	/// </summary>
	public class WizardPageBase : System.Windows.Forms.Panel
	{
		private string m_Title = "";
		private string m_Description = "";
		private Image m_HeaderImage = null;
		private int m_Index = 0;
		private WizardForm m_WizardPageParent = null;

		public WizardPageBase()
		{
		}

		#region Properties

		[Category("Wizard")]
		public string Title
		{
			get { return m_Title; }
			set
			{
				m_Title = value;
				OnPageInfoChanged();
			}
		}

		[Category("Wizard")]
		public string Description
		{
			get { return m_Description; }
			set
			{
				m_Description = value;
				OnPageInfoChanged();
			}
		}

		[Category("Wizard")]
		public Image HeaderImage
		{
			get { return m_HeaderImage; }
			set
			{
				m_HeaderImage = value;
				OnPageInfoChanged();
			}
		}

		/// <summary>
		/// The page's position in its wizard. The wizard sets it when the page is added.
		/// </summary>
		[Category("Wizard")]
		public int Index
		{
			get { return m_Index; }
			set { m_Index = value; }
		}

		/// <summary>
		/// The wizard this page belongs to.
		/// </summary>
		[Category("Wizard")]
		public WizardForm WizardPageParent
		{
			get { return m_WizardPageParent; }
			set { m_WizardPageParent = value; }
		}

		#endregion

		/// <summary>
		/// Repaints the page and lets the wizard refresh its header when this is the page shown.
		/// </summary>
		protected virtual void OnPageInfoChanged()
		{
			Invalidate();
			if (m_WizardPageParent != null)
				m_WizardPageParent.RefreshHeader(this);
		}
	}
}
