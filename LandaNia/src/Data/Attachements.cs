/*
 * Typed list of Attachement objects stored in CollectionBase's InnerList. Add, Remove and the
 * indexer setter each raise CollectionChanged after the list is updated, while reads and lookups
 * raise nothing.
 */
namespace LandaNia.Data
{
    using System;
    using System.Collections;

    public class Attachements : System.Collections.CollectionBase
    {
        public event System.EventHandler CollectionChanged;
        
        public Attachements()
            : base()
        {
        }

        public int Add(Attachement att)
        {
            int index = this.InnerList.Add(att);
			
			// Raised after the item is stored, so handlers already see it in the list.
			this.OnCollectionChanged();
			
			return index;
        }
        
        public void Remove(Attachement att)
        {
			this.InnerList.Remove(att);

			this.OnCollectionChanged();
        }

        public int IndexOf(Attachement att)
        {
            return (this.InnerList.IndexOf(att));
        }

        public bool Contains(Attachement att)
        {
            return (this.InnerList.Contains(att));
        }

        public Attachement this[int index]
        {
            get
            {
                // Index must be within 0..Count-1 or ArrayList throws ArgumentOutOfRangeException.
                return ((Attachement)this.InnerList[index]);
            }
            set
            {
                this.InnerList[index] = value;

                this.OnCollectionChanged();			
            }
        }
        
		private void OnCollectionChanged()
		{
			// Skips raising when no handler is subscribed.
			if (this.CollectionChanged != null)
			{
				this.CollectionChanged(this, new EventArgs());
            }
        }
    }
}
