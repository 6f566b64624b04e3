/*
 * Tests check four utilities: named image lookup with a fallback image, conversion of images to
 * text and back, saving and restoring a form's position by form name, and localization of objects
 * handed out by a Spring context. Each test builds its own inputs, so the tests do not depend on
 * each other.
 */
using System.Drawing;
using System.Windows.Forms;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Base;
using Elvizo.IXNEDEX.Utilities;
using Elvizo.IXNEDEX.Utilities.I18N;
using Elvizo.IXNEDEX.Utilities.I18N.Scanners;
using Elvizo.IXNEDEX.Utilities.I18N.Setters;
using Spring.Context.Support;
using ImageConverter = Elvizo.IXNEDEX.Utilities.ImageConverter;
using Xunit;

[assembly: ResourceFileName("Elvizo.IXNEDEX.Tests.Strings")]

namespace Elvizo.IXNEDEX.Tests
{
    /// <summary>
    /// The attributes mark this class and field for localization, and the starting value shows
    /// whether any translation was applied.
    /// </summary>
    [Localizable]
    public class LocalizedThing
    {
        [LocalizableField]
        public string title = "untranslated";
    }

    public class UtilitiesTests
    {
        [Fact]
        public void NamedImagesFallBackToTheDefault()
        {
            Assert.Equal(new Size(24, 24), ImageManager.GetImage("warning24.png").Size);
            // An unknown name does not fail: it yields a 16×16 image instead of the named 24×24
            // one.
            Assert.Equal(new Size(16, 16), ImageManager.GetImage("no-such-image.png").Size);
        }

        [Fact]
        public void ImagesSurviveTheTextRoundTrip()
        {
            string text = ImageConverter.ImageToString(new Bitmap(7, 5));
            Assert.Equal(new Size(7, 5), ImageConverter.StringToImage(text).Size);
            // Text that is not an encoded image gives null rather than an exception.
            Assert.Null(ImageConverter.StringToImage("not an image"));
        }

        [Fact]
        public void FormPositionIsRestoredByName()
        {
            // Manual start position lets the location set below take effect.
            using (var form = new Form { Name = "PositionTest", StartPosition = FormStartPosition.Manual })
            {
                var state = new FormState(form);
                form.Show();
                form.DesktopLocation = new Point(40, 50);
                form.Size = new Size(300, 200);
                state.Save();
            }
            // This is a new form with only the same Name, so the restored bounds must come from
            // what Save stored under that name.
            using (var form = new Form { Name = "PositionTest", StartPosition = FormStartPosition.Manual })
            {
                new FormState(form).Restore();
                Assert.Equal(new Size(300, 200), form.Size);
                Assert.Equal(new Point(40, 50), form.DesktopLocation);
                Assert.Equal(FormWindowState.Normal, form.WindowState);
            }
        }

        [Fact]
        public void ContextLocalizesTheObjectsItHandsOut()
        {
            var thing = new LocalizedThing();
            var context = new StaticApplicationContext();
            context.AddObjectPostProcessor(new LocalizationVisitor
            {
                LocalizerScanners = new ILocalizerScanner[] { new AttributeObjectScanner(thing) },
                LocalizationSetter = new ResourceManagerSetter(new ResourceManagerMap())
            });
            context.RegisterSingleton("thing", thing);

            // The context hands back the same instance, so localization changes the registered
            // object in place.
            Assert.Same(thing, context.GetObject("thing"));
            Assert.Equal("Translated title", thing.title);
        }
    }
}
