/*
 * Contract for a control that edits one expression. The host sets it up with operators and a
 * formatter, loads an expression, saves it back, and checks validity and dirty state.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces
{
    public interface IExpressionControl
    {
        event System.EventHandler ContentChanged;

        void Initialize(Dictionary<string, IExpressionOperator> expressionOperators, IInternalDataTypeFormatter formatter);

        void LoadData(IExpression expression);

        IExpression SaveData();

        List<IField> SupportedFields { get; set; }

        IExpression Expression { get; }

        ICommonEditorDialog CommonEditorDialog { set; }

        bool IsValid { get; }

        bool IsDirty { get; set; }

        DockStyle Dock { set; }
    }
}
