using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;

namespace Elvizo.IXNEDEX.Controls
{
    /// <summary>
    /// Editor that only renders: it never takes focus, edits or holds a value. It draws a string[,]
    /// table taken from the owner's extended info.
    /// </summary>
    public  class GridRenderer : EmbeddableEditorBase
    {
        internal static readonly int ROW_HEIGHT = 19;
        internal static readonly int DEFAULT_COL_WIDTH = 150;
		/// <summary>
		/// Two columns of text per table.
		/// </summary>
		internal static readonly int NUM_COLS = 2;

        private string[,] properties;

        private int[] colWidths;

        /// <summary>
        /// Indicates whether the editor element currently has focus.
        /// </summary>
        public override bool Focused
		{
			get
			{
				return false;
			}
		}

        /// <summary>
        /// Indicates whether the editor element can receive input focus.
        /// </summary>
        public override bool CanFocus
		{
			get
			{
				return false;
			}
		}

        /// <summary>
        /// Indicates whether the editor element's contents are currently valid.
        /// </summary>
        public override bool IsValid
		{
			get
			{
				return true;
			}
		}

        /// <summary>
        /// Gets or sets the editor element's value.
        /// </summary>
        public override object Value
		{
			get
			{
				return null;
			}
			set
			{
			}
		}

        /// <summary>
        /// Gets the text that's displayed in the element's editing area
        /// </summary>
        public override string CurrentEditText
		{
			get
			{
				return String.Empty;
			}
		}

        public GridRenderer(EmbeddableEditorOwnerBase defaultOwner) :
			base(defaultOwner)
		{
		}

        /// <summary>
        /// Gets or sets the string list
        /// </summary>
        private string[,] PropertySetArray
        {
            get
            {
                if (this.properties == null)
                {
                    this.properties = new string[0, 0];
                }
                return this.properties;
            }
            set
            {
                this.properties = value;
            }
        }

        /// <summary>
        /// Indicates whether this editor element class supports editing a given type.
        /// </summary>
        /// <param name="type">Type to be tested.</param>
        /// <returns>True if this editor element class supports editing the specified type.</returns>
        /// <remarks>
        /// <p>
        /// The <see cref="CanEditType"/> method is used by an owner to determine whether this editor class can edit the 
        /// type of data associated with a particular owner context.
        /// </p>
		/// <p class="body">
		/// For example, an <see cref="EmbeddableEditorBase"/> class that a CheckBox 
		/// UIElement would likely return <b>true</b> if passed <b>typeof(bool)</b>, while a <see cref="EmbeddableEditorBase"/>
		/// class that draws a row of radio buttons that could be used for selecting from among a relatively small set
		/// of values would likely return <b>true</b> if passed <b>typeof(System.Enum)</b>.
		/// </p>
        /// </remarks>
        public override bool CanEditType(Type type)
		{
			return false;
		}

        public override bool CanRenderType(Type type)
        {
            return true;
        }

        /// <summary>
        /// Attempts to set input focus to the editor's child element.
        /// </summary>
        /// <returns>True if input focus was succesfully applied to the editor's child element.</returns>
        public override bool Focus()
		{
			return false;
        }

        /// <summary>
        /// Gets an embeddable UIElement which displays the contents of this editor with the specified owner and context.
        /// </summary>
        /// <param name="parentElement">Element that is to parent this editor element.</param>
        /// <param name="owner">EmbeddableEditorOwnerbase class that will provide formatting info and other options.</param>
        /// <param name="ownerContext">Object used by the editor's owners to identify the item being displayed.</param>
        /// <param name="includeEditElements">specifies whether elements for edit areas should be included.</param>
        /// <param name="reserveSpaceForEditElements">specifies whether space for edit elements should be given even if they aren't currently visible (e.g. for text boxes - if till when they are active contents don't fit)</param>
        /// <param name="drawOuterBorders">Indicates whether the destination UIElement thinks that client element should draw its borders.</param>
        /// <param name="isToolTip">Indicates whether the UIElement that will parent this element is a tooltip - in which case the editor may want to make the child element's draw style a 3D border style or 'flat' border style.</param>
        /// <param name="previousElement">Element that had served as the parent for the current element (if any is available) - can be used for better performance.</param>
		/// <returns></returns>
		/// <remarks>
		/// <para>
		/// The <see cref="GetEmbeddableElement"/> method is called by an owner to get an embeddable element that can
		/// be used to display the value associated with a particular owner.
		/// </para>
		/// <para>
		/// One of the parameters that's passed to the <see cref="GetEmbeddableElement"/> method is a reference to an 
		/// <see cref="EmbeddableEditorOwnerBase"/>. This reference is used by the editor element to access the owner
		/// when it requires information or performs operations.
		/// </para>
		/// <para>
		/// The <b>ownerContext</b> parameter allows owners that share editor elements to differentiate between the various
		/// data values that are associated with that editor element. For example, an <see cref="Infragistics.Win.UltraWinGrid.UltraGrid"/>
		/// control would return its <see cref="Infragistics.Win.UltraWinGrid.UltraGridCell"/> objects as the owner context.
		/// </para>
		/// <para>
		/// The editor element uses the <b>ownerContext</b> parameter to determine what 
		/// data to display and to edit in the element. Since owners will only pass it known ownerContexts, the 
		/// editor can cast this parameter to its known type and still presume that it will be successful.
		/// </para>
		/// </remarks>
        public override EmbeddableUIElementBase GetEmbeddableElement(UIElement parentElement,
                                                                     EmbeddableEditorOwnerBase owner,
                                                                     object ownerContext,
                                                                     bool includeEditElements,
                                                                     bool reserveSpaceForEditElements,
                                                                     bool drawOuterBorders,
                                                                     bool isToolTip,
                                                                     EmbeddableUIElementBase previousElement)
        {
            // The previous element is reused only when both the owner and the context match. Any
            // other case builds a new element.
            if (previousElement != null && owner == previousElement.Owner && ownerContext == previousElement.OwnerContext)
            {
                return previousElement;
            }

            GridRendererUIElement element =
                new GridRendererUIElement(parentElement, owner, this, ownerContext);
            // The width array is shared by reference, not copied. Later changes through GridTree
            // therefore reach every element that holds it.
            element.ColumnWidths = colWidths;
            // The first element with a nonzero width becomes the reference for aligning all
            // tables. Setting its Rect to zero makes the next new element take that place.
            if (firstGrid == null || firstGrid.Rect.Width == 0)
                firstGrid = element;
            return element;
        }
        /// <summary>
        /// Static, so one reference is shared by every tree and editor in the process.
        /// </summary>
        public static GridRendererUIElement firstGrid = null;

