/*
 * Typed list of BlockField objects held in CollectionBase's InnerList; unlike Attachements it
 * raises no change event, so Add, Remove and indexer writes notify no one.
 */
namespace LandaNia.Data
{
    using System;
    using System.Collections;

    public class BlockFields : System.Collections.CollectionBase
    {
        public BlockFields()
            : base()
        {
        }

        public int Add(BlockField blockField)
        {
            // Returns the zero-based slot the item was put in, which equals Count before the call.
            return (this.InnerList.Add(blockField));
        }
        
        public void Remove(BlockField blockField)
        {
            this.InnerList.Remove(blockField);
        }

        public int IndexOf(BlockField blockField)
        {
            return (this.InnerList.IndexOf(blockField));
        }

        public BlockField this[int index]
        {
            get
            {
                return ((BlockField)this.InnerList[index]);
            }
            set
            {
                this.InnerList[index] = value;
            }
        }
    }
}
