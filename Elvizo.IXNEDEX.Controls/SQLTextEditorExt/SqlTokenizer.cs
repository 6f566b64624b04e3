/*
 * Turns SQL text into tokens one at a time, on demand, and tracks the 1-based line and column
 * where each token begins. Next looks at the character under the cursor and picks a reader for
 * strings, numbers, words, line breaks or single-character symbols. Each reader marks its start
 * with StartRead, consumes characters, and builds the token from the text between that mark and
 * the cursor. The same single mark lets Back rewind exactly one token. Token is the immutable
 * result, holding the kind, text and start position.
 */
using System;

namespace Elvizo.IXNEDEX.Controls.SQLTextEditorExt
{
    #region Lexer class
    public class SqlTokenizer
    {
        /// <summary>
        /// LA returns this for any position past the end, and a literal NUL character in the text
        /// reads the same as end of input.
        /// </summary>
        const char EOF = '\0';
        string _Data;
        int _Line;
        int _Column;
        int _Position;

        /// <summary>
        /// Start of the last token begun by StartRead; CreateToken, CurrentValue and Back all read
        /// it.
        /// </summary>
        int _SaveLine;
        int _SaveCol;
        int _SavePos;

        /// <summary>
        /// { and } are listed because the parser reads them as symbol tokens around second field
        /// names. A . counts as a symbol only where no word is in progress, since ReadWord keeps
        /// dots inside a word.
        /// </summary>
        private char[] _SymbolChars = {'=','+','-','/',',','.','*','~','!','@','#','$','%','^','&','(',')','{','}','[',']',':',';','<','>','?','|','\\' };
        /// <summary>
        /// Compared after ToUpper, so matching ignores case. A word found here gets the kind
        /// SqlKeyword, which the parser never accepts as a table name.
        /// </summary>
        private string[] _Keywords = { "AND", "ALL", "AS", "AVG", "BY", "BETWEEN", "COUNT", "CASEWHEN", "DISTINCT", "EXISTS", "EXCEPT", "FALSE",
                                         "FROM", "GROUP", "IF", "INTO", "IFNULL", "IS", "IN", "INTERSECT", "INNER", "LEFT", "LIKE", 
                                         "MAX", "MIN", "NULL", "NOT", "ON", "ORDER", "OR", "OUTER", "PRIMARY", "SELECT", "SET", "SUM", "TO", "TRUE", "UNIQUE", 
                                         "UNION", "VALUES", "WHERE",  "CONVERT", "CAST", "CONCAT", "MINUS", "CALL"};

        public SqlTokenizer(string sql)
        {
            if (sql == null)
                throw new System.ArgumentNullException("Required SQL string is null.");

            _Data = sql;
            _Line = 1;
            _Column = 1;
            _Position = 0;
        }

        protected char LA(int count)
        {
            // make sure we don't exceed the buffer
            if (_Position + count >= _Data.Length)
                return EOF;

            return _Data[_Position + count];
        }

        /// <summary>
        /// Used for EOF, which has no text and reports the current line and column.
        /// </summary>
        protected Token CreateToken(TokenKind kind, string value)
        {
            return new Token(kind, value, _Line, _Column);
        }

        /// <summary>
        /// The token covers the text from the StartRead mark to the cursor and reports the marked
        /// position, so an EOL token keeps the line it ended even though _Line has already moved
        /// on.
        /// </summary>
        protected Token CreateToken(TokenKind kind)
        {
            string value = _Data.Substring(_SavePos, _Position - _SavePos);
            return new Token(kind, value, _SaveLine, _SaveCol);
        }

        private string CurrentValue()
        {
            return _Data.Substring(_SavePos, _Position - _SavePos);
        }

        public Token Next()
        {
            // Keep the existing interface and assume that an EOL is significant

            return Next(false);
        }

        public Token Next(bool ignoreEOL)
        {
            char c;

            while (true)
            {
                c = LA(0);

                switch (c)
                {
                    case EOF:
                        return CreateToken(TokenKind.EOF, string.Empty);
                    case '"':
                    case '\'':
                        return ReadString();
                    case '\t':
                    case ' ':
                        // Blanks and tabs are skipped before any mark is set, so token text never
                        // includes leading whitespace.
                        Consume();
                        continue;
                    case '1':
                    case '2':
                    case '3':
                    case '4':
                    case '5':
                    case '6':
                    case '7':
                    case '8':
                    case '9':
                    case '0':
                        return ReadNumber();
                    case '\r':
                        // With ignoreEOL set, a line break is skipped without incrementing _Line,
                        // so later tokens report a smaller line number.
                        if (ignoreEOL)
                        {
                            Consume();
                            continue;
                        }
                        else
                        {
                            StartRead();
                            Consume();
                            // Check for CR-LF pair
                            if (LA(0) == '\n')
                                Consume();
                            _Line++;
                            _Column = 1;
                            return CreateToken(TokenKind.EOL);
                        }
                    case '\n':
                        if (ignoreEOL)
                        {
                            Consume();
                            continue;
                        }
                        else
                        {
                            StartRead();
                            Consume();

                            _Line++;
                            _Column = 1;
                            return CreateToken(TokenKind.EOL);
                        }

                    default:
                        // An underscore starts a word, but a leading . does not start a number; it
                        // falls through to IsSymbol.
                        if (Char.IsLetter(c) || c == '_')
                            return ReadWord();
                        else if (IsSymbol(c))
                        {
                            StartRead();
                            Consume();
                            return CreateToken(TokenKind.Symbol);
                        }
                        else
                        {
                            StartRead();
                            Consume();
                            // Characters outside every class, such as a backtick, become
                            // one-character Unknown tokens.
                            return CreateToken(TokenKind.Unknown);
                        }
                }
            }
        }

