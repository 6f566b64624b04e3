/*
 * Tests DatabaseService and DatabaseControl against fake configuration and dialog services built
 * with Fake.Of, whose handler receives the called method and its arguments. Configuration builds
 * one resource entry per database name, carrying a BASE_DB_PATH property, and the service turns
 * each entry into an IDatabase. The control test uses one control on a shown form and runs
 * LoadData, SaveData and Initialize calls in sequence, so each step starts from the state the
 * previous step left.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Common.Applications.DatabaseResource.Databases;
using Common.Applications.DatabaseResource.Interfaces;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces.ProductResourceConfiguration;
using Xunit;

namespace Elvizo.IXNEDEX.Tests
{
    public class DatabaseResourceTests
    {
        static ProductResourceConfiguration Configuration(string name, string path)
        {
            // The MaxActive of 4 and the BASE_DB_PATH entry are read back through IDatabase in the
            // service test.
            return new ProductResourceConfiguration
            {
                Id = new ProductResourceIdentifier { Name = name, Product = "GAV", Module = "GlobalAddressValidation" },
                MaxActive = 4,
                Properties = new[] { new ProductResourceConfigurationEntry { Key = "BASE_DB_PATH", Value = path } }
            };
        }

        [Fact]
        public void ServiceReadsTheServersConfigurations()
        {
            string asked = null;
            var configurations = Fake.Of<IProductResourceConfigurationService>((m, a) =>
            {
                // Joining the call's arguments lets the assertion below check that the service
                // asks for the "server" scope with its product and module, which gives
                // "server/GAV/GlobalAddressValidation".
                asked = string.Join("/", a);
                return new[] { Configuration("World", "/data/world") };
            });
            var service = new DatabaseService("GAV", "GlobalAddressValidation", Fake.Context(configurations));

            IDatabase database = Assert.Single(service.GetConfigurations());
            Assert.Equal("server/GAV/GlobalAddressValidation", asked);
            Assert.Equal("World", database.Name);
            Assert.Equal(4, database.MaxActive);
            Assert.Equal("/data/world", database.GetPropertyValue("BASE_DB_PATH"));

            var failing = Fake.Of<IProductResourceConfigurationService>((m, a) => { throw new InvalidOperationException(); });
            // A configuration service that throws yields an empty list, not an exception; here the
            // service is set through the property instead of through a context.
            Assert.Empty(new DatabaseService("GAV", "GlobalAddressValidation") { ProductResourceConfigService = failing }.GetConfigurations());
        }

        [Fact]
        public void ControlSelectsWarnsAndReportsErrors()
        {
            var shown = new List<string>();
            // Records the first argument of each dialog call; the final assertion expects exactly
            // one entry over the whole test.
            var dialog = Fake.Of<Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces.IDialog>((m, a) => { shown.Add((string)a[0]); return null; });
            var configurations = Fake.Of<IProductResourceConfigurationService>((m, a) =>
                new[] { Configuration("World", "/w"), Configuration("Europe", "/e") });
            using (var form = new Form())
            {
                var control = new DatabaseControl { DatabaseService = new DatabaseService("GAV", "GlobalAddressValidation") { ProductResourceConfigService = configurations } };
                form.Controls.Add(control);
                form.Show();
                int changes = 0;
                // Counts ContentChanged so the first load can be checked to raise it exactly once.
                control.ContentChanged += (s, e) => changes++;
                control.Initialize(Fake.Context(dialog));

                // An empty name selects the first database, World, sets a warning status and
                // raises ContentChanged once.
                control.LoadData("");
                Assert.Equal(DatabaseStatus.Warning, control.DatabaseStatus);
                Assert.Equal("World", control.SelectedDatabase.Name);
                Assert.Equal(1, changes);

                control.LoadData("Europe");
                Assert.Equal(DatabaseStatus.OK, control.DatabaseStatus);
                Assert.Equal("Europe", control.SaveData());

                // An unknown name gives an error status, and SaveData then returns World rather
                // than Asia.
                control.LoadData("Asia");
                Assert.Equal(DatabaseStatus.Error, control.DatabaseStatus);
                Assert.Equal("World", control.SaveData());

                // A warning set while disabled shows once the control is enabled again.
                control.Enabled = false;
                control.LoadData("");
                control.Enabled = true;
                // warningProvider and comboBox1 are private, so reflection is used to read the
                // warning attached to the combo box.
                Func<string, object> field = name => typeof(DatabaseControl).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(control);
                Assert.StartsWith("There were no databases found", ((ErrorProvider)field("warningProvider")).GetError((Control)field("comboBox1")));

                // Initializing with an explicit empty list leaves nothing to select, so LoadData
                // reports an error and SaveData returns an empty string.
                control.Initialize(Fake.Context(dialog), new List<IDatabase>());
                control.LoadData("");
                Assert.Equal(DatabaseStatus.Error, control.DatabaseStatus);
                Assert.Equal("", control.SaveData());

                // With no service set, Initialize still runs with the same dialog, and across the
                // whole test that dialog must have received exactly one message.
                control.DatabaseService = null;
                control.Initialize(Fake.Context(dialog));
                Assert.Single(shown);
            }
        }
    }
}
