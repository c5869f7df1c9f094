using System;
using System.Windows.Forms;
using LandaNia.Logic;

namespace LandaNia.UI.DataLoadeFRMS.DataStorageAdapterAdjusters
{
	/// <summary>
	/// Base of the controls that let the user set what a data storage adapter needs (file,
	/// sheet, server, table). The controls show the adapter's settings; SaveDSAConfig writes the
	/// entered values back into the same adapter object.
	/// </summary>
	public abstract class DataStorageAdapterAdjuster : System.Windows.Forms.UserControl
	{
		#region Fields

		public event EventHandler InfoValidChanged;

		private DataStorageAdapter m_DataStorageAdapter = null;
		private bool m_MustDBExist = true;
		private bool m_InfoValid = false;

		#endregion

		#region Properties

		/// <summary>
		/// The adapter being adjusted. Setting it shows its settings in the controls.
		/// </summary>
		public DataStorageAdapter DataStorageAdapter
		{
			get { return m_DataStorageAdapter; }
			set
			{
				m_DataStorageAdapter = value;
				ShowDSAConfig();
				CheckInfoValid();
			}
		}

		/// <summary>
		/// True (the default) when the entered database file must exist already.
		/// </summary>
		public bool MustDBExist
		{
			get { return m_MustDBExist; }
			set
			{
				m_MustDBExist = value;
				CheckInfoValid();
			}
		}

		/// <summary>
		/// True when the controls hold everything the adapter needs to load its data.
		/// </summary>
		public bool InfoValid
		{
			get { return m_InfoValid; }
		}

		#endregion

		#region Methods

		/// <summary>
		/// Writes the entered values into DataStorageAdapter.
		/// </summary>
		public abstract void SaveDSAConfig();

		/// <summary>
		/// Fills the controls from DataStorageAdapter.
		/// </summary>
		protected abstract void ShowDSAConfig();

		/// <summary>
		/// Tells whether the controls hold everything the adapter needs.
		/// </summary>
		protected abstract bool IsInfoValid();

		/// <summary>
		/// Recomputes InfoValid and raises InfoValidChanged when it changed.
		/// </summary>
		protected void CheckInfoValid()
		{
			bool valid = m_DataStorageAdapter != null && IsInfoValid();
			if (valid != m_InfoValid)
			{
				m_InfoValid = valid;
				if (InfoValidChanged != null)
					InfoValidChanged(this, new EventArgs());
			}
		}

		protected void Control_TextChanged(object sender, System.EventArgs e)
		{
			CheckInfoValid();
		}

		#endregion
	}
}
