/*
 * Exercises the customer data layer without any window: the fields a customer gets from its type,
 * filtering a CustomerCollection through single Filter objects and a Filters group, and sorting
 * the collection on a field name. MakeCustomer fills the Name and City fields of a new Customer.
 * Items copies a collection into an array so that xUnit compares both members and order. The first
 * test adds entries to the shared LandaniaPreferences.Instance lists and removes them again in a
 * finally block, even when an assertion fails.
 */
using System;
using System.IO;
using LandaNia.Data;
using Xunit;

namespace LandaNia.Tests
{
    public class DataTests
    {
        /// <summary>
        /// Relies on every new Customer having Name and City entries in Fields, each with a
        /// settable Value.
        /// </summary>
        private static Customer MakeCustomer(string name, string city)
        {
            Customer customer = new Customer();
            customer.Fields["Name"].Value = name;
            customer.Fields["City"].Value = city;
            return customer;
        }

        /// <summary>
        /// Copies through the indexer in index order, so Assert.Equal on the result checks the
        /// order the collection holds as well as its members.
        /// </summary>
        private static Customer[] Items(CustomerCollection customers)
        {
            Customer[] items = new Customer[customers.Count];
            for (int i = 0; i < items.Length; i++)
            {
                items[i] = customers[i];
            }
            return items;
        }

        [Fact]
        public void Customer_fields_come_from_the_browsable_properties_and_their_mapping_attributes()
        {
            Customer customer = new Customer();
            Assert.True(customer.Fields.Contains("LastName"));
            Assert.False(customer.Fields.Contains("ID"));
            Assert.Equal("Mail", customer.Fields.GetFieldByMappingField("e-mail adres").Name);
            Assert.Equal("ZipCode", customer.Fields.GetFieldByMappingField("Postcode").Name);

            // A subtype hides and remaps fields of the base type.
            LorlelioCustomer lorlelio = new LorlelioCustomer();
            Assert.False(lorlelio.Fields.Contains("LastName"));
            Assert.Equal(new string[] { "Name" }, lorlelio.Fields["Name"].MappingFields);

            // Every customer has its own copy of the fields.
            customer.Fields["City"].Value = "Gent";
            // City set on one customer leaves a new customer's City null, so field objects are not
            // shared between instances.
            Assert.Null(new Customer().Fields["City"].Value);

            // An address marked for both picture and HTML mail is still sent to.
            LandaniaPreferences preferences = LandaniaPreferences.Instance;
            preferences.PictureEmailParameters.Add("/picture");
            preferences.HTMLEmailParameters.Add("/html");
            // The try/finally takes both markers out of the shared preferences whatever happens,
            // so other tests never see them.
            try
            {
                customer.Fields["Mail"].Value = "ann@example.org /picture /html";
                customer.CheckFields();
                Assert.True(customer.SendToThisCustomer);
            }
            finally
            {
                preferences.PictureEmailParameters.Remove("/picture");
                preferences.HTMLEmailParameters.Remove("/html");
            }
        }

        [Fact]
        public void Filters_join_their_filters_with_and_or_with_or()
        {
            // Two customers in Gent and one in Brugge: with AND only the first passes both
            // filters, with OR both Gent customers pass.
            Customer anna = MakeCustomer("Anna", "Gent"), bert = MakeCustomer("Bert", "Gent"), cleo = MakeCustomer("Cleo", "Brugge");
            CustomerCollection all = new CustomerCollection();
            all.Add(anna); all.Add(bert); all.Add(cleo);

            Filter inGent = new Filter(anna.Fields["City"]);
            inGent.OperatorType = OperatorType.Equal;
            // The compare value is lower case while the stored city is "Gent", and the asserts
            // still match, so Equal here ignores case.
            inGent.ValueToCompare = "gent";
            Filter likeAnn = new Filter(anna.Fields["Name"]);
            likeAnn.OperatorType = OperatorType.RegEx;
            likeAnn.ValueToCompare = "Ann?";
            Filters filters = new Filters();
            filters.Add(inGent);
            filters.Add(likeAnn);

            filters.AndFilters = true;
            // AND keeps only the customer whose name matches "Ann?" and who lives in Gent.
            Assert.Equal(new Customer[] { anna }, Items(filters.StartFiltering(all)));
            filters.AndFilters = false;
            // OR keeps the collection's order: the first two customers, and not the one in Brugge.
            Assert.Equal(new Customer[] { anna, bert }, Items(filters.StartFiltering(all)));
            // Adding a filter to a Filters group sets that filter's Parent to the group.
            Assert.Same(filters, likeAnn.Parent);

            Filter afterBert = new Filter(anna.Fields["Name"]);
            afterBert.OperatorType = OperatorType.Greater;
            afterBert.ValueToCompare = "Bert";
            // Greater compares names as text: only the Brugge customer's name sorts after "Bert",
            // because the fourth customer is added only later.
            Assert.Equal(new Customer[] { cleo }, Items(afterBert.StartFiltering(all)));

            // Besides "?" and "*", a typed pattern's characters stand for themselves.
            Customer dirk = MakeCustomer("Dirk (B)", "Gent");
            all.Add(dirk);
            Filter likeBracket = new Filter(anna.Fields["Name"]);
            likeBracket.OperatorType = OperatorType.RegEx;
            likeBracket.ValueToCompare = "(B*";
            // "(B*" matches only the name containing "(B)", so the parenthesis is matched
            // literally and "*" covers the rest.
            Assert.Equal(new Customer[] { dirk }, Items(likeBracket.StartFiltering(all)));
        }

        [Fact]
        public void Customers_sort_on_a_field_in_either_direction()
        {
            // Mixed case and a null name: ascending puts the null name first, then the capitalised
            // and then the lower-case name, and descending reverses all three.
            Customer bert = MakeCustomer("bert", ""), anna = MakeCustomer("Anna", ""), none = MakeCustomer(null, "");
            CustomerCollection customers = new CustomerCollection();
            customers.Add(bert); customers.Add(anna); customers.Add(none);

            customers.Sort("Name", true);
            Assert.Equal(new Customer[] { none, anna, bert }, Items(customers));
            customers.Sort("Name", false);
            Assert.Equal(new Customer[] { bert, anna, none }, Items(customers));
            // Sort also records the last field and direction in SortedField and SortedAscending.
            Assert.Equal("Name", customers.SortedField);
            Assert.False(customers.SortedAscending);
        }
    }
}
