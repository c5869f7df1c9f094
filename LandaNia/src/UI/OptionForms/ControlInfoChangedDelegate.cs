/*
 * Handler signature passing a sender and a plain string message.
 */
using System.Xml.Serialization;

namespace LandaNia.UI.OptionForms
{
	public delegate void ControlInfoChangedDelegate(object sender, string message);
}
