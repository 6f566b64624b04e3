/*
 * Finds a help topic for a Windows Forms control, maps it to a topic ID and opens the matching
 * help page in the browser. A topic comes from a HelpTopic attribute on the control's type, or
 * from the control's view when it implements IHasIView. The topic ID is looked up in an embedded
 * resource table, then put into a URL format line read from HelpUrlSetting.txt and opened with
 * Process.Start. The WEB_HELP setting picks the line: the first for web help, the second for
 * server-hosted help, and the third for ShowAllHelp. CheckHelpSettings probes the server's /help
 * path and sets WEB_HELP back to true when local help is missing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Base;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces;
using Elvizo.IXNEDEX.Managers.Assemblies;
using Elvizo.IXNEDEX.Managers.Views;
using Elvizo.IXNEDEX.SAL;
using Elvizo.IXNEDEX.WebServiceProxies;
using IHelpPrefix = Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces.IHelpPrefix;
using Resources = Elvizo.IXNEDEX.Managers.Properties.Resources;
using log4net;

namespace Elvizo.IXNEDEX.Managers.Help
{

     /// <summary>
    /// Manages displaying a topic inside the application's help file based on a control and its topic.
    /// </summary>
    public class HelpManager
    {
         private static readonly ILog log = LogManager.GetLogger(typeof (HelpManager));

        private const string AllHelpUrl = "{2}://{0}:{1}";
        /// <summary>
        /// A relative path, so it resolves against the process's current directory. Its first three
        /// lines are URL formats: web topic, local topic, and all-help.
        /// </summary>
        private const string HelpUrl = "HelpUrlSetting.txt";
        private readonly HelpStore helpStore;
        private readonly IAssemblyCache assemblyCache;
        /// <summary>
        /// Settings key read with a default of true, so an unset value means web help.
        /// </summary>
        private const string HelpSettingString = "WEB_HELP";
        /// <summary>
        /// Same placeholders as AllHelpUrl with "/help" appended; CheckHelpSettings requests it to
        /// see whether the server hosts help.
        /// </summary>
        private const string LocalHelpUrl = "{2}://{0}:{1}/help";
        private const string LocalHelpSettingString = "HasLocalHelp";
        /// <summary>
        /// Table from help topic strings to topic IDs; GetTopicID uses the topic itself when the
        /// table has no entry.
        /// </summary>
        private static readonly ResourceManager locResourceManager = (new ResourceManager
                                                                        (
                                                                        "Elvizo.IXNEDEX.Managers.Help.HelpFileToTopicIdMappings",
                                                                        Assembly.GetExecutingAssembly()));


        /// <summary>
        /// True when local help exists in the current installation, false if otherwise.
        /// </summary>
        /// <value>
        ///   <c>true</c> if [HasLocalHelp]; otherwise, <c>false</c>.
        /// </value>
        public bool HasLocalHelp { get; set; }

        /// <summary>
        /// C-tor for the help manager.
        /// </summary>
        /// <param name="AssemblyCache">The assembly cache.</param>
        /// <exception cref="ArgumentNullException">Assembly Cache is null</exception>
        public HelpManager(IAssemblyCache AssemblyCache)
        {
            if (AssemblyCache == null)
            {
                throw new ArgumentNullException("AssemblyCache");
            }
            assemblyCache = AssemblyCache;
            // The store belongs to this instance; AddHelp, Remove, ClearCache and HasHelp all work
            // on it, while ShowHelp never reads it.
            helpStore = new HelpStore();
        }

        /// <summary>
        /// Returns a Boolean flag indicating whether the specified
        /// control currently has help text available online.
        /// </summary>
        /// <param name="control">The control to be requesting help.</param>
        /// <returns>
        /// True if the control control has a defined topic;
        /// therefore, help is available. False otherwise.
        /// </returns>
        public bool HasHelp(Control control)
        {
            // Three sources count: a store entry under the view's ID, a HelpTopic attribute on the
            // view's control type, or one on the control's own type. The first two apply only to
            // IHasIView controls whose view and view ID are non-null.
            var viewCast = control as IHasIView;
            bool isIViewHasID = viewCast != null && viewCast.View != null && viewCast.View.ID != null;
            bool viewStoreHasHelp = isIViewHasID && helpStore.Contains(viewCast.View.ID);
            bool viewHasHelp = isIViewHasID && GetHelpTopic(viewCast.View.Control) != null;
            return viewStoreHasHelp || viewHasHelp || GetHelpTopic(control) != null;
        }
        /// <summary>
        /// Adds a help item to the help store.
        /// </summary>
        /// <param name="HelpItem">The help item to add to the help store.</param>
        public void AddHelp(IViewHelpItem HelpItem)
        {
            // HelpStore.Add skips an item whose view ID is already present, so the first
            // registration for an ID is kept; the debug line is logged either way.
            helpStore.Add(HelpItem);
            if (HelpItem is StaticViewHelpItem)
                log.Debug(string.Format("Help Item registered for '{0}' view with topic '{1}' ", HelpItem.ViewClass, HelpItem.HelpTopic));
        }

        /// <summary>
        /// Adds help to the HelpManager.
        /// </summary>
        /// <param name="ViewID">Unique ID of the view being registered.</param>
        /// <param name="ViewClass">Fully qualified name of the view class.</param>
        /// <param name="HelpTopic">Help topic of this view.</param>
        /// <param name="AssemblyName">Name of the assembly that contains the html document.</param>
        public void AddHelp(string ViewID, string ViewClass, string HelpTopic, string AssemblyName)
        {
            Assembly assembly = assemblyCache.Get(AssemblyName).Assembly;
            StaticViewHelpItem helpItem = new StaticViewHelpItem(ViewID, ViewClass, HelpTopic, assembly);
            AddHelp(helpItem);
        }

        public void AddHelp(string ViewID, IHelpTopic HelpTopic, IHelpAssembly HelpAssembly)
        {
            // Dynamic items get a fixed class-name string, since there is no view class to record.
            DynamicViewHelpItem helpItem = new DynamicViewHelpItem(ViewID, "DummyLocalizerClass", HelpTopic, HelpAssembly);
            AddHelp(helpItem);
        }

        public void Remove(string viewId)
        {
            helpStore.Remove(viewId);
        }
        /// <summary>
        /// ShowHelp
        /// </summary>
        /// <param name="control">Control</param>
        /// <returns></returns>
        public bool ShowHelp(Control control)
        {
            // With an empty prefix, a topic that asks for a prefix ends up with an empty one.
            return ShowHelp(control, string.Empty);
        }

        /// <summary>
        /// Displays the HTML documentation page with the given prefix in the main application 
        /// help file for the given control.
        /// </summary>
        /// <param name="control">The control for which to display help.</param>
        /// <param name="helpPrefix">Page URL prefix.</param>
        /// <returns>
        /// True if the topic exists and, as a result, help is displayed. False otherwise.
        /// </returns>
        public bool ShowHelp(Control control, string helpPrefix)
        {
            // Sources are tried in order: the attribute on the control's type, then the view as
            // IHelpTopic, then the view's control as IHelpTopic. The first one with a non-null
            // topic is shown.
            HelpTopic topic = GetHelpTopic(control);
            if (topic != null)
            {
                // The caller's prefix is used only when the topic asks for one and has none yet.
                if (topic.HasPrefix && string.IsNullOrEmpty(topic.HelpPrefix))
                    topic.HelpPrefix = helpPrefix;

                return ShowHelp(control, topic);
            }
            var controlViewCast = control as IHasIView;

            var _hasIViewAndViewIsNotNull = controlViewCast != null && controlViewCast.View != null;
            if (_hasIViewAndViewIsNotNull && controlViewCast.View is IHelpTopic)
            {
                var viewHelpTopic = controlViewCast.View as IHelpTopic;
                if (viewHelpTopic.Topic != null)
                {
                    var viewHelpPrefix = controlViewCast.View as IHelpPrefix;
                    HelpTopic
                        helpTopic;
                    // The caller's prefix is attached only when the view reports HasPrefix through
                    // IHelpPrefix.
                    if (viewHelpPrefix != null && viewHelpPrefix.HasPrefix)
                    {
                        helpTopic
                            = new HelpTopic(viewHelpTopic.Topic, true, helpPrefix);
                    }
                    else
                    {
                        helpTopic
                            = new HelpTopic(viewHelpTopic.Topic);
                    }

                    // This branch skips the context-sensitive handling and passes the prefix and
                    // topic text joined into one string.
                    return WindowsShowHelp(helpTopic.HelpPrefix + helpTopic.Topic);
                }
            }
            else if (_hasIViewAndViewIsNotNull && controlViewCast.View.Control is IHelpTopic)
            {
                var viewHelpTopic = controlViewCast.View.Control as IHelpTopic;
                if (viewHelpTopic != null && viewHelpTopic.Topic != null)
                {
                    var viewHelpPrefix = controlViewCast.View.Control as IHelpPrefix;
                    HelpTopic helpTopic;
                    if (viewHelpPrefix != null && viewHelpPrefix.HasPrefix)
                    {
                        helpTopic
                            = new HelpTopic(viewHelpTopic.Topic, true, helpPrefix);
                    }
                    else
                    {
                        helpTopic
                            = new HelpTopic(viewHelpTopic.Topic);
                    }

                    // This branch goes through ShowHelp(Control, HelpTopic), so the new topic's
                    // ContextSensitive flag decides which topic text is used.
                    return ShowHelp(controlViewCast.View.Control, helpTopic);
                }
            }

            // Reached when no source gives a non-null topic, so nothing is opened.
            return false;
        }

        public bool ShowHelp(Control Parent, HelpTopic topic)
        {
            if (topic == null)
                return false;

            var parentHelp = Parent as IHelpTopic;

            string helpTopic = null;
            // Context-sensitive topics take their text from Parent's own IHelpTopic at call time.
            // If Parent lacks that interface, the error is logged and the text stays null, but
            // showing still goes ahead.
            if (topic.ContextSensitive)
            {
                if (parentHelp != null)
                    helpTopic = parentHelp.Topic;
                else
                    log.Error("No context sensitive help topic defined for " + Parent.GetType());
            }
            else
            {
                if (topic.Topic == null)
                    log.Error("No help topic defined for " + Parent.GetType());
                helpTopic = topic.Topic;
            }

            // Joining strings never yields null, so a missing topic text becomes at most an empty
            // string, which WindowsShowHelp replaces with a default ID. Because WindowsShowHelp
            // returns true, this returns true whenever the topic object is non-null.
            return WindowsShowHelp(topic.HelpPrefix + helpTopic);
        }

        /// <summary>
        /// Displays the all general help topics HTML documentation page in the help file.
        /// </summary>
        public void ShowAllHelp()
        {
            var url = String.Empty;

            // With web help on, the first two lines are skipped and the third supplies the
            // all-help format.
            if (Settings.LoadBoolSetting(HelpSettingString, true))
            {
                try
                {
                    using (var sr = new StreamReader(HelpUrl))
                    {
                        sr.ReadLine();
                        sr.ReadLine();
                        // The third line's placeholders are {0} server version and {1} culture. If
                        // the file has no third line, url stays null and nothing is opened.
                        url = sr.ReadLine();
                        var managementVersion = GetServerVersion();
                        //build the url
                        if (url != null) url = String.Format(url, managementVersion, Resources.HelpCulture);
                    }
                }
                catch (Exception e)
                {
                    // Any failure, such as a missing file, shows a message box and logs the error,
                    // leaving url empty.
                    MessageBox.Show(Resources.HelpUrlErrorMsg);
                    log.Error("Problem reading all help url:" + e.Message);
                }
            }
            else
            {
                // With web help off, the URL is built from the current web service connection.
                string host = WebServiceManager.Instance.Host;
                string port = WebServiceManager.Instance.Port;
                string protocol = WebServiceManager.Instance.SecureConnection ? "https" : "http";

                url = String.Format(AllHelpUrl, host, port, protocol);
            }

            if (!string.IsNullOrEmpty(url))
                ShowUrl(url);
        }

        /// <summary>
        /// After this, views must be registered again before HasHelp can find them through the
        /// store.
        /// </summary>
        public void ClearCache()
        {
            helpStore.Clear();
        }

        public static bool StaticShowHelp(Control control)
        {
            // The static path looks only at the control type's attribute, never at the store or at
            // views.
            return StaticShowHelp(GetHelpTopic(control));
        }

        public static bool StaticShowHelp(HelpTopic topic)
        {
            // A null topic returns false; a null Topic becomes an empty string, which then maps to
            // the default ID.
            return (topic != null && WindowsShowHelp(topic.Topic ?? string.Empty));
        }


        /// <summary>
        /// This method handles specific showing of the help file.
        /// </summary>
        /// <param name="helpTopic">HTML help topic.</param>
        /// <returns></returns>
        private static bool WindowsShowHelp(string helpTopic)
        {
            // When neither the mapping nor the topic gives an ID, a fixed ID is chosen by
            // comparing the entry assembly's name, ignoring case.
            string helpTopicId = GetTopicID(helpTopic);
            if (string.IsNullOrEmpty(helpTopicId))
                helpTopicId = string.Equals(Assembly.GetEntryAssembly().GetName().Name, "ManagementConsole", StringComparison.OrdinalIgnoreCase) ? "2" : "1";
            //In case no mapping defined THEN assumes the application as the last resource!
            ShowWebHelp(helpTopicId);
            // The result is true whether or not a page opened; failures show up only through the
            // message boxes in GetHelpUrl and ShowUrl.
            return true;
        }

        private static string GetTopicID(string helpTopic)
        {
            string mappedHelpTopicId = String.Empty;
            if (locResourceManager != null)
                mappedHelpTopicId = locResourceManager.GetString(helpTopic);
            // If there is no explicit mapping topicId is the help topic        
            if (string.IsNullOrEmpty(mappedHelpTopicId))
                mappedHelpTopicId = helpTopic;
            return mappedHelpTopicId;
        }

        private static HelpTopic GetHelpTopic(Control control)
        {
            // Passing false reads only attributes declared on the control's concrete type, not on
            // its base classes; only the first attribute is used.
            object[] helpTopics = control.GetType().GetCustomAttributes(typeof(HelpTopic), false);
            HelpTopic helpTopic = null;
            if (helpTopics != null && helpTopics.Length > 0)
            {
                helpTopic = helpTopics[0] as HelpTopic;
                var iHelpPrefix = control as IHelpPrefix;
                // The control's own IHelpPrefix value overwrites the attribute's HasPrefix.
                if (iHelpPrefix != null && helpTopic != null)
                    helpTopic.HasPrefix = iHelpPrefix.HasPrefix;
            }

            return helpTopic;
        }

        private static void ShowWebHelp(string topicId)
        {
            var url = GetHelpUrl(topicId);
            // An empty URL, from a read failure or an empty format line, opens nothing.
            if (string.IsNullOrEmpty(url))
                return;

            ShowUrl(url);
        }

        private static void ShowUrl(string url)
        {
            try
            {
                try
                {
                    // An exception thrown by the xdg-open retry falls through to the outer
                    // handlers below.
                    Process.Start(url);
                }
                catch (Win32Exception) when (Environment.OSVersion.Platform == PlatformID.Unix)
                {
                    // Mono does not hand a URL to the desktop; xdg-open opens it in the browser.
                    Process.Start("xdg-open", url);
                }
            }
            catch (Win32Exception ex)
            {
                // Only this error code produces a message box; any other Win32Exception is dropped
                // silently.
                if (ex.ErrorCode == -2147467259)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private static string GetHelpUrl(string topicId)
        {
            var url = string.Empty;

            // The setting is read before the file is opened, and the server version is fetched on
            // every call.
            bool isHelpFlagWeb = Settings.LoadBoolSetting(HelpSettingString, true);
            try
            {
                string managementVersion = GetServerVersion();
                using (var sr = new StreamReader(HelpUrl))
                {

                    if (isHelpFlagWeb)
                    {
                        // Web help uses the first line of the file.
                        url = PopulateWebHelpUrl(sr.ReadLine(), topicId, managementVersion);
                    }
                    else
                    {
                        // Local help skips the first line and uses the second.
                        sr.ReadLine();
                        url = PopulateLocalHelpUrl(sr.ReadLine(), topicId, managementVersion);
                    }
                }
            }
            catch (Exception ex)
            {
                // On any failure, an empty URL is returned and the caller opens nothing.
                MessageBox.Show(Resources.HelpUrlErrorMsg);
                log.Error("Problem reading help url:" + ex.Message);
            }

            return url;
        }

        private static string PopulateWebHelpUrl(string urlFormat, string topicId, string version)
        {
            string url = string.Empty;
            if (!(string.IsNullOrEmpty(urlFormat)))
            {
                // Placeholders are {0} topic ID, {1} version, {2} culture and {3} an empty string;
                // the format "{2}/{0}" with culture "en" and topic "42" gives "en/42".
                url = String.Format(urlFormat, topicId, version, Resources.HelpCulture, string.Empty);
            }
            return url;
        }

        private static string PopulateLocalHelpUrl(string urlFormat, string topicId, string version)
        {
            var url = string.Empty;
            if (!(string.IsNullOrEmpty(urlFormat)))
            {
                string host = WebServiceManager.Instance.Host;
                string port = WebServiceManager.Instance.Port;
                string protocol = WebServiceManager.Instance.SecureConnection ? "https" : "http";
                // Placeholders are {0} topic ID, {1} version, {2} culture, {3} port, {4} host and
                // {5} protocol.
                url = string.Format(urlFormat, topicId, version, Resources.HelpCulture, port, host, protocol);
            }

            return url;
        }

        private static string GetServerVersion()
        {
            // Returned when the server call throws, so callers always get a string; the error is
            // only logged.
            string managementVersion = "0-SNAPSHOT";
            try
            {
                managementVersion = ServiceFacade.Instance.ServerService.GetServerVersion();
            }
            catch (Exception ex)
            {
                log.Error(ex.Message);
            }
            return managementVersion;
        }

        public void CheckHelpSettings()
        {
            // Local help is assumed present unless the probe proves it is not found.
            bool
                hasLocalhelp = true;

            string
                host = WebServiceManager.Instance.Host,
                port = WebServiceManager.Instance.Port,
                protocol = WebServiceManager.Instance.SecureConnection ? "https" : "http";

            string
                localHelpUrl = string.Format(LocalHelpUrl, host, port, protocol);

            try
            {
                // Any response at all leaves hasLocalhelp true.
                WebRequest.Create(localHelpUrl).GetResponse();
            }
            catch (System.Net.WebException ex)
            {
                // Only a WebException whose message contains "Not Found" counts as missing. Other
                // failures, such as a refused connection, leave the flag true, and other exception
                // types propagate out of this method.
                if (ex.Message.Contains("Not Found"))
                {
                    log.Debug("Check to see if local help exist: " + ex.Message);
                    hasLocalhelp = false;
                }
            }
            Settings.SaveSetting(LocalHelpSettingString, hasLocalhelp);

            // If local help was chosen but is not there, the setting is switched back to web help.
            if (!Settings.LoadBoolSetting(HelpSettingString, true) && !hasLocalhelp)
                Settings.SaveSetting(HelpSettingString, true);
        }
    }
}
