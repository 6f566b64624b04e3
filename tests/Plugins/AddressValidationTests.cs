/*
 * Drives the global address validation stage the way its host does. A model and a view are
 * initialized with a HostContext holding faked view-state and dialog services plus the facade's
 * resource configuration service and connection. Options are loaded into the control on a shown
 * form, and StoreToModel writes them back to the model's Options. The tests cover defaults, a full
 * round trip, countries fetched from the server, the rules linking the option checkboxes, the two
 * editor dialogs, and output fields built from configuration XML.
 */
using System;
using System.Collections.Specialized;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Base;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces.ProductResourceConfiguration;
using Elvizo.IXNEDEX.PlugIn.GAV.GlobalAddressValidation;
using Elvizo.IXNEDEX.SAL;
using Elvizo.IXNEDEX.Tests.Sal;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabControl;
using Xunit;

namespace Elvizo.IXNEDEX.Tests.Plugins
{
    // 013: the global address validation stage, driven as the stage host drives it, against the server stand-in.
    [Collection("Server")]
    public class AddressValidationTests : IDisposable
    {
        /// <summary>
        /// Prefix for plugin types that are looked up by name because they are not referenced
        /// directly.
        /// </summary>
        private const string Namespace = "Elvizo.IXNEDEX.PlugIn.GAV.GlobalAddressValidation.";
        private readonly ServerFixture server;
        private GlobalAddressValidationModel model;
        private BaseOptionView view;
        /// <summary>
        /// Set by Open and replaced on each call; Dispose releases the form of the previous call.
        /// </summary>
        private Form form;
        // What the host's editor dialog does with the control it hosts.
        private Func<Control, EditorResult> answer;

        public AddressValidationTests(ServerFixture server)
        {
            this.server = server;
        }

        /// <summary>
        /// GetType with true throws if the name is missing, and the true passed to CreateInstance
        /// lets it use a non-public constructor.
        /// </summary>
        private static object Create(string type)
        {
            return Activator.CreateInstance(typeof(GlobalAddressValidationModel).Assembly.GetType(Namespace + type, true), true);
        }

        private HostContext Context()
        {
            // Every IDialog call except CreateEditorDialog returns null. The editor's ShowDialog
            // hands the control that was given to CreateEditorDialog to the answer field, so each
            // test decides what the dialog does and returns.
            IDialog dialog = Fake.Of<IDialog>((method, args) => method.Name != "CreateEditorDialog" ? null
                : Fake.Of<ICommonEditorDialog>((m, a) => m.Name == "ShowDialog" ? (object)answer((Control)args[0]) : null));
            return new HostContext()
                .Add(Fake.Of<IViewState>((method, args) => null))
                .Add(dialog)
                .Add<IProductResourceConfigurationService>(ServiceFacade.Instance.ProductResourceConfigurationService)
                .Add<IRuntimeWebServiceInitializer>(ServiceFacade.Instance.Connection);
        }

        /// <summary>
        /// Disposing first leaves only the latest form when a test opens twice. The model gets its
        /// options before the view loads from it.
        /// </summary>
        private GlobalAddressValidationControl Open(NameValueCollection options)
        {
            Dispose();
            server.Login();
            HostContext context = Context();
            model = new GlobalAddressValidationModel();
            model.Initialize(context);
            model.Options = options;
            view = (BaseOptionView)Create("GlobalAddressValidationView");
            view.Initialize(context);
            view.LoadFromModel(model);
            form = new Form { ClientSize = new System.Drawing.Size(660, 740) };
            form.Controls.Add(view.Control);
            form.Show();
            return (GlobalAddressValidationControl)view.Control;
        }

        /// <summary>
        /// Returns the model's collection after the view has written to it, so callers see exactly
        /// what the stage would save.
        /// </summary>
        private NameValueCollection Store()
        {
            view.StoreToModel();
            return model.Options;
        }

        /// <summary>
        /// Selects the second tab, where the dialog buttons are found, then clicks the named
        /// button.
        /// </summary>
        private static void Click(GlobalAddressValidationControl control, string button)
        {
            ((UltraTabControl)Dialogs.Find(control, "tabControl1")).SelectedIndex = 1;
            ((Button)Dialogs.Find(control, button)).PerformClick();
        }

        /// <summary>
        /// xUnit calls this after each test because the class implements IDisposable, and Open
        /// calls it to drop an earlier form.
        /// </summary>
        public void Dispose()
        {
            if (form != null)
                form.Dispose();
        }

        [Fact]
        public void PaletteEntryHasTheLocalizersLabelImageTooltipAndFolder()
        {
            var localizer = (BaseLocalizer)Create("GlobalAddressValidationLocalizer");
            localizer.Initialize(new GlobalAddressValidationModel(), new HostContext());
            Assert.Equal("Global Address Validation", localizer.Label);
            Assert.Equal("Validates and standardizes addresses", localizer.Tooltip);
            Assert.Equal("Global Address Validation", localizer.Folder);
            Assert.NotNull(localizer.Image);
        }

