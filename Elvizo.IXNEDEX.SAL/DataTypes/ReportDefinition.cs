/*
 * Describes one report through auto-properties: label, output format, parameters, inputs,
 * template, tablespace, data source and an embedded-query flag. Nothing is validated, and the
 * arrays start null.
 */
namespace Elvizo.IXNEDEX.SAL.DataTypes
{
    public class ReportDefinition
    {
        public string id { get; set; }
        public string label { get; set; }
        public string outputFormat { get; set; }
        public DefinitionProperty[] parameters { get; set; }
        public string reportTemplateName { get; set; }
        public string tablespaceId { get; set; }
        public string dataSourceConnectionName { get; set; }
        public ReportInput[] reportInputs { get; set; }
        public bool useEmbeddedQuery { get; set; }
    }
}
