/*
 * Adds a tri-state check box to the header of each bool column in the grid and keeps it in step
 * with the cells of band 0. The grid calls AfterCreateChildElements while building header
 * elements. That method places the box, restores its state from the header's Tag and remembers the
 * header element by column key. Clicking the box stores the new state in the Tag and raises
 * headerCheckBoxClicked, whose handler here writes true or false into each visible editable cell
 * of that column. Cell edits, row inserts, activation, deletion and cell value changes recount the
 * cells and push Checked, Unchecked or Indeterminate back to the box, with autoUpdatingCheckState
 * raised so that this push does not rewrite the cells.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using ColumnHeader = Infragistics.Win.UltraWinGrid.ColumnHeader;

namespace Elvizo.IXNEDEX.Controls
{
    public class ColumnHeaderCheckBox_CreationFilter : IUIElementCreationFilter
    {
        private readonly UltraGrid parent;
        /// <summary>
        /// Set only while UpdateUIElementCheckState pushes a computed state, so
        /// HeaderCheckBoxClicked can tell that call apart from a user click and leave the cells
        /// alone.
        /// </summary>
        private bool autoUpdatingCheckState = false;
        /// <summary>
        /// Maps a column key to its HeaderUIElement, not to the check box itself;
        /// UpdateUIElementCheckState searches that element's children for the box. A key is added
        /// once and never removed.
        /// </summary>
        private readonly Dictionary<string, UIElement> uiElements = new Dictionary<string, UIElement>();

        public delegate void HeaderCheckBoxClickedHandler(object sender, HeaderCheckBoxEventArgs e);

        public event HeaderCheckBoxClickedHandler headerCheckBoxClicked;

        /// <summary>
        /// Carries the clicked header, its new check state and the rows collection taken from the
        /// header element's context.
        /// </summary>
        public class HeaderCheckBoxEventArgs : EventArgs
        {
            private readonly ColumnHeader mvarColumnHeader;
            private readonly RowsCollection mvarRowsCollection;

            public HeaderCheckBoxEventArgs(ColumnHeader hdrColumnHeader, CheckState chkCheckState, RowsCollection Rows)
            {
                mvarColumnHeader = hdrColumnHeader;
                this.CurrentCheckState = chkCheckState;
                mvarRowsCollection = Rows;
            }

            public RowsCollection Rows { get { return mvarRowsCollection; } }
            public ColumnHeader Header { get { return mvarColumnHeader; } }
            public CheckState CurrentCheckState { get; set; }
        }


        /// <summary>
        /// Subscribes to every grid event that can change the counts of a bool column, and to this
        /// filter's own headerCheckBoxClicked event so that header clicks update the cells.
        /// </summary>
        public ColumnHeaderCheckBox_CreationFilter(UltraGrid parent)
        {
            this.parent = parent;
            this.parent.InitializeRow += new InitializeRowEventHandler(parent_InitializeRow);
            this.parent.AfterRowInsert += new RowEventHandler(AfterRowInsert);
            this.parent.AfterRowActivate += new EventHandler(AfterRowActivate);
            this.parent.AfterRowsDeleted += new EventHandler(parent_AfterRowsDeleted);
            this.parent.CellChange += new CellEventHandler(CellChange);
            //Listen for check on column headers event
            this.headerCheckBoxClicked += new HeaderCheckBoxClickedHandler(HeaderCheckBoxClicked);

        }

        /// <summary>
        /// Ignores calls raised by UpdateUIElementCheckState and headers that have no box.
        /// Otherwise only Checked writes true, so both Unchecked and Indeterminate write false into
        /// the cells.
        /// </summary>
        void HeaderCheckBoxClicked(object sender, HeaderCheckBoxEventArgs e)
        {
            //Only update the cells if the state was not set automatically
            //and the header clicked is a checkbox header
            if (!autoUpdatingCheckState &&
                uiElements.ContainsKey(e.Header.Column.Key))
            {
                //Updates all cells in this column to be checked/unchecked
                foreach (UltraGridRow row in this.parent.DisplayLayout.Bands[0].GetRowEnumerator(GridRowType.DataRow))
                {
                    if (!row.Hidden && row.Cells[e.Header.Column.Index].Activation == Activation.AllowEdit)
                        row.Cells[e.Header.Column.Index].Value = (e.CurrentCheckState == CheckState.Checked);
                }
            }
        }

        /// <summary>
        /// Also called directly by UpdateUIElementCheckState with the box as the element, so it
        /// runs for real clicks and for computed states alike; the Tag is written in both cases,
        /// and autoUpdatingCheckState decides further on whether the cells change.
        /// </summary>
        private void CheckBoxUIElement_ElementClick(object sender, UIElementEventArgs e)
        {
            CheckBoxUIElement clicked = (CheckBoxUIElement)e.Element;

            //Get a reference to the rowCollection being displayed
            HeaderUIElement headerUIElement = (clicked.GetAncestor(typeof(HeaderUIElement)) as HeaderUIElement);
            if (headerUIElement != null)
            {
                //Update Header check state
                ColumnHeader hdr = headerUIElement.GetContext(typeof(ColumnHeader)) as ColumnHeader;
                // AfterCreateChildElements reads this Tag back when the header elements are
                // rebuilt, so the state survives repaints.
                hdr.Tag = clicked.CheckState;

                RowsCollection rows = headerUIElement.GetContext(typeof(RowsCollection)) as RowsCollection;

                //If someone is listening, tell them
                if (headerCheckBoxClicked != null)
                    headerCheckBoxClicked(this, new HeaderCheckBoxEventArgs(hdr, clicked.CheckState, rows));
            }
        }


        /// <summary>
        /// Returning false lets the grid create its default header children;
        /// AfterCreateChildElements then adds to them.
        /// </summary>
        public bool BeforeCreateChildElements(UIElement parent)
        {
            return false;
        }

        public void AfterCreateChildElements(UIElement parent)
        {
            if (parent is HeaderUIElement)
            {
                //Only do anything extra if the column has bool values
                if (((HeaderUIElement)parent).Header.Column.DataType == typeof(bool))
                {
                    //Get the current ui element (checkbox) if it exists
                    CheckBoxUIElement cbUI = (CheckBoxUIElement)parent.GetDescendant(typeof(CheckBoxUIElement));
                    // An existing box is reused on rebuilds; otherwise a new one is created with
                    // the header element as parent.
                    if (cbUI == null)
                        cbUI = new CheckBoxUIElement(parent);

                    //Get the text ui element (column header text) if it exists
                    TextUIElement textUIElement = (TextUIElement)parent.GetDescendant(typeof(TextUIElement));
                    // Without a text element there is nothing to shift aside, so the method
                    // returns before the box is added.
                    if (textUIElement == null)
                        return;

                    //Get the current header being drawn
                    ColumnHeader hdr = (ColumnHeader)((HeaderUIElement)cbUI.GetAncestor(typeof(HeaderUIElement))).
                        GetContext(typeof(ColumnHeader));
                    // A header seen for the first time starts as Indeterminate in the Tag and the
                    // new box keeps its default state; later rebuilds copy the stored state onto
                    // the box.
                    if (hdr.Tag == null)
                        hdr.Tag = CheckState.Indeterminate;
                    else
                        cbUI.CheckState = (CheckState)hdr.Tag;

                    //Change header checkbox state when it is clicked
                    cbUI.ElementClick += new UIElementEventHandler(CheckBoxUIElement_ElementClick);

                    //Add the checkbox
                    parent.ChildElements.Add(cbUI);

                    //Save a reference to this uielement
                    if (!uiElements.ContainsKey(hdr.Column.Key))
                    {
                        // The first time a bool column's header is built, a recount runs at once
                        // so the box reflects the current data.
                        uiElements.Add(hdr.Column.Key, parent);
                        RefreshHeadersCheckState();
                    }

                    //Set the position
                    cbUI.Rect = new Rectangle(parent.Rect.X + 3,
                        parent.Rect.Y + (parent.Rect.Height - cbUI.CheckSize.Height) / 2,
                        cbUI.CheckSize.Width, cbUI.CheckSize.Height);

                    //Reduce the width available to the text element
                    textUIElement.Rect = new Rectangle(cbUI.Rect.Right + 3,
                        textUIElement.Rect.Y, parent.Rect.Width - (cbUI.Rect.Right - parent.Rect.X), textUIElement.Rect.Height);



                }
                else
                {

                    //The data type is not a bool any more
                    //This may be because the schema has changed
                    //Just get rid of any checkboxes in case
                    CheckBoxUIElement x = (CheckBoxUIElement)parent.GetDescendant(typeof(CheckBoxUIElement));
                    if (x != null)
                    {
                        parent.ChildElements.Remove(x);
                        x.Dispose();
                    }
                }
            }


        }

        /// <summary>
        /// Each initialized row gets a SubObjectPropChanged handler, so a Value change on any of
        /// its cells triggers a recount.
        /// </summary>
        private void parent_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            //Need to know when the check state of a row changes
            e.Row.SubObjectPropChanged += new SubObjectPropChangeEventHandler(SubObjectPropChanged);
        }

        /// <summary>
        /// For bool columns the cell's current Text is written to Value before the recount, so the
        /// recount sees the state being edited rather than the committed value.
        /// </summary>
        private void CellChange(object sender, CellEventArgs e)
        {
            //Make sure the check state is correct
            if (e.Cell.Column.DataType == typeof(bool))
                e.Cell.Value = e.Cell.Text;
            RefreshHeadersCheckState();
        }

        /// <summary>
        /// Row insertion, activation and deletion can each change which rows are counted, so each
        /// of them only triggers a recount.
        /// </summary>
        private void AfterRowInsert(object sender, RowEventArgs e)
        {
            RefreshHeadersCheckState();
        }

        private void AfterRowActivate(object sender, EventArgs e)
        {
            RefreshHeadersCheckState();
        }

        void parent_AfterRowsDeleted(object sender, EventArgs e)
        {
            RefreshHeadersCheckState();
        }

        /// <summary>
        /// Only Value changes trigger a recount; other sub-object property changes are ignored.
        /// </summary>
        private void SubObjectPropChanged(global::Infragistics.Shared.PropChangeInfo propChange)
        {
            if (propChange.PropId.Equals(PropertyIds.Value))
            {
                RefreshHeadersCheckState();
            }
        }

        /// <summary>
        /// Recounts each bool column of band 0 over its visible data rows and skips DBNull cells.
        /// All counted cells true gives Checked, all false gives Unchecked, and a mix gives
        /// Indeterminate. For example true, true, DBNull counts ct 2 of totalCt 2 and yields
        /// Checked, while true, false yields Indeterminate. With no counted cells, ct and totalCt
        /// are both 0, so the result is Checked.
        /// </summary>
        private void RefreshHeadersCheckState()
        {
            foreach (UltraGridColumn col in this.parent.DisplayLayout.Bands[0].Columns)
            {
                if (col.DataType == typeof(bool))
                {
                    int ct = 0, unctCt = 0, totalCt = 0;
                    foreach (UltraGridRow row in this.parent.DisplayLayout.Bands[0].GetRowEnumerator(GridRowType.DataRow))
                    {
                        //Get a count of if the value is true, false, or null
                        if (!row.Hidden && row.Cells != null && row.Cells[col.Key].Value != DBNull.Value)
                        {
                            //Make sure all cells you are counting have a value
                            if (Convert.ToBoolean(row.Cells[col.Key].Value))
                                ct += 1;
                            else if (!Convert.ToBoolean(row.Cells[col.Key].Value))
                                unctCt += 1;

                            totalCt += 1;
                        }
                    }

                    if (ct == totalCt)
                        UpdateUIElementCheckState(col.Key, CheckState.Checked);
                    else if (unctCt == totalCt)
                        UpdateUIElementCheckState(col.Key, CheckState.Unchecked);
                    else
                        UpdateUIElementCheckState(col.Key, CheckState.Indeterminate);
                }
            }
        }

        /// <summary>
        /// Does nothing for columns whose header has not been built yet. Otherwise it sets the
        /// box's state and routes it through CheckBoxUIElement_ElementClick with
        /// autoUpdatingCheckState raised, so the header Tag and any listeners are updated but
        /// HeaderCheckBoxClicked does not rewrite the cells.
        /// </summary>
        private void UpdateUIElementCheckState(string columnName, CheckState checkState)
        {
            if (this.uiElements.ContainsKey(columnName))
            {
                CheckBoxUIElement cbUI = null;
                foreach (UIElement elem in this.uiElements[columnName].ChildElements)
                {
                    cbUI = elem as CheckBoxUIElement;
                    if (cbUI != null)
                        break;
                }

                if (cbUI != null)
                {
                    this.autoUpdatingCheckState = true;
                    cbUI.CheckState = checkState;
                    CheckBoxUIElement_ElementClick(this, new UIElementEventArgs(cbUI));
                    this.autoUpdatingCheckState = false;
                }

            }
        }



    }
}
