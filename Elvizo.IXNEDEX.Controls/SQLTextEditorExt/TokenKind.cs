namespace Elvizo.IXNEDEX.Controls.SQLTextEditorExt
{
    /// <summary>
    /// The different kind of tokens we expect to encounter
    /// </summary>
    public enum TokenKind
    {
        /// <summary>
        /// Unknown is first, so a default TokenKind value is Unknown.
        /// </summary>
        Unknown,
        Word,
        Number,
        QuotedString,
        WhiteSpace,
        Symbol,
        SqlKeyword,
        /// <summary>
        /// EOL marks a line end and EOF the input end.
        /// </summary>
        EOL,
        EOF
    }
}
