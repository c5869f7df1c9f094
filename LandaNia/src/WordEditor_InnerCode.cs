/*
 * Holds the work-file index and builds the menus, hidden focus box and one-second focus timer.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Word = IxsaRex.WORD9.Interop;

using LandaNia.Logic;

namespace LandaNia
{
  public partial class WordEditor
  {
    /// <summary>
    /// Index into both m_TempWorkFile and m_TempPathName; LoadText keeps it below their count.
    /// </summary>
    private int fileToUse = 0;

    /// <summary>
    /// The company, recipient and document field menus created here are later copied into Word's
    /// context bars.
    /// </summary>
    private void InitializeComponent()
    {
      System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(WordEditor));
      this.components = new System.ComponentModel.Container();
      this.tmrCheckFocusWord = new System.Windows.Forms.Timer(this.components);
      this.contextMnuEditor = new System.Windows.Forms.ContextMenu();
      this.mnuCut = new System.Windows.Forms.MenuItem();
      this.mnuCopy = new System.Windows.Forms.MenuItem();
      this.mnuPaste = new System.Windows.Forms.MenuItem();
      this.menuItem4 = new System.Windows.Forms.MenuItem();
      this.mnuFont = new System.Windows.Forms.MenuItem();
      this.mnuOrderedList = new System.Windows.Forms.MenuItem();
      this.mnuUnorderedList = new System.Windows.Forms.MenuItem();
      this.menuItem7 = new System.Windows.Forms.MenuItem();
      this.mnuCompanyFields = new System.Windows.Forms.MenuItem();
      this.mnuRecipientFields = new System.Windows.Forms.MenuItem();
      this.mnuDocumentFields = new System.Windows.Forms.MenuItem();
      this.menuItem11 = new System.Windows.Forms.MenuItem();
      this.mnuObjectProperties = new System.Windows.Forms.MenuItem();
      this.focusControl = new System.Windows.Forms.TextBox();
      this.SuspendLayout();
      // 
      // contextMnuEditor
      // 
      this.contextMnuEditor.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuCut,
            this.mnuCopy,
            this.mnuPaste,
            this.menuItem4,
            this.mnuFont,
            this.mnuOrderedList,
            this.mnuUnorderedList,
            this.menuItem7,
            this.mnuCompanyFields,
            this.mnuRecipientFields,
            this.mnuDocumentFields,
            this.menuItem11,
            this.mnuObjectProperties});
      // 
      // mnuCut
      // 
      this.mnuCut.Index = 0;
      this.mnuCut.Text = "Cut";
      // 
      // mnuCopy
      // 
      this.mnuCopy.Index = 1;
      this.mnuCopy.Text = "Copy";
      // 
      // mnuPaste
      // 
      this.mnuPaste.Index = 2;
      this.mnuPaste.Text = "Paste";
      // 
      // menuItem4
      // 
      this.menuItem4.Index = 3;
      this.menuItem4.Text = "-";
      // 
      // mnuFont
      // 
      this.mnuFont.Index = 4;
      this.mnuFont.Text = "Font";
      // 
      // mnuOrderedList
      // 
      this.mnuOrderedList.Index = 5;
      this.mnuOrderedList.Text = "Ordered List";
      // 
      // mnuUnorderedList
      // 
      this.mnuUnorderedList.Index = 6;
      this.mnuUnorderedList.Text = "Unordered List";
      // 
      // menuItem7
      // 
      this.menuItem7.Index = 7;
      this.menuItem7.Text = "-";
      // 
      // mnuCompanyFields
      // 
      this.mnuCompanyFields.Index = 8;
      this.mnuCompanyFields.Text = "Company Fields";
      // 
      // mnuRecipientFields
      // 
      this.mnuRecipientFields.Index = 9;
      this.mnuRecipientFields.Text = "Recipient Fields";
      // 
      // mnuDocumentFields
      // 
      this.mnuDocumentFields.Index = 10;
      this.mnuDocumentFields.Text = "Document Fields";
      // 
      // menuItem11
      // 
      this.menuItem11.Index = 11;
      this.menuItem11.Text = "-";
      // 
      // mnuObjectProperties
      // 
      this.mnuObjectProperties.Index = 12;
      this.mnuObjectProperties.Text = "Object properties";
      this.mnuObjectProperties.Visible = false;
      // 
      // focusControl
      // 
      this.focusControl.Width = 5;
      this.focusControl.Height = 5;
      this.focusControl.Location = new System.Drawing.Point(0, 0);
      this.focusControl.GotFocus += new System.EventHandler(this.focusControl_GotFocus);
      // 
      // tmrCheckFocusWord
      // 
      this.tmrCheckFocusWord.Interval = 1000;
      this.tmrCheckFocusWord.Tick += new System.EventHandler(this.tmrCheckFocusWord_Tick);
      // 
      // WordEditor
      // 
      this.Controls.Add(this.focusControl);
      this.Name = "WordEditor";
      this.Size = new System.Drawing.Size(440, 336);
      this.ResumeLayout(false);

    }
  }
}
