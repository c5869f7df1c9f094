/*
 * Base for letter printers: it takes a Letter as the document, and PrintHTMLPage does nothing
 * here.
 */
using Microsoft.Win32;
using LandaNia.Logic;

namespace LandaNia.Data.SingleDocumentSenders
{
    public class HTMLPrinter : SingleDocumentSender
    {
        public HTMLPrinter(Letter letter) : base( letter )
        {

        }     

        public virtual void PrintHTMLPage( string htmlFile )
        {
        
        }
    }
}
