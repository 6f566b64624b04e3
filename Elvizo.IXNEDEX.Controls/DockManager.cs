/*
 * A dock manager that can veto closing a pane. Callers register an IDockCloseStrategy under a pane
 * key; when that pane's close button is pressed, the strategy's CanClose is asked and a false
 * answer cancels the click. Panes without a registered strategy close as usual. ApplyTheme applies
 * a fixed set of look settings and must be called explicitly.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;

using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Win.UltraWinTabs;
using Infragistics.Win.UltraWinDock;

namespace Elvizo.IXNEDEX.Controls
{
    [Serializable, Designer(typeof(DockManagerDesigner))]
    public class DockManager : Infragistics.Win.UltraWinDock.UltraDockManager
    {
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(DockManager));

        /// <summary>
        /// Holds at most one strategy per pane key, and OnBeforePaneButtonClick looks strategies up
        /// by the pane's Key.
        /// </summary>
        private Dictionary<string, IDockCloseStrategy> closeStrategies = new Dictionary<string, IDockCloseStrategy>();

        public DockManager() 
            : base()
        {
        }

        public DockManager(IContainer container) 
            : base(container)
        {
        }

        /// <summary>
        /// Used when the manager is deserialized; it only forwards to the base class.
        /// </summary>
        protected DockManager(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        /// After the manager has been instantiated be sure to call this to applt general look and feel instructions
        /// </summary>
        public void ApplyTheme()
        {
            this.UseFlatMode = Infragistics.Win.DefaultableBoolean.False;
			this.CaptionStyle = Infragistics.Win.UltraWinDock.CaptionStyle.VisualStudio2005;
			this.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
			this.DefaultGroupSettings.TabStyle = Infragistics.Win.UltraWinTabs.TabStyle.VisualStudio2005;
        }

        public void AddDockCloseStrategy(string key, IDockCloseStrategy strategy)
        {
            // A null key or strategy is ignored, and a later strategy for an existing key is
            // dropped, so the first registration wins.
            if (key != null && strategy != null)
            {
                log.DebugFormat("Adding DockCloseStrategy {0}, {1}", key, strategy);
                if (!this.closeStrategies.ContainsKey(key))
                {
                    this.closeStrategies.Add(key, strategy);
                }
            }
        }

        /// <summary>
        /// Check for any attached close strategies
        /// </summary>
        /// <param name="args"></param>
        protected override void OnBeforePaneButtonClick(CancelablePaneButtonEventArgs args)
        {
            // Only the close button is checked; the pane whose button was clicked is the pane being closed.
            if (args.Button.Equals(PaneButton.Close))
            {
                log.DebugFormat("Check close strategy for '{0}', '{1}'", 
                    args.Pane.Key,
                    args.Pane.Text
                    );
                
                if (this.closeStrategies.ContainsKey(args.Pane.Key))
                {
                    IDockCloseStrategy strategy = this.closeStrategies[args.Pane.Key];
                    // Only a false result from CanClose cancels; a null stored strategy lets the
                    // pane close.
                    if (strategy != null && !strategy.CanClose())
                    {
                        args.Cancel = true;
                    }
                }
            }
            // Runs after the check, so the base processing and any handlers it notifies already
            // see Cancel set.
            base.OnBeforePaneButtonClick (args);
        }

    }
}
