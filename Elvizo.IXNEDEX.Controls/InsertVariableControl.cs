/*
 * Lists variable names in a single-select ListView and exposes the chosen name. Setting Variables
 * stores the delegate and calls it at once into variableList. PopulateList calls the delegate
 * again and rebuilds the ListView from that result. The caller must call PopulateList after
 * setting Variables, because the constructor's call happens while variables is still null and adds
 * nothing.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinGrid;

using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces;
namespace Elvizo.IXNEDEX.Controls {
    public class InsertVariableControl : UserControl {

        private GetVariables variables = null;
        private string[] variableList;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ListView variableListView;

        public InsertVariableControl() {
            // variables is null here, so PopulateList returns before it touches variableListView,
            // which InitializeComponent has not yet created.
            PopulateList();

            InitializeComponent();
        }

        public string SelectedVariable {
            get {
                // MultiSelect is false, so at most one item can be selected.
                if (variableListView.SelectedItems.Count > 0) {
                    return variableListView.SelectedItems[0].Text;
                } else {
                    return string.Empty;
                }
            }
        }

        public GetVariables Variables {
            get {
                return variables;
            }
            set {
                variables = value;

                // The delegate runs at once, so a null value throws NullReferenceException here.
                variableList = this.Variables();
            }
        }

        public void PopulateList() {
            if (variables != null) {
                // clear listView 
                variableListView.Clear();

                // add each variable
                foreach (string var in this.Variables()) {
                    variableListView.Items.Add(var);
                }
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            // This runs whether or not disposing is true.
            variableListView.Clear();
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.variableListView = new System.Windows.Forms.ListView();
            this.SuspendLayout();
            // 
            // variableListView
            // 
            this.variableListView.Location = new System.Drawing.Point(12, 13);
            this.variableListView.MultiSelect = false;
            this.variableListView.Name = "variableListView";
            this.variableListView.Size = new System.Drawing.Size(279, 256);
            this.variableListView.TabIndex = 0;
            this.variableListView.UseCompatibleStateImageBehavior = false;
            this.variableListView.View = System.Windows.Forms.View.List;
            // 
            // InsertVariableControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.variableListView);
            this.Name = "InsertVariableControl";
            this.Size = new System.Drawing.Size(305, 282);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