        [Fact]
        public void NewStageStoresEveryOptionWithItsDefault()
        {
            Open(new NameValueCollection());
            NameValueCollection options = Store();
            // A new stage writes 64 keys although none were passed in; the next assertion
            // spot-checks thirteen of the defaults.
            Assert.Equal(64, options.Count);
            Assert.Equal(new[] { "GAV_World", "GAV_US", "Y", "", "Relaxed", "1", "Mixed", "ON", "P", "2", "B", "B", "N" },
                new[] { "Database.GAV", "Database.GAVUS", "EnableUS", "DefaultCountry", "MatchMode", "MaximumResults", "Casing",
                    "Return_Alias_Street", "Dual_Address", "Log_Level", "Processing_Mode", "Return_SLK_Secondary", "CASS_Flag" }.Select(k => options[k]));
            Assert.True(((IValidate)view).Validate().Valid);
        }

        [Fact]
        public void StoredOptionsLoadIntoTheControlsAndStoreBackUnchanged()
        {
            Open(new NameValueCollection());
            // Copying the stored defaults gives a complete option set, so only the overridden keys
            // differ from a new stage.
            var stored = new NameValueCollection(Store());
            // Each pair is split at the equals sign and overwrites that key; for example
            // DefaultCountry=France sets DefaultCountry to France.
            foreach (string pair in new[] { "Database.GAV=GAV_Europe", "DefaultCountry=France", "MatchMode=Custom", "Casing=Upper",
                "Return_Alias_Street=PX", "Dual_Address=1ST", "Log_Level=D", "Processing_Mode=I", "Return_SLK_Secondary=H", "CASS_Flag=Y",
                "DPV_Indicator=Y", "LACSLink_Indicator=Y", "SuiteLink_Indicator=Y", "DPV_CMRA=Y", "SERP_Flag=Y", "MustMatchAddressNumber=Y",
                "ReturnParsedAddress=Y", "ReturnCountrySpecificFields=Y", "RemoveAccentMarks=Y", "CANMailerName=Acme" })
                stored[pair.Split('=')[0]] = pair.Split('=')[1];

            GlobalAddressValidationControl control = Open(new NameValueCollection(stored));
            Assert.Equal("France", control.DefaultCountry);
            Assert.True(control.SerpEnable);
            NameValueCollection options = Store();
            // Comparing key=value strings in sequence checks that keys keep their order and that
            // no value changes while passing through the controls.
            Assert.Equal(stored.AllKeys.Select(k => k + "=" + stored[k]), options.AllKeys.Select(k => k + "=" + options[k]));
        }

        [Fact]
        public void DefaultCountriesComeFromTheServerForTheChosenDatabases()
        {
            GlobalAddressValidationControl control = Open(new NameValueCollection { { "Database.GAV", "GAV_Europe" }, { "DefaultCountry", "Germany" } });
            var countries = (UltraComboEditor)Dialogs.Find(control, "defaultCountryComboBox");
            // GAV_Europe together with the US database, which is enabled by default, gives France,
            // Germany and United States; turning US processing off drops United States.
            Assert.Equal(new[] { "France", "Germany", "United States" }, countries.Items.Cast<ValueListItem>().Select(i => i.DisplayText));
            Assert.Equal("Germany", control.DefaultCountry);

            control.EnableUSProcessing = false;
            Assert.Equal(new[] { "France", "Germany" }, countries.Items.Cast<ValueListItem>().Select(i => i.DisplayText));
        }

