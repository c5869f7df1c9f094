using System;
using System.Reflection;
namespace LandaNia.Logic
{
    /// <summary>
    /// This class was made with the purpose of displaying
    /// properties of a certain object to the user, while 
    /// maintaining the possibility to the programmer to
    /// retrieve the actual object or a certain property of the object.
    /// 
    /// The .ToString function will always return how the object should
    /// be displayed to the user. The .Value property will return 
    /// the object the instance refers to.
    /// </summary>
    public class AlternateTextRepresentation
    {
        /// <summary>
        /// Holds the wrapped object; Equals compares only this value, never the displayed text.
        /// </summary>
        private object m_Value;
        private string m_PropertyName;
        PropertyInfo m_PInfo=null;
        private string m_Format;
        private string m_TextToDisplay;

        /// <summary>
        /// Creates an instance of this class
        /// </summary>
        /// <param name="value">The object to be displayed as another text</param>
        /// <param name="propertyName">Name of the property of the object to display instead of the complete object</param>
        /// <param name="format">Wrapes the property value with other text.
        /// The propertyValue should be refered to as {0}. Add text before
        /// and after the {0} to add text around the property value.</param>
        public AlternateTextRepresentation(object value, string propertyName, string format)
        {
            // The value must be set before CheckProperty, which reads its type; a null value with
            // a non-empty property name throws there.
            m_Value = value;
            CheckProperty(propertyName);
            m_Format = format;
            m_TextToDisplay = "";
        }
        /// <summary>
        /// Creates an instance of this class
        /// </summary>
        /// <param name="value">The object to be displayed as another text</param>
        /// <param name="propertyName">Name of the property of the object to display instead of the complete object</param>
        public AlternateTextRepresentation(object value, string propertyName)
            :this(value, propertyName, "{0}")
        {
        }
        /// <summary>
        /// Creates an instance of this class, that show the text beeing parsed rather than the object
        /// </summary>
        /// <param name="textToDisplay">What the .ToString() should return</param>
        /// <param name="value">The object that should be returned when calling .Value proptery</param>
        public AlternateTextRepresentation(string textToDisplay, object value)
            : this(value, "")
        {
            // Set after the chained constructors, which reset this text to empty; with no
            // property, ToString returns this text.
            m_TextToDisplay = textToDisplay;
        }

        /// <summary>
        /// Retrieves the name of the property wrapped with this class
        /// </summary>
        public string PropertyName
        {
            get
            {
                return m_PropertyName;
            }
        }
        /// <summary>
        /// Gets the text that will be displayed instead of the complete object
        /// </summary>
        public string TextToDisplay
        {
            get
            {
                return m_TextToDisplay;
            }
        }
        /// <summary>
        /// Retrieves the value of the object wrapped with this instance
        /// </summary>
        public object Value
        {
            get
            {
                return m_Value;
            }
        }
        /// <summary>
        /// Get a string representation of the object
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // With a property set but a null value, the display falls back to TextToDisplay, which
            // is empty unless the text constructor was used.
            if (m_PInfo != null && m_Value != null)
                return string.Format(m_Format, m_PInfo.GetValue(m_Value,null));
            return m_TextToDisplay;
        }
        public override bool Equals(object obj)
        {
            // Two wrappers are equal when they wrap equal values, whatever property or format they
            // show; a null value is never equal to anything. GetHashCode is not overridden to
            // match.
            return (obj != null && obj.GetType().Equals(GetType()) && m_Value!=null && m_Value.Equals(((AlternateTextRepresentation)obj).Value));
        }
        
        private void CheckProperty(string propName)
        {
            // An empty name means no property is shown. A null name differs from empty and goes on
            // to the property lookup.
            if (propName != "")
            {
                m_Value.GetType();
                m_PInfo = m_Value.GetType().GetProperty(propName);
                if (m_PInfo == null)
                {
                    // Fails at construction so a wrong property name shows up at once rather than
                    // at display time.
                    throw new Exception(propName + " is not a property of " + m_Value.GetType().Name);
                }
                m_PropertyName = propName;
            }
            else
            {
                m_PInfo = null;
                m_PropertyName = "";
            }
        }
    }
}