        /// <summary>
        /// Determines the minimum beginning size of the editor element.
        /// </summary>
        /// <param name="sizeInfo">The parameters info that determine how the size should be calculted.</param>
        /// <returns>The size of the editor data.</returns>
        protected override Size GetSize(ref EditorSizeInfo sizeInfo)
        {
            // get the owners context and data
            object data = null;
            // Example: 3 rows by 2 columns with widths 150 and 150 gives (300 + 2) by (3 * 19 + 2)
            // = 302 x 59. The 2 adds room for the border lines.
            if (sizeInfo.Owner.GetExtendedInfo(sizeInfo.OwnerContext, ref data))
            {
                string[,] extendedInfo = data as string[,];
                if (extendedInfo == null)
                {
                    return new Size(0, 0);
                }

                int height = extendedInfo.GetLength(0) * GridRenderer.ROW_HEIGHT;
                height += 2;

                int width = 0;
                // When the column count does not match the width array, every column gets
                // DEFAULT_COL_WIDTH.
                if (extendedInfo.GetLength(1) == this.colWidths.GetLength(0))
                {
                    for (int i = 0; i < this.colWidths.GetLength(0); ++i)
                    {
                        width += this.colWidths[i];
                    }
                }
                else
                {
                    width = extendedInfo.GetLength(1) * GridRenderer.DEFAULT_COL_WIDTH;
                }

                width += 2;

                return new Size(width, height);
            }

            return new Size(0, 0);
        }

        public override bool IsInputKey(Keys keyData)
        {
            return false;
        }

        public override EmbeddableEditorBase Clone(EmbeddableEditorOwnerBase defaultOwner)
        {
            return null;
        }

        #region Public methods

        public override Type GetEmbeddableElementType()
        {
            return typeof(GridRendererUIElement);
        }

        #endregion // Public methods

        #region Misc

        public int[] ColumnWidths
        {
            get
            {
                return this.colWidths;
            }
            set
            {
                this.colWidths = value;
            }
        }

        #endregion // Misc

        #region Rendering Methods


        /// <summary>
        /// Any conversion failure, and any FormatType not listed, returns rawData unchanged. When
        /// the owner gives no format string, the current culture's "c" or "p" format is used.
        /// </summary>
        internal string FormatValue(EmbeddableEditorOwnerBase owner, object ownerContext, FormatType formatType, string rawData)
        {
            // retrieve any formatting info
            IFormatProvider formatProvider = null;
            string formatString = null;
            if (owner != null)
            {
                owner.GetFormatInfo(ownerContext, out formatString, out formatProvider);
            }

            try
            {
                switch (formatType)
                {
                    case FormatType.Currency:
                        {
                            decimal value = Convert.ToDecimal(rawData, formatProvider);
                            if (formatString != null)
                            {
                                return value.ToString(formatString, formatProvider);
                            }
                            return value.ToString("c");
                        }
                    case FormatType.Percent:
                        {
                            double value = Convert.ToDouble(rawData, formatProvider);
                            if (formatString != null)
                            {
                                return value.ToString(formatString, formatProvider);
                            }
                            return value.ToString("p");
                        }
                    case FormatType.Message:
                    case FormatType.Identifier:
                    case FormatType.Normal:
                        {
                            string message = rawData;
                            return message;
                        }
                }
            }
            catch { }

            return rawData;
        }

        /// <summary>
        /// Makes the next embeddable element created become firstGrid.
        /// </summary>
        public void ResetFristGridRect()
        {
            if (firstGrid != null)
                firstGrid.Rect = new Rectangle();
        }

        #endregion // Rendering Methods
    }

    internal enum FormatType { Currency, Percent, Message, Identifier, Normal }
}
