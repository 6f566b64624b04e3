/*
 * Builds a connection context, loads it into the shared WebServiceManager, requests an access
 * token, and loads the context again with that token and cookie. It then shows the open dialog
 * over a local place and a remote place and writes the chosen machine and full path to the
 * console.
 */
using System;
using System.Windows.Forms;
using Elvizo.IXNEDEX.Controls.FileBrowser;
using Elvizo.IXNEDEX.Core;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Services;
using Elvizo.IXNEDEX.SAL;
using Elvizo.IXNEDEX.SAL.Services;
using Elvizo.IXNEDEX.WebServiceProxies;

namespace OpenFile
{
    /// <summary>
    /// Example: logs in to the server at 127.0.0.1 (port from the first argument, default 8080), opens the
    /// open file dialog on the local machine and the server's file servers, and prints the chosen file.
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static int Main(string[] args)
        {
            var connection = new Context
            {
                [ContextKeys.CONNECTION_SERVER] = "127.0.0.1",
                [ContextKeys.CONNECTION_PORT] = args.Length > 0 ? args[0] : "8080",
                [ContextKeys.CONNECTION_USERNAME] = "admin",
                [ContextKeys.CONNECTION_PASSWORD] = "admin",
                [ContextKeys.CONNECTION_SECURE] = false
            };
            // Initialize replaces every field instead of merging, so the context is loaded twice:
            // first to give the token request its server and login, then again after the token and
            // cookie are added.
            WebServiceManager.Instance.Initialize(connection);
            AccessToken token = ServiceFacade.Instance.TokenService.GetAccessToken(0);
            connection[ContextKeys.CONNECTION_TOKEN] = token.Token;
            connection[ContextKeys.CONNECTION_COOKIE] = token.Cookie;
            WebServiceManager.Instance.Initialize(connection);

            var form = new OpenFileForm
            {
                Places = new IPlace[] { new LocalFilePlace(), new RemoteFilePlace(FileServerServiceFactory.Instance.FileServerService) },
                CheckFileExists = true
            };
            // The exit code is 1 when the dialog is cancelled and 0 after the chosen file is
            // printed.
            if (form.ShowDialog() != DialogResult.OK)
                return 1;
            IPlace place = form.CurrentPlace;
            Console.WriteLine(place.CurrentMachineName + " " + PathFormatter.FormatFullPath(place.CurrentLocationDescriptor, place.CurrentDataItemName));
            return 0;
        }
    }
}
