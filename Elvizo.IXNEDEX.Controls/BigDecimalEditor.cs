/*
 * Supplies a grid cell editor for BigDecimal values. The editor filters keystrokes and selects all
 * text on entering edit mode. A converter translates between typed text, BigDecimal objects and
 * formatted display strings. BigDecimalEditorFactory applies this editor and right alignment to
 * UltraGrid columns.
 */
using System;
using System.Linq;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces;
using Elvizo.IXNEDEX.SAL.DataTypes.Formatters;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

namespace Elvizo.IXNEDEX.Controls {
  public class BigDecimalEditor : EditorWithText {
    public BigDecimalEditor() {
      DataFilter = dataFilter;
      KeyPress += OnKeyPress;
      AfterEnterEditMode += OnAfterEnterEditMode;
    }

    /// <summary>
    /// A key passes if it is a control character or a digit. A decimal separator or negative sign
    /// passes only if the text holds none yet, wherever the caret is. For example, typing "-" into
    /// "12" gives "-12" or "12-", while a second "-" is rejected. Setting Handled swallows every
    /// other key.
    /// </summary>
    internal void OnKeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e) {
      var editor = (EditorWithText) sender;
// ReSharper disable AssignNullToNotNullAttribute
      if (char.IsControl(e.KeyChar) || char.IsNumber(e.KeyChar)) return;
      string decimalSeparator = System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;
      if (decimalSeparator.Contains(e.KeyChar) && !editor.TextBox.Text.Contains(decimalSeparator)) return;
      string negativeSign = System.Globalization.NumberFormatInfo.CurrentInfo.NegativeSign;
      if (negativeSign.Contains(e.KeyChar) && !editor.TextBox.Text.Contains(negativeSign)) return;
// ReSharper restore AssignNullToNotNullAttribute
      e.Handled = true;
    }

    private void OnAfterEnterEditMode(object sender, EventArgs e) {
      ((EditorWithText) sender).SelectAll();
    }

    /// <summary>
    /// Each editor instance owns its own converter; the constructor installs it as the DataFilter.
    /// </summary>
    private readonly StringToBigDecimalConverter dataFilter = new StringToBigDecimalConverter();
  }

  public class BigDecimalEditorFactory {
    /// <summary>
    /// Only input columns get the default value and the editor; every configured column, input or
    /// not, is right-aligned.
    /// </summary>
    public void Configure(UltraGridColumn col, bool input) {
      if (input) {
        col.DefaultCellValue = defaultValue;
        col.Editor = bigDecimalEditor;
      }
      col.CellAppearance.TextHAlign = HAlign.Right;
    }

    private readonly EnterpriseServer.PlugInSDK.Base.BigDecimal defaultValue = new EnterpriseServer.PlugInSDK.Base.BigDecimal(0, -6);
    /// <summary>
    /// A single editor instance is shared by all columns this factory configures.
    /// </summary>
    private readonly BigDecimalEditor bigDecimalEditor = new BigDecimalEditor();
  }

  internal class StringToBigDecimalConverter : IEditorDataFilter {
    /// <summary>
    /// Cases that do not match, or values of the wrong type, fall through and return the value
    /// unchanged, with Handled left unset.
    /// </summary>
    object IEditorDataFilter.Convert(EditorDataFilterConvertArgs conversionArgs) {
      switch (conversionArgs.Direction) {
        case ConversionDirection.EditorToOwner:
          // A value that is not a string reaches ParseBigDecimal as null through the "as" cast.
          // The text is then reformatted, so it normalizes to the formatter's output.
          string st1 = ParseBigDecimal(conversionArgs.Value as string).ToString(formatter);
          conversionArgs.Handled = true;
          conversionArgs.IsValid = true;
          return st1;
        case ConversionDirection.DisplayToEditor:
          if (conversionArgs.Value is string) {
            EnterpriseServer.PlugInSDK.Base.BigDecimal bigDecimal = ParseBigDecimal((string)conversionArgs.Value);
            conversionArgs.Handled = true;
            conversionArgs.IsValid = true;
            return bigDecimal;
          }
          break;
        case ConversionDirection.EditorToDisplay:
          if (conversionArgs.Value is EnterpriseServer.PlugInSDK.Base.BigDecimal) {
            string st2 = ((EnterpriseServer.PlugInSDK.Base.BigDecimal)conversionArgs.Value).ToString(formatter);
            conversionArgs.Handled = true;
            conversionArgs.IsValid = true;
            return st2;
          }
          break;
      }
      return conversionArgs.Value;
    }

    /// <summary>
    /// If Parse throws, the exception is logged at debug level and a default-constructed BigDecimal
    /// is returned, so no conversion fails outright.
    /// </summary>
    private EnterpriseServer.PlugInSDK.Base.BigDecimal ParseBigDecimal(string st) {
      try {
        return EnterpriseServer.PlugInSDK.Base.BigDecimal.Parse(st);
      } catch (Exception e) {
        log.Debug("Error parsing bigdecimal", e);
        return new EnterpriseServer.PlugInSDK.Base.BigDecimal();
      }
    }

    private static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(StringToBigDecimalConverter));
    private readonly IDisplayDataTypeFormatter formatter = new DisplayDataTypeFormatter();
  }
}
