/*
 * Checks that WriteDataBindings, called on a form, writes the current text of each bound control
 * into its source, including a text box nested inside a panel.
 */
using System.Windows.Forms;
using QuareTix.Common.Forms;
using Xunit;

namespace QuareTix.Tests.CommonForms
{
    [Collection("WinForms")]
    public class ControlExtentionsTests
    {
        public class Customer
        {
            public string Name { get; set; }

            public string City { get; set; }
        }

        [Fact]
        public void WriteDataBindingsPushesEveryNestedControlValueToItsSource()
        {
            var customer = new Customer { Name = "old", City = "old" };
            using (var form = new Form())
            {
                var name = new TextBox();
                var panel = new Panel();
                var city = new TextBox();
                panel.Controls.Add(city);
                form.Controls.Add(name);
                form.Controls.Add(panel);
                name.DataBindings.Add("Text", customer, "Name", false, DataSourceUpdateMode.Never);
                // With Never as the update mode, the bindings do not write on their own, so only
                // the call below can change the customer.
                city.DataBindings.Add("Text", customer, "City", false, DataSourceUpdateMode.Never);
                form.Show();
                name.Text = "Meyer";
                city.Text = "Berlin";
                // "old" here shows that the typed text has not yet reached the source.
                Assert.Equal("old", customer.City);

                form.WriteDataBindings();

                Assert.Equal("Meyer", customer.Name);
                Assert.Equal("Berlin", customer.City);
            }
        }
    }
}
