/*
 * Tree control that hangs small tables of text under nodes. AddGrid adds a child node that carries
 * the string[,] data and gives it its own GridRenderer editor, and all these editors share one
 * lazily created CustomEditorOwner. Column widths are kept in one array that each added editor
 * receives by reference. GridColumnWidth and the SetGridColumnWidth methods change that array, and
 * AddGrid replaces it whenever the data's column count differs from its length.
 */
using System;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinGrid;
using System.ComponentModel;

namespace Elvizo.IXNEDEX.Controls
{
    public class GridTree : TreeView, ISupportInitialize
    {
        private CustomEditorOwner defaultOwner;

        private int[] gridColWidths;
        private int gridColWidth = GridRenderer.DEFAULT_COL_WIDTH;

        /// <summary>
        /// True until the first AddGrid call on this tree, which then clears the static firstGrid
        /// rectangle so that the next element created becomes the alignment reference.
        /// </summary>
        private bool firstGrid = true;
        private int extraBeforeSpacing = 5;
        private int extraAfterSpacing = 5;

        public GridTree()
        {
            // ApplyDefaults has no body, so neither this call nor EndInit changes any state.
            if (!this.DesignMode)
            {
                this.ApplyDefaults();
            }
        }

        public void EndInit()
        {
            this.ApplyDefaults();
        }

        private void ApplyDefaults()
        {
        }

        new public Infragistics.Win.UltraWinTree.TreeNodesCollection Nodes
        {
            get
            {
                return base.Nodes;
            }
            set
            {
                base.Nodes = value;
            }
        }

        private CustomEditorOwner DefaultOwner
        {
            get
            {
                if (this.defaultOwner == null)
                {
                    this.defaultOwner = new CustomEditorOwner();
                }

                return this.defaultOwner;
            }
        }

        public int GridColumnWidth
        {
            get
            {
                return this.gridColWidth;
            }
            // Stores the default width and overwrites every existing entry with it. If no array
            // exists yet, a one-entry array is created first, so GridColumnWidth = 120 leaves
            // {120}.
            set
            {
                this.gridColWidth = value;
                if (this.gridColWidths == null)
                {
                    this.gridColWidths = new int[] { GridRenderer.DEFAULT_COL_WIDTH };
                }

                for (int i = 0; i < this.gridColWidths.GetLength(0); ++i)
                {
                    this.gridColWidths[i] = value;
                }
            }
        }

        public int ExtraBeforeSpacing
        {
            get
            {

                return this.extraBeforeSpacing;
            }
            set
            {
                this.extraBeforeSpacing = value;
            }
        }


        public int ExtraAfterSpacing
        {
            get
            {
                return this.extraAfterSpacing;
            }
            set
            {
                this.extraAfterSpacing = value;
            }
        }

        /// <summary>
        /// Grows the array to index+1 when needed, copying the old entries and filling the gap with
        /// the default width: from {100} with a default of 150, SetGridColumnWidth(3, 80) gives
        /// {100, 150, 150, 80}.
        /// </summary>
        public void SetGridColumnWidth(int index, int newWidth)
        {
            if (this.gridColWidths == null)
            {
                this.gridColWidths = new int[0];
            }

            if (this.gridColWidths.GetLength(0) <= index)
            {
                int[] oldWidths = this.gridColWidths;
                this.gridColWidths = new int[index + 1];
                for (int i = 0; i < oldWidths.GetLength(0); ++i)
                {
                    this.gridColWidths[i] = oldWidths[i];
                }

                for (int i = oldWidths.GetLength(0); i < index; ++i)
                {
                    this.gridColWidths[i] = this.gridColWidth;
                }
            }

            this.gridColWidths[index] = newWidth;
        }

        /// <summary>
        /// A new array is allocated only when the current one is shorter; otherwise entries past
        /// the length of newWidths keep their old values.
        /// </summary>
        public void SetGridColumnWidths(int[] newWidths)
        {
            if (this.gridColWidths == null || this.gridColWidths.GetLength(0) < newWidths.GetLength(0))
            {
                this.gridColWidths = new int[newWidths.GetLength(0)];
            }

            for (int i = 0; i < newWidths.GetLength(0); ++i)
            {
                this.gridColWidths[i] = newWidths[i];
            }
        }

        public void AddGrid(UltraTreeNode node,  string[,] properties)
        {
            UltraTreeNode child = node.Nodes.Add(string.Empty, String.Empty);
            ExtendedNodeInfo info = new ExtendedNodeInfo(typeof(string));
            info.Tag = properties;

            child.Tag = info;
            child.Override.NodeSpacingBefore = this.extraBeforeSpacing;
            child.Override.NodeSpacingAfter = this.extraAfterSpacing;
            
                GridRenderer editor = new GridRenderer(this.DefaultOwner);

                // When the data's column count differs from the array length, the array is
                // replaced by one filled with the default width, so per-column widths are
                // discarded and editors created earlier keep the old array.
                if (this.gridColWidths == null || properties.GetLength(1) != this.gridColWidths.GetLength(0))
                {
                    this.gridColWidths = new int[properties.GetLength(1)];
                    for (int i = 0; i < this.gridColWidths.GetLength(0); ++i)
                    {
                        this.gridColWidths[i] = this.gridColWidth;
                    }
                }
                if (firstGrid)
                {
                    firstGrid = false;
                    editor.ResetFristGridRect(); 
                }
                editor.ColumnWidths = this.gridColWidths;
                child.Override.Editor = editor;

        }
    }
}
