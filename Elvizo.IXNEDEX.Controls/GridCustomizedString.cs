/*
 * Replaces 36 built-in strings of the Infragistics grid filter UI with texts from this assembly's
 * resources, through the grid library's shared resource customizer. The strings are grouped as
 * follows: four filter drop-down items, eight filter dialog captions and buttons, sixteen operator
 * names in the RowFilterDropDown_Operator_ form, and eight older RowFilterDropDown operator names.
 * Each key must be spelled exactly as the grid library names that string.
 */
using Infragistics.Shared;
using Infragistics.Win.UltraWinGrid;

namespace Elvizo.IXNEDEX.Controls
{
    /// <summary>
    /// Contains methods that are use to customized stirng using utilized in the grid controls.
    /// </summary>
    public static class GridCustomizedString
    {
        /// <summary>
        /// Provides the grids built-in symbol mapped to string. 
        /// </summary>
        public static void CustomizedString()
        {
            // The customizer is shared by every grid in the process, so these strings apply to all
            // of them. Only lookups made after this method runs get the resource texts, so it
            // belongs early in startup, before any filter drop-down or dialog is shown. Calling it
            // again writes the same values again.
            ResourceCustomizer rc = Resources.Customizer;
            // These four cover the fixed entries of the filter drop-down: all, custom, blanks and
            // non-blanks.
            rc.SetCustomizedString("RowFilterDropDownAllItem", Properties.Resources.RowFilterDropDownAllItem);
            rc.SetCustomizedString("RowFilterDropDownCustomItem", Properties.Resources.RowFilterDropDownCustomItem);
            rc.SetCustomizedString("RowFilterDropDownBlanksItem", Properties.Resources.RowFilterDropDownBlanksItem);
            rc.SetCustomizedString("RowFilterDropDownNonBlanksItem", Properties.Resources.RowFilterDropDownNonBlanksItem);
            // The eight filter dialog strings cover the title, the apply label, the all and any
            // choices, the add and delete condition buttons, and OK and Cancel.
            rc.SetCustomizedString("FilterDialogTitle", Properties.Resources.FilterDialogTitle);
            rc.SetCustomizedString("FilterDialogApplyLabelText", Properties.Resources.FilterDialogApplyLabelText);
            rc.SetCustomizedString("FilterDialogAllComboItem", Properties.Resources.FilterDialogAllComboItem);
            rc.SetCustomizedString("FilterDialogAnyComboItem", Properties.Resources.FilterDialogAnyComboItem);
            rc.SetCustomizedString("FilterDialogConditionAddButtonText", Properties.Resources.FilterDialogConditionAddButtonText);
            rc.SetCustomizedString("FilterDialogConditionDeleteButtonText", Properties.Resources.FilterDialogConditionDeleteButtonText);
            rc.SetCustomizedString("FilterDialogOkButtonText", Properties.Resources.FilterDialogOkButtonText);
            rc.SetCustomizedString("FilterDialogCancelButtonText", Properties.Resources.FilterDialogCancelButtonText);
            // The operator group includes negated forms such as DoesNotContain and NotLike. The
            // group starting at RowFilterDropDownEquals has only eight basic comparisons. Both key
            // families are set, so both sets of labels are localized.
            rc.SetCustomizedString("RowFilterDropDown_Operator_Equals", Properties.Resources.RowFilterDropDown_Operator_Equals);
            rc.SetCustomizedString("RowFilterDropDown_Operator_NotEquals", Properties.Resources.RowFilterDropDown_Operator_NotEquals);
            rc.SetCustomizedString("RowFilterDropDown_Operator_LessThan", Properties.Resources.RowFilterDropDown_Operator_LessThan);
            rc.SetCustomizedString("RowFilterDropDown_Operator_LessThanOrEqualTo", Properties.Resources.RowFilterDropDown_Operator_LessThanOrEqualTo);
            rc.SetCustomizedString("RowFilterDropDown_Operator_GreaterThan", Properties.Resources.RowFilterDropDown_Operator_GreaterThan);
            rc.SetCustomizedString("RowFilterDropDown_Operator_GreaterThanOrEqualTo", Properties.Resources.RowFilterDropDown_Operator_GreaterThanOrEqualTo);
            rc.SetCustomizedString("RowFilterDropDown_Operator_Like", Properties.Resources.RowFilterDropDown_Operator_Like);
            rc.SetCustomizedString("RowFilterDropDown_Operator_Match", Properties.Resources.RowFilterDropDown_Operator_Match);
            rc.SetCustomizedString("RowFilterDropDown_Operator_StartsWith", Properties.Resources.RowFilterDropDown_Operator_StartsWith);
            rc.SetCustomizedString("RowFilterDropDown_Operator_Contains", Properties.Resources.RowFilterDropDown_Operator_Contains);
            rc.SetCustomizedString("RowFilterDropDown_Operator_EndsWith", Properties.Resources.RowFilterDropDown_Operator_EndsWith);
            rc.SetCustomizedString("RowFilterDropDown_Operator_DoesNotStartWith", Properties.Resources.RowFilterDropDown_Operator_DoesNotStartWith);
            rc.SetCustomizedString("RowFilterDropDown_Operator_DoesNotContain", Properties.Resources.RowFilterDropDown_Operator_DoesNotContain);
            rc.SetCustomizedString("RowFilterDropDown_Operator_DoesNotEndWith", Properties.Resources.RowFilterDropDown_Operator_DoesNotEndWith);
            rc.SetCustomizedString("RowFilterDropDown_Operator_DoesNotMatch", Properties.Resources.RowFilterDropDown_Operator_DoesNotMatch);
            rc.SetCustomizedString("RowFilterDropDown_Operator_NotLike", Properties.Resources.RowFilterDropDown_Operator_NotLike);
            rc.SetCustomizedString("RowFilterDropDownEquals", Properties.Resources.RowFilterDropDownEquals);
            rc.SetCustomizedString("RowFilterDropDownNotEquals", Properties.Resources.RowFilterDropDownNotEquals);
            rc.SetCustomizedString("RowFilterDropDownLessThan", Properties.Resources.RowFilterDropDownLessThan);
            rc.SetCustomizedString("RowFilterDropDownLessThanOrEqualTo", Properties.Resources.RowFilterDropDownLessThanOrEqualTo);
            rc.SetCustomizedString("RowFilterDropDownGreaterThan", Properties.Resources.RowFilterDropDownGreaterThan);
            rc.SetCustomizedString("RowFilterDropDownGreaterThanOrEqualTo", Properties.Resources.RowFilterDropDownGreaterThanOrEqualTo);
            rc.SetCustomizedString("RowFilterDropDownLike", Properties.Resources.RowFilterDropDownLike);
            rc.SetCustomizedString("RowFilterDropDownMatch", Properties.Resources.RowFilterDropDownMatch);
        }
    }
}
