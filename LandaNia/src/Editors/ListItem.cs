/*
 * Pairs a display string with an arbitrary value for list controls, which show Text through
 * ToString.
 */
#region Using directives

using System;
using System.Data.OleDb;
using System.Windows.Forms;

#endregion

namespace LandaNia.Editors
{
    /// <summary>
    ///     Used to contain all ComboBoxItems containing values 
    ///     in a string format to coome.
    /// </summary>
    public class ListItem
    {
        private string m_Text;
        private object m_Value;

        public ListItem (string text, object value)
        {
            m_Text  = text;
            m_Value = value;
        }

        public ListItem() : this ("",null)
        {
        }

        public string Text { get { return m_Text; } set { m_Text = value; } }

        public object Value { get { return m_Value; } set { m_Value = value; } }

        public override string ToString()
        {
            return Text;
        }

        /// <summary>
        /// Two items of exactly the same runtime type are equal when their Values are equal,
        /// whatever their Text, so two items with Value 5 match; anything else uses reference
        /// equality.
        /// </summary>
        public override bool Equals(object obj)
        {
            if( obj != null && this.GetType().Equals(obj.GetType()))
            {
                return object.Equals(Value, ((ListItem)obj).Value);
            }
            return base.Equals (obj);
        }
    }
}
