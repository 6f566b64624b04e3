/*
 * Checks a select statement and collects its select-list fields. The statement is split on union,
 * and each part must start with select, list at least one field, then say from and name a table.
 * The constructor parses at once, so creating an instance either yields the fields or throws one
 * of the InvalidSqlException subclasses. Parse gives each part a fresh SqlTokenizer, and
 * ProcessFields pulls tokens up to from, using the tokenizer's one-step Back to return a token it
 * only peeked at. Fields from all parts go into one list.
 */
using System;
using System.Collections;
using System.Text.RegularExpressions;

namespace Elvizo.IXNEDEX.Controls.SQLTextEditorExt
{
	/// <summary>
	/// Validates a SQL select statement and collects its fields.
	/// </summary>
	public class SqlParser
	{
		private string _Statement;
		private ArrayList _Fields = new ArrayList();
        string[] Aggregates = new string[] { "count", "sum", "avg", "max", "min" };

		public SqlParser(string statement)
		{
			_Statement = statement;
			Parse();
		}

        public SQLField[] Fields
        {
            get
            {
                SQLField[] fields = new SQLField[_Fields.Count];
                for (int i = 0; i < _Fields.Count; i++)
                {
                    fields[i] = (SQLField)_Fields[i];
                }
                return fields;
            }
        }  

        /// <summary>
        /// Process the given Sql statement.
        /// </summary>
        protected void Parse()
        {
            if (_Statement == null || _Statement == string.Empty)
                throw new NoSqlException();

            // Split the _Statement based on "union" or "union all" statemnts.
            string[] SplittedStatement = Regex.Split(_Statement, @"\bunion +all\b|\bunion\b", RegexOptions.IgnoreCase);
            SqlTokenizer lt;

            foreach (string Statement in SplittedStatement)
            {
                lt = new SqlTokenizer(Statement);
                Token nextToken = lt.Next(true);

                // should be a select
                if (nextToken.Value.ToLower() == "select")
                    nextToken = ProcessFields(lt);
                else
                    throw new NoSelectSqlException(nextToken.Value);

                // should have at least one field listed
                if (Fields.Length == 0)
                    throw new NoFieldsSqlException(nextToken.Value);

                // should say "from" at this point
                if (nextToken.Value.ToLower() != "from")
                    throw new NoFromSqlException(nextToken.Value);

                // should have table name at this point.
                nextToken = lt.Next(true);
                // Next(true) skips line breaks before the table name. At end of text the value is
                // empty, and a keyword such as where in this place also counts as no table.
                if (nextToken.Value == string.Empty || nextToken.Kind == TokenKind.SqlKeyword)
                    throw new NoTableSqlException(nextToken.Value);
            }
        }

        /// <summary>
        /// Reads tokens until from or the end of text and returns the token that stopped it, for
        /// Parse to check. A comma closes the current field; the last field has no comma after it
        /// and is added after the loop only if it has a name.
        /// </summary>
        private Token ProcessFields(SqlTokenizer lt)
        {
            Token nextToken;
            SQLField field = new SQLField();

            do
            {
                nextToken = lt.Next();

                if (nextToken.Kind == TokenKind.EOL)
                    continue;

                else if (nextToken.Kind == TokenKind.SqlKeyword) // Check for keyword
                {
                    // For count(id), the first two reads skip past the token after count and take
                    // id as the name. The third read leaves the closing token in nextToken for the
                    // loop condition.
                    if (IsAggregateFunction(nextToken.Value) == true) // Check for aggregatae functions.
                    {
                        nextToken = lt.Next();
                        nextToken = lt.Next();
                        field.dbFieldName = nextToken.Value;
                        nextToken = lt.Next();
                    }

                    // Also reached for non-aggregate keywords, including from itself; there the
                    // peeked table name is pushed back with Back so that Parse can read it.
                    CheckForStageFieldName(lt, ref field);
                    continue;
                }

                else if (nextToken.Kind == TokenKind.Symbol) // Check for symbols.
                {
                    if (nextToken.Value == ",")
                    {
                        AddField(field);
                        field = new SQLField();
                    }
                    else if (nextToken.Value == "*")
                    {
                        throw new NoFieldsSqlException(nextToken.Value);
                    }
                    continue;
                }

                // Words, numbers, quoted strings, unknown characters and EOF all land here, and
                // each replaces any earlier name of the same field, so a as b leaves b. An EOF
                // token sets an empty name, so a field still pending when the text ends without
                // from is not added.
                field.dbFieldName = nextToken.Value;
                CheckForStageFieldName(lt, ref field);

            } while ((nextToken.Value.ToLower() != "from") && (nextToken.Kind != TokenKind.EOF));

            if (field.dbFieldName != string.Empty)
                AddField(field);

            return nextToken;
        }

        /// <summary>
        /// A name starting with either quote mark loses every quote mark of both kinds at both
        /// ends, so 'Total' becomes Total. Names that do not start with a quote mark are left
        /// unchanged.
        /// </summary>
        private void AddField(SQLField field)
        {
            const char quote = '\'';
            const char dblQuote = '\"';
            char[] charsToTrim2 = { '\'', '\"' };

            if (field.dbFieldName.StartsWith(quote.ToString()) || field.dbFieldName.StartsWith(dblQuote.ToString()))
                field.dbFieldName = field.dbFieldName.Trim(charsToTrim2);

            if (field.stageFieldName.StartsWith(quote.ToString()) || field.stageFieldName.StartsWith(dblQuote.ToString()))
                field.stageFieldName = field.stageFieldName.Trim(charsToTrim2);

            _Fields.Add(field);
        }

        /// <summary>
        /// Peeks at one token after a field. On {, it takes the next token as the second name and
        /// consumes an optional }, so amount {Amt} gives Amt. Any other peeked token is pushed back
        /// with Back.
        /// </summary>
        private void CheckForStageFieldName(SqlTokenizer lt, ref SQLField field)
        {
            Token nextToken = lt.Next();
            if (nextToken.Kind == TokenKind.EOF)
                return;

            if (nextToken.Value.ToLower() == "{")
            {
                nextToken = lt.Next();
                field.stageFieldName = nextToken.Value;
                if (lt.Next().Value != "}")
                    lt.Back();
            }
            else
                lt.Back();
        }

        private bool IsAggregateFunction(string value)
        {
            bool retVal = false;
            foreach (string str in Aggregates)
            {
                if (str == value.ToLower())
                {
                    retVal = true;
                    break;
                }
            }
            return retVal;
        }
    }
}