        [Fact]
        public void ACountryTheDatabaseLacksIsReported()
        {
            GlobalAddressValidationControl control = Open(new NameValueCollection { { "Database.GAV", "GAV_Europe" }, { "DefaultCountry", "Spain" } });
            // The error provider is a private field, so it is read by reflection.
            var errors = (ErrorProvider)typeof(GlobalAddressValidationControl).GetField("errorProvider", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(control);
            Assert.Equal("Country Spain is not available for the selected database.", errors.GetError(Dialogs.Find(control, "defaultCountryComboBox")));
            // The unavailable country is not kept, so DefaultCountry is stored empty.
            Assert.Equal("", Store()["DefaultCountry"]);
        }

        [Fact]
        public void CassTurnsOnDpvLacsLinkAndSuiteLinkAndLosingOneTurnsCassOff()
        {
            GlobalAddressValidationControl control = Open(new NameValueCollection());
            Control mailerData = Dialogs.Find(control, "btnMailerData");
            control.CASS_Flag = true;
            // Turning CASS on also checks DPV, LACSLink and SuiteLink and enables the mailer data
            // button.
            Assert.True(control.DeliveryPointValidation && control.LACSLink && control.SuiteLink && mailerData.Enabled);

            control.LACSLink = false;
            Assert.False(control.CASS_Flag);
            Assert.False(mailerData.Enabled);
            // CASS_Flag is stored as N once CASS is off.
            Assert.Equal("N", Store()["CASS_Flag"]);
        }

        [Fact]
        public void SerpForcesCustomMatchingUntilAConflictingEdit()
        {
            GlobalAddressValidationControl control = Open(new NameValueCollection());
            // The third tab, index 2, whose Enabled state follows SERP.
            UltraTab canada = ((UltraTabControl)Dialogs.Find(control, "tabControl1")).Tabs[2];
            control.SerpEnable = true;
            // With SERP on, the match mode is Custom and the maximum result count is 1, and the
            // third tab is enabled.
            Assert.Equal("Custom", control.MatchMode);
            Assert.Equal("1", control.MaximumResultsReturn);
            Assert.True(canada.Enabled);

            // Removing accent marks leaves SERP on, while turning city fallback off clears SERP
            // and disables the third tab.
            control.RemoveAccentMarks = true;
            Assert.True(control.SerpEnable);
            control.CityFallbackOff = true;
            Assert.False(control.SerpEnable);
            Assert.False(canada.Enabled);
        }

        [Fact]
        public void MailerDataDialogEditsTheMailerKeys()
        {
            GlobalAddressValidationControl control = Open(new NameValueCollection { { "MailerName", "Acme" } });
            control.CASS_Flag = true;
            // The first dialog shows the stored MailerName, sets ListFileNumber to 42 and answers
            // OK, so the edit is kept.
            answer = hosted =>
            {
                Assert.Equal("Acme", Dialogs.Find(hosted, "MailerName").Text);
                Dialogs.Find(hosted, "ListFileNumber").Text = "42";
                return EditorResult.OK;
            };
            Click(control, "btnMailerData");
            // The second dialog is answered with Cancel, so its edit to 7 is dropped and
            // ListFileNumber stays 42.
            answer = hosted =>
            {
                Dialogs.Find(hosted, "ListFileNumber").Text = "7";
                return EditorResult.Cancel;
            };
            Click(control, "btnMailerData");

            NameValueCollection options = Store();
            // Accepting the dialog adds nine mailer keys to the 64 defaults; a key the dialog
            // never set, such as MailerCityLine, is stored empty.
            Assert.Equal(64 + 9, options.Count);
            Assert.Equal(new[] { "Acme", "42", "" }, new[] { options["MailerName"], options["ListFileNumber"], options["MailerCityLine"] });
        }

        [Fact]
        public void AddressScanDialogEditsItsKeys()
        {
            // SkipFirm=Y passed in at the start comes back unchanged after the dialog is accepted.
            GlobalAddressValidationControl control = Open(new NameValueCollection { { "SkipFirm", "Y" } });
            answer = hosted =>
            {
                ((AddrScanOptions)hosted).ReturnLine1 = "RL1_1";
                return EditorResult.OK;
            };
            Click(control, "btnAddrScanOptions");

            NameValueCollection options = Store();
            // Accepting adds eleven address scan keys to the 64 defaults; ReturnLine2,
            // SpecialOption and ReturnLineOrder take their defaults 5, N and N.
            Assert.Equal(64 + 11, options.Count);
            Assert.Equal(new[] { "1", "5", "N", "N", "Y" }, new[] { "ReturnLine1", "ReturnLine2", "SpecialOption", "ReturnLineOrder", "SkipFirm" }.Select(k => options[k]));
        }

        [Fact]
        public void OutputFieldsAreThePortFieldsPlusThoseOfEachReturnOptionSetToY()
        {
            // The output port fields come first, then the fields listed under each option set to
            // Y. Only ReturnParsedAddress is Y, so HouseNumber is added with its empty type read
            // as string. Status appears only once, and Precision is left out because
            // ReturnPrecision is N.
            var stage = new GlobalAddressValidationModel
            {
                Configuration = "<field_schema><output_ports><port><metadata>"
                    + "<field><name>AddressLine1</name><type>string</type></field><field><name>Status</name><type>string</type></field>"
                    + "</metadata></port></output_ports><dynamic_metadata><output><ReturnParsedAddress>"
                    + "<field><name>HouseNumber</name><type></type></field><field><name>Status</name><type>string</type></field>"
                    + "</ReturnParsedAddress><ReturnPrecision><field><name>Precision</name><type>int</type></field></ReturnPrecision>"
                    + "</output></dynamic_metadata></field_schema>",
                Options = new NameValueCollection { { "ReturnParsedAddress", "Y" }, { "ReturnInputAddress", "N" }, { "ReturnPrecision", "N" },
                    { "ReturnCountrySpecificFields", "N" }, { "ReturnResultCodes", "N" } }
            };
            Assert.Equal(new[] { "AddressLine1:string", "Status:string", "HouseNumber:string" },
                stage.GetOutputMetadata(0).Cast<Field>().Select(f => f.Name + ":" + f.FieldType.Name));
        }
    }
}
