namespace Elvizo.IXNEDEX.Controls.GroovyTextEditorExt.Syntax
{
    /// <summary>
    /// Types of Groovy keyword commands; the names are matched as text by <see cref="KeywordCommand"/>.
    /// </summary>
    public enum KeywordCommandType
    {
        InputField,
        OutputField,
        Groovy
    }
}
