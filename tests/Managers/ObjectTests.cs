/*
 * Checks how objects registered by name reach views and painters. A Spring
 * StaticApplicationContext holds singletons and prototypes, and a DynamicObjectStore looks them up
 * by name. The view and painter managers add them through their caches and return IDs that later
 * Get calls use. An unknown name, an object of the wrong type or a factory that throws comes back
 * as an error view or a NullPainter instead of an exception. Status flags and overlays are drawn
 * on copies of the source bitmap.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Elvizo.IXNEDEX.Managers.DynamicObjects;
using Elvizo.IXNEDEX.Managers.Painters;
using Elvizo.IXNEDEX.Managers.Views;
using Spring.Context.Support;
using Xunit;

namespace Elvizo.IXNEDEX.Tests.Managers
{
    public class ObjectTests
    {
        [Fact]
        public void ViewsComeByNameFromTheRegistryAndFailuresBecomeErrorViews()
        {
            var registry = new StaticApplicationContext();
            var view = new ControlBasedView(new TextBox());
            registry.RegisterSingleton("StageView", view);
            // A string is registered under this name, so the store finds an object that is not a
            // view; this drives the ObjectNotViewException case below.
            registry.RegisterSingleton("NotAView", "text");
            var store = new DynamicObjectStore { ApplicationContext = registry };
            Assert.Same(view, store.Get("StageView"));

            var views = new ViewManager(new ViewCache(store));
            // Add returns the ID the view itself reports, so that ID retrieves the same registered
            // instance.
            Assert.Equal(view.ID, views.Add("StageView"));
            Assert.Same(view, views.Get(view.ID));
            // An unregistered name still gets an ID, and the view under that ID wraps a
            // NullViewControl whose message names the missing object.
            Assert.Contains("No object named 'Unknown'", Assert.IsType<NullViewControl>(views.Get(views.Add("Unknown")).Control).Message);
            Assert.Contains("ObjectNotViewException", Assert.IsType<NullViewControl>(views.Get(views.Add("NotAView")).Control).Message);
        }

        [Fact]
        public void PainterImageCarriesItsOverlaysOnACopy()
        {
            var picture = new Bitmap(32, 32);
            using (Graphics graphics = Graphics.FromImage(picture))
                graphics.Clear(Color.Red);
            var registry = new StaticApplicationContext();
            registry.RegisterPrototype("StagePainter", () => new StatusPainter(new DefaultPainter(picture)));
            // This factory throws on every creation, so adding Broken must yield a NullPainter
            // rather than pass the exception on.
            registry.RegisterPrototype("Broken", () => { throw new InvalidOperationException("no picture"); });
            var painters = new PainterManager(new PainterCache(new DynamicObjectStore { ApplicationContext = registry }));

            var status = (StatusPainter)painters.Get(painters.Add("StagePainter"));
            status.Error = true;
            status.Warning = true;
            var image = (Bitmap)status.Image;
            // With Error and Warning set, Image returns a new bitmap of the same size, and the red
            // source picture must stay unchanged.
            Assert.NotSame(picture, image);
            Assert.Equal(picture.Size, image.Size);
            Assert.IsType<NullPainter>(painters.Get(painters.Add("Broken")));

            // An overlay name the image library lacks gives its white default image, drawn lower right.
            var marked = (Bitmap)new OverlayPainter(status, "none.png", OverlayPainter.OverlayPosition.LowerRight).Image;
            Assert.Equal(Color.White.ToArgb(), marked.GetPixel(31, 31).ToArgb());
            Assert.Equal(Color.Red.ToArgb(), marked.GetPixel(0, 0).ToArgb());
            Assert.Equal(Color.Red.ToArgb(), picture.GetPixel(31, 31).ToArgb());
        }
    }
}
