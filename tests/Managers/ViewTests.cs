/*
 * Hosts a registered view in a ShowViewControl and checks how the EventMediator routes events. A
 * ShowViewEvent puts the view's control into the host. General SaveEvent and RevertEvent are fired
 * again as SaveViewEvent and RevertViewEvent carrying the shown view's ID. A view whose Control
 * getter throws is shown as a NullViewControl carrying the error, and the previously shown view is
 * no longer marked as shown.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Elvizo.IXNEDEX.ApplicationShell.Events;
using Elvizo.IXNEDEX.ApplicationShell.Events.Framework;
using Elvizo.IXNEDEX.Managers.Assemblies;
using Elvizo.IXNEDEX.Managers.DynamicObjects;
using Elvizo.IXNEDEX.Managers.Help;
using Elvizo.IXNEDEX.Managers.Views;
using Elvizo.IXNEDEX.Managers.Views.Events;
using Spring.Context.Support;
using Xunit;

namespace Elvizo.IXNEDEX.Tests.Managers
{
    public class ViewTests
    {
        [Fact]
        public void ShownViewReceivesSaveAndRevertAsViewEvents()
        {
            var mediator = new EventMediator();
            var registry = new StaticApplicationContext();
            var box = new TextBox { Multiline = true, Size = new Size(300, 200) };
            registry.RegisterSingleton("StageView", () => new ControlBasedView(box));
            var views = new ViewManager(new ViewCache(new DynamicObjectStore { ApplicationContext = registry }));
            var host = new ShowViewControl(views, new HelpManager(new AssemblyCache())) { EventMediator = mediator };
            var received = new List<string>();
            // Each event is logged as its type name plus view ID, so the whole sequence can be
            // compared in one assertion.
            EventFiredHandler record = e => received.Add(e.GetType().Name + " " + ((ViewEvent)e).ViewID);
            mediator.Subscribe(typeof(SaveViewEvent), record);
            mediator.Subscribe(typeof(RevertViewEvent), record);

            // This fires before any view is shown, so no SaveViewEvent may follow; the later
            // assertion expects exactly one save and one revert.
            mediator.FireEvent(new SaveEvent()); // no view shown yet: nothing to save
            string id = views.Add("StageView");
            mediator.FireEvent(new ShowViewEvent(id));
            Assert.Same(box, host.Controls.Cast<Control>().Single());
            Assert.Equal(DockStyle.Fill, box.Dock);
            // The box is docked to fill the host, and the host takes the box's 300 by 200 size.
            Assert.Equal(new Size(300, 200), host.Size);
            Assert.True(views.Get(id).IsActive && views.Get(id).IsShown);

            mediator.FireEvent(new SaveEvent());
            mediator.FireEvent(new RevertEvent());
            Assert.Equal(new[] { "SaveViewEvent " + id, "RevertViewEvent " + id }, received);

            // The faked view reports the ID broken and throws when its Control is read.
            var broken = Fake.Of<IView>((method, args) =>
            {
                if (method.Name == "get_Control")
                    throw new InvalidOperationException("no control");
                return method.Name == "get_ID" ? "broken" : null;
            });
            views.Add(broken);
            mediator.FireEvent(new ShowViewEvent("broken"));
            Assert.False(views.Get(id).IsShown);
            Assert.Contains("no control", Assert.IsType<NullViewControl>(host.Controls.Cast<Control>().Single()).Message);
            // Keeps the record delegate reachable until every event has been fired.
            GC.KeepAlive(record);
        }
    }
}
