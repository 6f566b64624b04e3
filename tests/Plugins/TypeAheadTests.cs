/*
 * Drives the global type-ahead stage the way its host does. The model and a GavCompleteView are
 * initialized with a HostContext, the control is placed on a shown form, and options are loaded,
 * edited and validated before StoreToModel writes the model's Options. The country list comes from
 * the databases that the resource configuration service reports. A context without that service
 * leaves the list empty, and validation then reports that no database is selected. MaxCandidates
 * values of 0 and 150 both come back as 1.
 */
using System;
using System.Collections.Specialized;
using System.Linq;
using System.Windows.Forms;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces.ProductResourceConfiguration;
using Elvizo.IXNEDEX.PlugIn.GAV.GlobalTypeAhead;
using Elvizo.IXNEDEX.SAL;
using Elvizo.IXNEDEX.Tests.Sal;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Xunit;

namespace Elvizo.IXNEDEX.Tests.Plugins
{
    // The global type-ahead stage driven as the stage host drives it.
    [Collection("Server")]
    public class TypeAheadTests
    {
        private readonly ServerFixture server;

        public TypeAheadTests(ServerFixture server)
        {
            this.server = server;
        }

        /// <summary>
        /// Leaving out IProductResourceConfigurationService gives a context without databases,
        /// which the validation test needs.
        /// </summary>
        private static HostContext Context(bool withDatabases = true)
        {
            var context = new HostContext()
                .Add<IRuntimeWebServiceInitializer>(ServiceFacade.Instance.Connection)
                .Add(Fake.Of<IViewState>((m, a) => null));
            return withDatabases ? context.Add<IProductResourceConfigurationService>(ServiceFacade.Instance.ProductResourceConfigurationService) : context;
        }

        // model.Initialize, Options, view.Initialize and LoadFromModel, with the control on a shown form.
        private static GavCompleteView Open(Form form, IPlugInContext context, GavCompleteModel model, NameValueCollection options)
        {
            model.Initialize(context);
            model.Options = options;
            var view = new GavCompleteView();
            view.Initialize(context);
            form.Controls.Add(view.Control);
            form.Show();
            view.LoadFromModel(model);
            return view;
        }

        /// <summary>
        /// Searches nested controls; Single makes the lookup fail if the name is missing or found
        /// more than once.
        /// </summary>
        private static T Find<T>(Control control, string name) where T : Control
        {
            return (T)control.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Display texts of the country combo box, in list order.
        /// </summary>
        private static string[] Countries(Control control)
        {
            return Find<UltraComboEditor>(control, "comboBoxDefaultCountry").Items.Cast<ValueListItem>().Select(i => i.DisplayText).ToArray();
        }

        [Fact]
        public void PaletteEntryComesFromTheLocalizer()
        {
            var model = new GavCompleteModel();
            Type type = model.GetType().Assembly.GetType("Elvizo.IXNEDEX.PlugIn.GAV.GlobalTypeAhead.GavCompleteLocalizer", true);
            var localizer = (IPlugInLocalizer)Activator.CreateInstance(type, true);
            localizer.Initialize(model, new HostContext());

            Assert.Equal("Global Type-Ahead", localizer.Label);
            Assert.Equal("Suggests addresses from partial input", localizer.Tooltip);
            Assert.Equal("Global Address Validation", localizer.Folder);
            Assert.NotNull(localizer.Image);
        }

        [Fact]
        public void NewStageIsEditedValidatedAndStored()
        {
            server.Login();
            var model = new GavCompleteModel();
            using (var form = new Form())
            {
                var view = Open(form, Context(), model, new NameValueCollection());
                var control = (GavCompleteControl)view.Control;
                Assert.Equal(new[] { "Germany", "United Kingdom", "United States" }, Countries(control));
                IValidationResult result = view.Validate();
                Assert.False(result.Valid);
                // A new stage has no default country, so validation fails with exactly one
                // message.
                Assert.Equal("No default country is selected.", result.Messages.Cast<string>().Single());

                control.DefaultCountry = "United Kingdom";
                control.FuzzyMatch = "Soft_Match";
                // A MaxCandidates of 0 is stored as 1, as the stored values below show.
                control.MaxCandidates = "0";
                Find<CheckBox>(control, "checkBoxMatchOnAddressNumber").Checked = true;
                Assert.True(view.Validate().Valid);
                view.StoreToModel();
            }

            var stored = model.Options;
            // Exactly these six keys are stored, in this order; SearchLevel defaults to Address
            // and the checked box is written as Y.
            Assert.Equal(new[] { "Database", "DefaultCountry", "MaxCandidates", "SearchLevel", "MatchOnAddressNumber", "FuzzyMatch" }, stored.AllKeys);
            Assert.Equal(new[] { "GAV_World", "United Kingdom", "1", "Address", "Y", "Soft_Match" }, stored.AllKeys.Select(k => stored[k]));
        }

        [Fact]
        public void StoredOptionsLoadAndSaveBackWithCandidatesInRange()
        {
            server.Login();
            var options = new NameValueCollection
            {
                { "Database", "GAV_Europe" }, { "DefaultCountry", "France" }, { "MaxCandidates", "150" },
                { "SearchLevel", "City" }, { "FuzzyMatch", "Hard_Match" }, { "MatchOnAddressNumber", "Y" }
            };
            var model = new GavCompleteModel();
            using (var form = new Form())
            {
                var view = Open(form, Context(), model, new NameValueCollection(options));
                // GAV_Europe offers only France and Germany, unlike the three countries of the
                // default database.
                Assert.Equal(new[] { "France", "Germany" }, Countries(view.Control));
                // A stored MaxCandidates of 150 loads as 1.
                Assert.Equal("1", ((GavCompleteControl)view.Control).MaxCandidates);
                view.StoreToModel();
            }

            // MaxCandidates is the only value that changes on the way back, so the expected set is
            // the input with that value replaced.
            options["MaxCandidates"] = "1";
            Assert.Equal(options.AllKeys.Select(k => k + "=" + options[k]), model.Options.AllKeys.Select(k => k + "=" + model.Options[k]));
        }

        [Fact]
        public void NoDatabaseIsReportedByValidation()
        {
            server.Login();
            using (var form = new Form())
            {
                var view = Open(form, Context(withDatabases: false), new GavCompleteModel(), new NameValueCollection());
                IValidationResult result = view.Validate();
                Assert.False(result.Valid);
                Assert.Equal("No database is selected.", result.Messages.Cast<string>().Single());
                // Without databases, the country list stays empty.
                Assert.Empty(Countries(view.Control));
            }
        }
    }
}
