/*
 * Keeps a list of EmailAddress entries and raises CollectionChanged after each add, remove,
 * insert, indexer set or clear. Between BeginUpdate and EndUpdate, changes are only recorded, and
 * EndUpdate raises a single event for the whole batch.
 */
using System;
using System.Windows.Forms;

namespace LandaNia.Editors
{
	public class EmailAddresses : System.Collections.CollectionBase
	{
		public event EventHandler CollectionChanged;
		/// <summary>
		/// While true, OnCollectionChanged sets m_Changed instead of raising the event.
		/// </summary>
		private bool m_Updating=false;
		private bool m_Changed=false;

		#region Constructors and Destructors
		/// <summary>
		/// Initializes a new instance of EmailAddresses.
		/// </summary>
		public EmailAddresses()
		{
		}

		#endregion

		#region Methods

		public int Add(EmailAddress email)
		{
			// Calls OnCollectionChanged.
			int ret= base.InnerList.Add(email);
			OnCollectionChanged();
			return ret;
		}
	
		public void Remove(EmailAddress email)
		{
			// Calls OnCollectionChanged.
			base.InnerList.Remove(email);
			OnCollectionChanged();
		}
	
		public void RemoveAt(int index)
		{
			// Calls OnCollectionChanged through Remove.
			EmailAddress email = this[index];
			Remove(email);
		}

		public void Insert(int index, EmailAddress email)
		{
			// Calls OnCollectionChanged.
			base.InnerList.Insert(index, email);
			OnCollectionChanged();
		}
	
		protected override void OnClear() 
		{ 
			base.OnClear();
		}

		protected override void OnClearComplete() 
		{ 
			base.OnClearComplete();
			OnCollectionChanged();
		}

		public EmailAddress this[int index]
		{
			get { return (EmailAddress) base.InnerList[index]; }
			// The event is raised only after the entry has been replaced.
			set { base.InnerList[index] = value; OnCollectionChanged(); }
		}


		#endregion

		#region Event Handlers

		public void BeginUpdate()
		{
			this.m_Updating=true;
		}

		public void EndUpdate()
		{
			// The flag is a plain bool, not a counter, so the first EndUpdate ends the batch even
			// after two BeginUpdate calls. For example, three Adds inside one batch raise exactly
			// one event here.
			this.m_Updating=false;
			if(this.m_Changed)
			{
				this.m_Changed=false;
				OnCollectionChanged();
			}
		}

		private void OnCollectionChanged()
		{
			if(m_Updating)
			{
				this.m_Changed=true;
				return;
			}
			// Fire the collection event
			if(CollectionChanged!=null)
			{
				CollectionChanged(this,new System.EventArgs());
			}
		}
		#endregion

	}
}