        protected char Consume()
        {
            char c = _Data[_Position];

            _Position++;
            _Column++;

            return c;
        }

        private void StartRead()
        {
            _SaveLine = _Line;
            _SaveCol = _Column;
            _SavePos = _Position;
        }

        /// <summary>
        /// Rewinds to the mark set by the last StartRead, so it undoes one token only, and a second
        /// call rewinds no further. The EOF token sets no mark, so Back after EOF rewinds to the
        /// token before it.
        /// </summary>
        public void Back()
        {
            _Line = _SaveLine;
            _Column = _SaveCol;
            _Position = _SavePos;
        }

        /// <summary>
        /// Takes digits with at most one period, so 1.2.3 gives the number 1.2, then a . symbol,
        /// then 3. A letter also ends the number, so 12abc gives 12 and then the word abc.
        /// </summary>
        protected Token ReadNumber()
        {
            StartRead();

            bool periodFound = false;

            // The first character should be a digit or a decimal point
            Consume(); // First digit or decimal point

            bool done = false;
            while (!done)
            {
                char c = LA(0);

                if (Char.IsDigit(c))
                    Consume();
                else if ((c == '.') && (!periodFound))
                {
                    // only one period is allowed
                    periodFound = true;
                    Consume();
                }
                else
                    done = true;
            }

            return CreateToken(TokenKind.Number);
        }

        /// <summary>
        /// Dots stay inside a word, so dbo.Orders is one Word token. A keyword is recognized only
        /// when the whole text matches, so t.from stays a Word.
        /// </summary>
        protected Token ReadWord()
        {
            TokenKind tokenKind;

            StartRead();

            // The first character should be a letter
            Consume();
            bool done = false;
            while (!done)
            {
                char c = LA(0);
                if (Char.IsLetter(c) || Char.IsDigit(c) || c == '_' || c == '.')
                    Consume();
                else
                    done = true;
            }

            tokenKind = TokenKind.Word;

            if (IsKeyword(CurrentValue()) == true)
                tokenKind = TokenKind.SqlKeyword;
            
            return CreateToken(tokenKind);
        }

        /// <summary>
        /// The opening quote decides the closing one; the other kind of quote is plain content, a
        /// doubled closing quote stays in the text, and line breaks inside advance the line count.
        /// The token keeps its quotes, so 'it''s' has the value 'it''s'. An unterminated string
        /// runs to the end of input.
        /// </summary>
        protected Token ReadString()
        {
            StartRead();

            // First character should be a quote
            char quote = Consume();

            bool done = false;
            while (!done)
            {
                char c = LA(0);
                if (c == EOF)
                    // Reached end of string without terminating literal
                    done = true;
                else if (c == '\r')
                {
                    // Need to check for cr-lf pairs
                    Consume();
                    if (LA(0) == '\n')
                        Consume();
                    _Line++;
                    _Column = 1;
                }
                else if (c == '\n')
                {
                    Consume();
                    _Line++;
                    _Column = 1;
                }
                else if (c == '"' && quote == '"')
                {
                    Consume();
                    if (LA(0) == '"')
                        // This is a quote within the string (repeated quote)
                        Consume();
                    else
                        done = true;
                }
                else if (c == '\'' && quote == '\'')
                {
                    Consume();
                    // After a single quote, only a following single quote is treated as an escaped
                    // pair.
                    if (LA(0) == '\'')
                        // This is a quote within the string (repeated quote)
                        Consume();
                    else
                        done = true;
                }
                else
                {
                    Consume();
                }
            }

            return CreateToken(TokenKind.QuotedString);
        }

        protected bool IsSymbol(char c)
        {
            bool found = false;

            for (int i = 0; i < _SymbolChars.Length; i++)
            {
                if (_SymbolChars[i] == c)
                {
                    found = true;
                    break;
                }
            }
            return found;
        }

        private bool IsKeyword(string word)
        {
            bool found = false;
            for (int i = 0; i < _Keywords.Length; i++)
            {
                if (_Keywords[i] == word.ToUpper())
                {
                    found = true;
                    break;
                }
            }
            return found;
        }
    }
    #endregion

    /// <summary>
    /// Set once by the tokenizer. Line and Column give where the token begins, except for EOF,
    /// which reports the cursor position after the last character.
    /// </summary>
    public class Token
    {
        private int _Line;
        private int _Column;
        private string _Value;
        private TokenKind _Kind;

        public Token(TokenKind kind, string value, int line, int column)
        {
            _Kind = kind;
            _Value = value;
            _Line = line;
            _Column = column;
        }

        public int Column
        {
            get {return _Column;}
        }

        public TokenKind Kind
        {
            get {return _Kind;}
        }

        public int Line
        {
            get {return _Line;}
        }

        public string Value
        {
            get {return _Value;}
        }
    }
}
