/*
 * Runs StartupManager.Execute against the shared server fixture with faked tasks, wait UI and
 * authentication provider, and records each call in the calls list. Faked tasks run with
 * WebServiceManager already holding the login token. The wait ends when a MainFormLoadEvent
 * reaches the mediator, or when the start fails. A missing login token or a task that fails with a
 * database message becomes an ApplicationExitException. That database failure is also shown in a
 * message box.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Elvizo.IXNEDEX.ApplicationShell.Events;
using Elvizo.IXNEDEX.ApplicationShell.Events.Framework;
using Elvizo.IXNEDEX.Core;
using Elvizo.IXNEDEX.Managers;
using Elvizo.IXNEDEX.Managers.Authentication;
using Elvizo.IXNEDEX.Managers.Startup;
using Elvizo.IXNEDEX.Managers.Startup.Tasks;
using Elvizo.IXNEDEX.Managers.Startup.UI;
using Elvizo.IXNEDEX.Managers.WebServices.StartupTasks;
using Elvizo.IXNEDEX.SAL;
using Elvizo.IXNEDEX.SAL.Services;
using Elvizo.IXNEDEX.WebServiceProxies;
using Spring.Context.Support;
using Xunit;
using AuthenticationManager = Elvizo.IXNEDEX.Managers.Authentication.AuthenticationManager;

namespace Elvizo.IXNEDEX.Tests.Managers
{
    [Collection("Server")]
    public class StartupTests
    {
        private readonly ServerFixture server;
        /// <summary>
        /// Shared log of task runs, written as name:token, and of wait UI calls, written as the
        /// method name; each test compares it against an exact expected order.
        /// </summary>
        private readonly List<string> calls = new List<string>();

        public StartupTests(ServerFixture server)
        {
            this.server = server;
        }

        /// <summary>
        /// A task that records its name and the connection's token when it runs, then does the given work.
        /// </summary>
        private IStartupTask Task(string name, Action work = null)
        {
            // The handler receives each interface call by method: Execute logs and runs the work,
            // TaskName returns the given name, and any other call returns null.
            return Fake.Of<IStartupTask>((method, args) =>
            {
                if (method.Name == "Execute")
                {
                    // The token is read when the task runs, so a matching token proves the login
                    // finished before the task started.
                    calls.Add(name + ":" + WebServiceManager.Instance.Token);
                    work?.Invoke();
                }
                return method.Name == "get_TaskName" ? name : null;
            });
        }

        private IWaitUI WaitUI()
        {
            // Every wait UI call, such as Tick or EndWait, is logged under its method name, so its
            // position relative to the tasks can be checked.
            return Fake.Of<IWaitUI>((method, args) => { calls.Add(method.Name); return null; });
        }

        private AuthenticationManager Manager(AuthenticationToken token)
        {
            // GetAuthentication returns the given token; passing null gives the case of a login
            // that was not completed.
            return new AuthenticationManager(Fake.Of<IAuthenticationProvider>((method, args) => method.Name == "GetAuthentication" ? token : null));
        }

        [Fact]
        public void TasksRunAfterTheLoginAndTheMainWindowLoadEndsTheWait()
        {
            var token = server.Login();
            WebServiceManager.Instance.Initialize(new Context());
            var mediator = new EventMediator();
            var registry = new StaticApplicationContext();
            // The configurer runs when the registry builds FolderService and gives it this test's
            // mediator; the assertion after Execute shows RegisterWebServicesTask used this
            // registry.
            registry.RegisterConfigurer("FolderService", target => ((FolderService)target).EventMediator = mediator);
            var manager = Manager(new AuthenticationToken("admin", "admin", "127.0.0.1", server.Port, false, token.Cookie, token.Token));
            var startup = new StartupManager(manager)
            {
                WaitUI = WaitUI(),
                PreAuthenticationStartupTasks = new[] { new PreRegisterWebServicesTask() },
                StartupTasks = new[] { new RegisterWebServicesTask { ApplicationContext = registry }, Task("after") },
                EventMediator = mediator
            };

            startup.Execute();
            // A Tick, then the faked task carrying the login token, then another Tick; the two
            // real web service tasks add nothing to the log.
            Assert.Equal(new[] { "Tick", "after:" + token.Token, "Tick" }, calls);
            Assert.Same(mediator, ((FolderService)ServiceFacade.Instance.FolderServices).EventMediator);

            mediator.FireEvent(new MainFormLoadEvent());
            // EndWait comes last, once the main form load event has been fired.
            Assert.Equal("EndWait", calls.Last());
        }

        [Fact]
        public void AbandonedLoginOrLostDatabaseEndsTheStart()
        {
            // With no token, Execute must stop before any task runs, so the never task must not
            // appear in the log.
            var startup = new StartupManager(Manager(null)) { WaitUI = WaitUI(), StartupTasks = new[] { Task("never") } };
            var e = Assert.Throws<ApplicationExitException>(() => startup.Execute());
            Assert.Equal("The application could not start because the login was not completed.", e.Message);
            // The log holds EndWait alone: no Tick and no task ran after the abandoned login.
            Assert.Equal(new[] { "EndWait" }, calls);

            calls.Clear();
            var token = server.Login();
            startup = new StartupManager(Manager(new AuthenticationToken("admin", "admin", "127.0.0.1", server.Port, false, token.Cookie, token.Token)))
            {
                WaitUI = WaitUI(),
                StartupTasks = new[]
                {
                    Task("logged", () => { throw new InvalidOperationException("boom"); }),
                    Task("lost", () => { throw new InvalidOperationException("no database"); }),
                    Task("never")
                }
            };
            string shown = null;
            // The boom failure does not end the start. The no database failure is shown in a
            // message box with a database prefix, and it becomes the exit exception's message. The
            // never task is not reached.
            e = Dialogs.Answer("MessageBoxForm", form =>
            {
                shown = Dialogs.Find(form, "textEditor").Text;
                Dialogs.Click(form, "OK");
            }, () => Assert.Throws<ApplicationExitException>(() => startup.Execute()));
            Assert.Equal("no database", e.Message);
            Assert.Equal("The server could not reach its database: no database", shown);
            Assert.Equal(new[] { "logged:" + token.Token, "lost:" + token.Token, "EndWait" }, calls);
        }

        [Fact]
        public void BootstrapLoginTakesTheHandedInCredentialsBehindThePleaseWaitDialog()
        {
            var token = server.Login();
            WebServiceManager.Instance.Initialize(new Context());
            var context = AuthenticationContext.GetInstance();
            context.Username = "admin";
            context.Password = "admin";
            context.Host = "127.0.0.1";
            context.Port = server.Port;
            context.Token = token.Token;
            context.Cookie = token.Cookie;
            var mediator = new EventMediator();
            try
            {
                // Manager(null) yields no token, so the token the task logs must come from
                // BootstrapAuthenticationManager and the credentials set on the context above.
                var startup = new StartupManager(Manager(null))
                {
                    BootstrapAuthenticationManager = new BootstrapAuthenticationManager(),
                    WaitUI = new PleaseWaitAsync(),
                    StartupTasks = new[] { Task("after") },
                    EventMediator = mediator
                };
                // BeginWait is called before Execute, so the PleaseWaitDialog is already open and
                // its text can be checked.
                startup.WaitUI.BeginWait();
                var dialog = Ui.WaitFor("PleaseWaitDialog");
                Assert.Equal("Please wait...", Ui.Text(dialog, "waitText"));
                startup.Execute();
                Assert.Equal(new[] { "after:" + token.Token }, calls);
                // A server call through ServiceFacade confirms that the connection was set up from
                // the handed-in credentials.
                Assert.Equal("12.0.1", ServiceFacade.Instance.ServerService.GetServerVersion());

                mediator.FireEvent(new MainFormLoadEvent());
                Assert.False(dialog.Visible);
            }
            finally
            {
                // Clearing the username in finally keeps the credentials set on this context from
                // reaching later tests that use it.
                context.Username = null;
            }
        }
    }
}
