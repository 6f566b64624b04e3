/*
 * An expression held as three strings: field, operator and value.
 */
namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces
{
    public interface IExpression
    {
        string ExpressionField { get; set; }
        string ExpressionOperator { get; set; }
        string ExpressionValue { get; set; }
    }
}
