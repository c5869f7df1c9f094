/*
 * A combo box listing the countries from LandaNia.Logic.Countries.Instance, always headed by a
 * placeholder entry. Setting TypeInList rebuilds the list, either as Country objects or as
 * ListItem wrappers of each full name. The constructor sets TypeInList to CountryCodes, which
 * fills the list the first time. When the control is created with nothing or the placeholder
 * selected, a Country for the current region's three-letter ISO code is selected instead.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Globalization;

namespace LandaNia.Editors
{
    public class CountryDropDownBox : ComboBox
    {
        private Container components = null;

        public enum ValueListChoice
        {
            CountryNames = 0,
            CountryCodes = 1
        }

        /// <summary>
        /// A new placeholder is made on every reload, so the reference check in OnCreateControl
        /// only matches the current one.
        /// </summary>
        private object m_NoCountryListItem = null;

        public CountryDropDownBox()
        {
            InitializeComponent();
            Init();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Text

        [Category("Appearance"),
        DefaultValue(""),
        Bindable(true)]
        public override string Text { get { return base.Text; } set { base.Text = value; } }

        #endregion Text

        #region ValueListChoice

        private ValueListChoice m_ValueListChoice;

        [DefaultValue(ValueListChoice.CountryCodes)]
        public ValueListChoice TypeInList { get { return m_ValueListChoice; } set { m_ValueListChoice = value; LoadItems(); } }

        #endregion ValueListChoice

        [Localizable(false)]
        public new ObjectCollection Items { get { return base.Items; } }

        protected void Init()
        {
            base.OnCreateControl();
            // Setting the property rather than the field is what runs the first LoadItems.
            this.TypeInList = ValueListChoice.CountryCodes;
        }

        protected override void OnCreateControl()
        {
            if (this.SelectedItem == null || this.SelectedItem == this.m_NoCountryListItem)
        {
                this.SelectedItem = new LandaNia.Logic.Country("", RegionInfo.CurrentRegion.ThreeLetterISORegionName);
        }
            base.OnCreateControl();
        }

        private void LoadItems()
        {
            // Clearing first keeps repeated reloads from stacking duplicate entries.
            Items.Clear();

            // The placeholder has an empty code and always sits at index 0.
            m_NoCountryListItem = new LandaNia.Logic.Country("--Country--", "");
            Items.Add(m_NoCountryListItem);

            // With CountryNames each item's value is the country's name; with CountryCodes the item
            // is the Country itself, which compares by its ISO code.
            foreach (LandaNia.Logic.Country c in LandaNia.Logic.Countries.Instance)
            {
                Items.Add(TypeInList == ValueListChoice.CountryNames ? (object)new ListItem(c.FullName, c.FullName) : c);
            }
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
