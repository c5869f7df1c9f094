/*
 * Drives several of the program's WinForms controls through their own event handlers and checks
 * the state they leave: the initial setup wizard's page skipping, a list view sorter reacting to
 * column clicks, a filter leaf choosing an editor by field type, and the registration form
 * refusing a wrong number. Find looks controls up by name anywhere in a control tree, and Click
 * raises a button's click through reflection and then pumps the message queue. Each form is shown
 * before it is driven, so its controls exist and its handlers can run.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using LandaNia.Data;
using LandaNia.Editors;
using LandaNia.Editors.ComponentOverviewer;
using LandaNia.Editors.Wizards;
using LandaNia.Wizards;
using Xunit;

namespace LandaNia.Tests
{
    public class ControlsTests
    {
        private static Control Find(Control root, string name)
        {
            // Searches all descendants; indexing [0] throws IndexOutOfRangeException when no
            // control has the name, so a renamed control fails the test at this call.
            return root.Controls.Find(name, true)[0];
        }

        private static void Click(Control root, string name)
        {
            // OnClick rather than PerformClick: a dialog of a test running beside this one may
            // disable the form, and PerformClick does nothing then.
            typeof(Button).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(Find(root, name), new object[] { EventArgs.Empty });
            // Processes the messages the click posted, so their handlers have run before the
            // caller asserts. Invoke throws a TargetException when the named control is not a
            // Button.
            Application.DoEvents();
        }

        [Fact]
        public void InitialStartupWizard_skips_the_user_page_both_ways_without_a_company()
        {
            using (InitialStartupWizard form = new InitialStartupWizard())
            {
                form.Show();
                WizardForm wizard = (WizardForm)Find(form, "wizardFormInitialSetup");
                Click(wizard, "btnNext");
                // Pages are counted from 0, so the first Next lands on the company page at index
                // 1.
                Assert.Equal(1, wizard.PageIndex);
                foreach (string box in new string[] { "txtCompanyName", "txtCompanyAddress", "txtCompanyCity", "txtCompanyEmail",
                    "txtCompanyFax", "txtCompanyPhone", "txtCompanyState", "txtCompanyVAT" })
                    Find(form, box).Text = "";
                // Step 2 from the blank company page skips the user page, Back from the e-mail page
                // jumps the same distance.
                Click(wizard, "btnNext");
                Assert.Equal(3, wizard.PageIndex);
                Assert.True(Find(form, "wizardPageEmailAccount").Visible);
                Click(wizard, "btnBack");
                // Back from index 3 returns to 1, the same two-page jump Next made.
                Assert.Equal(1, wizard.PageIndex);
                Find(form, "txtCompanyName").Text = "Acme";
                Click(wizard, "btnNext");
                // With a company name filled in, Next no longer skips, and the user page at index
                // 2 is shown.
                Assert.Equal(2, wizard.PageIndex);

                // Listing country names, the country box gives each item its name as value.
                CountryDropDownBox countries = (CountryDropDownBox)Find(form, "cmbCompanyCountries");
                countries.TypeInList = CountryDropDownBox.ValueListChoice.CountryNames;
                ListItem last = (ListItem)countries.Items[countries.Items.Count - 1];
                Assert.Equal(last.Text, last.Value);
            }
        }

        [Fact]
        public void ListViewSorter_sorts_by_the_column_comparer_and_a_second_click_reverses()
        {
            using (Form form = new Form())
            {
                ListView list = new ListView();
                list.View = View.Details;
                list.Columns.Add("Name", 60, HorizontalAlignment.Left);
                list.Columns.Add("Amount", 60, HorizontalAlignment.Left);
                foreach (string[] row in new string[][] { new string[] { "a", "10" }, new string[] { "b", "9" }, new string[] { "c", "100" } })
                    list.Items.Add(new ListViewItem(row));
                form.Controls.Add(list);
                form.Show();

                ListViewSorter sorter = new ListViewSorter();
                sorter.List = list;
                sorter.Comparers = new ListViewComparer[] { new ListViewComparer(LVComparerType.String), new ListViewComparer(LVComparerType.Number) };
                // OnColumnClick is protected. Invoking it raises ColumnClick the way a header
                // click would, with no mouse needed.
                MethodInfo onColumnClick = typeof(ListView).GetMethod("OnColumnClick", BindingFlags.Instance | BindingFlags.NonPublic);

                // Column 1 uses the Number comparer, so 10, 9 and 100 sort as 9, 10, 100, giving
                // b,a,c. A string comparer would give "10", "100", "9", that is a,c,b.
                onColumnClick.Invoke(list, new object[] { new ColumnClickEventArgs(1) });
                Assert.Equal("b,a,c", Order(list));
                Assert.Same(list.Columns[1], sorter.GetColumnSortedOn());

                // A second click on the same column reverses the order to 100, 10, 9, and the
                // list's Sorting becomes Descending.
                onColumnClick.Invoke(list, new object[] { new ColumnClickEventArgs(1) });
                Assert.Equal("c,a,b", Order(list));
                Assert.Equal(SortOrder.Descending, list.Sorting);
            }
        }

        /// <summary>
        /// Joins the first-column text of the items in their current display order, for example
        /// "b,a,c".
        /// </summary>
        private static string Order(ListView list)
        {
            string[] names = new string[list.Items.Count];
            for (int i = 0; i < names.Length; i++)
                names[i] = list.Items[i].Text;
            return string.Join(",", names);
        }

        [Fact]
        public void FilterLeaf_builds_its_filter_with_the_editor_of_the_field_type()
        {
            Field age = new Field("Age", "Age", "Age");
            // Only Age gets a type. The leaf shows a numeric editor for it, while Name keeps the
            // default type and gets a text box.
            age.TypeOfField = typeof(int);
            FieldCollection fields = new FieldCollection();
            fields.Add(age);
            fields.Add(new Field("Name", "Name", "Name"));

            using (Form form = new Form())
            using (FilterLeaf leaf = new FilterLeaf(fields))
            {
                form.Controls.Add(leaf);
                form.Show();
                // NumericUpDown holds a decimal, which is why the filter's value is compared with
                // 30m below.
                FindOfType<NumericUpDown>(leaf).Value = 30;
                ComboBox operators = (ComboBox)Find(leaf, "cmbOperators");
                operators.SelectedItem = OperatorType.Greater;

                Assert.Same(age, leaf.Filter.Field);
                Assert.Equal(OperatorType.Greater, leaf.Filter.OperatorType);
                Assert.Equal(30m, leaf.Filter.ValueToCompare);

                // A text field gets the text editor; the value carries over, the operator it does
                // not offer falls back to its first one.
                leaf.SelectedColumn = fields["Name"];
                Assert.NotNull(FindOfType<TextBox>(leaf));
                Assert.Equal("Name", leaf.Filter.Field.Name);
                Assert.Equal(OperatorType.Equal, leaf.Filter.OperatorType);
                Assert.Equal("30", leaf.Filter.ValueToCompare);
            }
            // A saved filter on the field shown first keeps its operator and value.
            Filter saved = new Filter(age);
            saved.OperatorType = OperatorType.Greater;
            saved.ValueToCompare = 30m;
            // This leaf is never shown; the filter it was given must come back as it went in.
            using (FilterLeaf loaded = new FilterLeaf(fields, saved))
            {
                Assert.Equal(OperatorType.Greater, loaded.Filter.OperatorType);
                Assert.Equal(30m, loaded.Filter.ValueToCompare);
            }
        }

        /// <summary>
        /// Depth-first and parent before children; returns the first control of type T, or null
        /// when the tree has none.
        /// </summary>
        private static T FindOfType<T>(Control root) where T : Control
        {
            foreach (Control child in root.Controls)
            {
                if (child is T)
                    return (T)child;
                T found = FindOfType<T>(child);
                if (found != null)
                    return found;
            }
            return null;
        }

        [Fact]
        public void RegisterFRM_refuses_a_wrong_number_and_leaves_the_account_unchanged()
        {
            Account account = new Account("Acme", null);
            using (RegisterFRM form = new RegisterFRM(account))
            {
                form.Show();
                Find(form, "txtCompanyName").Text = "Other Company";
                Find(form, "txtRegistrationNumber").Text = "1234567890";
                // Neither the company name nor the number fits the account, so the registration
                // must fail.
                Click(form, "btnRegister");

                // A refused registration keeps the form open, leaves the account unregistered and
                // unrenamed, and puts a message in the info label.
                Assert.True(form.Visible);
                Assert.False(account.Registration.IsRegistered);
                Assert.Equal("Acme", account.CompanyName);
                Assert.NotEqual("", Find(form, "lblRegistrationInfo").Text);
            }
        }
    }
}
