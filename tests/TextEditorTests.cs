/*
 * Drives the SQL and Groovy text editor controls as a user would, typing into the inner text area
 * and reading any completion window from the open forms. It checks that saved SQL is parsed into
 * database and stage field names, and that each malformed statement gets its own message. It also
 * checks keyword and field completion, and Groovy templates with caret placement, undo and Tab
 * completion. Completion windows are closed before each test ends, because Offered expects at most
 * one open window.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Elvizo.IXNEDEX.Controls;
using Elvizo.IXNEDEX.Controls.SQLTextEditorExt;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces;
using ICSharpCode.TextEditor;
using ICSharpCode.TextEditor.Gui.CompletionWindow;
using Xunit;

namespace Elvizo.IXNEDEX.Tests
{
    public class TextEditorTests
    {
        /// <summary>
        /// The suffix every parser error message ends with.
        /// </summary>
        const string Example = "Example:  \"select cars.make from cars\"";

        static TextArea Area(Control editor)
        {
            // Takes the editor's first child control to be the EnhancedTextEditor; the cast throws
            // otherwise.
            return ((EnhancedTextEditor)editor.Controls[0]).ActiveTextAreaControl.TextArea;
        }

        static void Type(TextArea area, string keys)
        {
            // Each character goes through TypeChar, so a carriage return accepts the selected
            // completion and \x1b closes the window, as the tests below rely on.
            foreach (char ch in keys)
                area.TypeChar(ch);
        }

        /// <summary>Presses a key as the message loop hands it to the focused text area.</summary>
        static void Press(TextArea area, Keys keys)
        {
            // 0x100 is the Windows key-down message; only the key code bits go in wParam, while
            // the modifiers travel in the keys argument.
            var message = Message.Create(area.Handle, 0x100, (IntPtr)(keys & Keys.KeyCode), IntPtr.Zero);
            typeof(TextBox).GetMethod("ProcessCmdKey", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(area, new object[] { message, keys });
        }

        /// <summary>The open completion window's entries, or null when none is open.</summary>
        static string[] Offered()
        {
            // SingleOrDefault also fails the test if more than one completion window is open at
            // once.
            CodeCompletionWindow window = Application.OpenForms.OfType<CodeCompletionWindow>().SingleOrDefault();
            // The entries are read from the window's first child, taken to be its list view.
            return window == null ? null : ((System.Windows.Forms.ListView)window.Controls[0]).Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
        }

        static IField Field(string name)
        {
            // The fake answers only the Name getter, and every other member returns null.
            return Fake.Of<IField>((method, args) => method.Name == "get_Name" ? name : null);
        }

        [Fact]
        public void SavingParsesTheFieldsWithTheirStageNames()
        {
            using (var editor = new SQLTextEditor())
            {
                object sender = null;
                string[] fields = null;
                editor.SaveSqlStatement += (s, e) =>
                {
                    sender = s;
                    fields = editor.SqlFields.Select(f => f.dbFieldName + "|" + f.stageFieldName).ToArray();
                };
                // Braces after a field give its stage name. The unclosed {total still names p,
                // count(*) yields *, and a quoted literal keeps its text. Both halves of the union
                // are read across the line break.
                editor.SqlText = "select a, count(*) {n}, 'x y' {s}\r\nfrom t union all select sum(p) {total from u";
                editor.SaveStatement();

                // The event's sender is the SQL text itself, not the editor.
                Assert.Equal(editor.SqlText, sender);
                Assert.Equal(new[] { "a|", "*|n", "x y|s", "p|total" }, fields);
                string error;
                // A valid statement reports an empty error string, not null.
                Assert.True(editor.ValidSqlSyntax(out error));
                Assert.Equal("", error);
            }
        }

        /// <summary>
        /// Each case pairs an input with the exception type SqlParser must throw and its exact
        /// message.
        /// </summary>
        [Theory]
        [InlineData("", typeof(NoSqlException), "Invalid SQL statement.  No ‘select’ found at the beginning of this expression. " + Example)]
        [InlineData("delete from t", typeof(NoSelectSqlException), "Invalid SQL statement. 'delete' found, but should be ‘select’. " + Example)]
        [InlineData("select from t", typeof(NoFieldsSqlException), "Invalid SQL statement.  No fields specified followed by 'from'. " + Example)]
        [InlineData("select * from t", typeof(NoFieldsSqlException), "Invalid SQL statement.  No fields specified followed by '*'. " + Example)]
        [InlineData("select a b", typeof(NoFieldsSqlException), "Invalid SQL statement.  No fields specified. " + Example)]
        [InlineData("select a, b", typeof(NoFromSqlException), "Invalid SQL statement.  No ‘from’ specified in the SQL. " + Example)]
        [InlineData("select a from", typeof(NoTableSqlException), "Invalid SQL statement.  No table name specified after ‘from’. " + Example)]
        [InlineData("select a from where", typeof(NoTableSqlException), "Invalid SQL statement.  No table name specified after ‘from’. 'where' found where table name should be. " + Example)]
        public void EachMalformedStatementThrowsItsOwnError(string sql, Type kind, string message)
        {
            InvalidSqlException e = (InvalidSqlException)Assert.Throws(kind, () => new SqlParser(sql));
            Assert.Equal(message, e.Message);

            // The editor's ValidSqlSyntax reports the same text through its out parameter and
            // returns false instead of throwing.
            using (var editor = new SQLTextEditor { SqlText = sql })
            {
                string error;
                Assert.False(editor.ValidSqlSyntax(out error));
                Assert.Equal(message, error);
            }
        }

        [Fact]
        public void SqlKeywordsFieldsAndUpstreamFieldsAreOffered()
        {
            // InputFields are offered as plain names, while UpStreamInputFields appear wrapped in
            // braces after a typed brace.
            using (var editor = new SQLTextEditor { InputFields = new StringCollection { "Make", "Model" } })
            {
                editor.UpStreamInputFields = new StringCollection { "Id", "Name" };
                TextArea area = Area(editor);

                Type(area, "s");
                // Keyword matches are upper-case and sorted.
                Assert.Equal(new[] { "SELECT", "SET", "SUM" }, Offered());
                Type(area, "el\r");
                Assert.Null(Offered());
                Assert.Equal("SELECT ", editor.SqlText);

                Type(area, "m");
                // After m the keywords come first, then the input fields, each group in its own
                // order.
                Assert.Equal(new[] { "MAX", "MIN", "MINUS", "Make", "Model" }, Offered());
                Type(area, "ak\r {");
                Assert.Equal(new[] { "{Id}", "{Name}" }, Offered());
                // Typing n narrows the list to {Name}, and accepting it replaces the typed brace
                // and n, so the text holds the braces once.
                Type(area, "n\r");
                Assert.Equal("SELECT Make {Name}", editor.SqlText);

                // Where-clause mode switches the highlighting and narrows the keywords, so s
                // offers nothing while l still offers LIKE.
                editor.WhereClauseOnly = true;
                Assert.Equal("SQLWhere", ((EnhancedTextEditor)editor.Controls[0]).HighlightingName);
                Type(area, " s");
                Assert.Null(Offered());
                Type(area, " l");
                Assert.Equal(new[] { "LIKE" }, Offered());
                Type(area, "\x1b");
                Assert.Null(Offered());
            }
        }

        [Fact]
        public void GroovyTemplatesPutTheCaretAtTheirMarker()
        {
            using (var editor = new GroovyTextEditor(true))
            {
                editor.InputFields = new List<IField> { Field("Price"), Field("city") };
                editor.OutputFields = new List<IField> { Field("Paid") };
                TextArea area = Area(editor);

                Type(area, "P");
                // Templates come before fields and input fields before output fields; matching
                // ignores case, as P offers print as well as Price.
                Assert.Equal(new[] { "println", "print", "parseInt", "Price", "Paid" }, Offered());
                CodeCompletionWindow window = Application.OpenForms.OfType<CodeCompletionWindow>().Single();
                // The window's second child shows the description of the selected entry, here the
                // first one, println.
                Assert.Equal("Writes a value and a line break to the log.", window.Controls[1].Text);

                Type(area, "ri\r");
                Assert.Equal("println()", editor.Text);
                // Offset 8 is just inside the parentheses of println(), where the template's caret
                // marker stood.
                Assert.Equal(8, area.Caret.Offset);

                Press(area, Keys.Control | Keys.Z);
                // One undo removes the whole template insertion and brings back the typed Pri.
                Assert.Equal("Pri", editor.Text);

                editor.Text = "";
                Type(area, "Pai");
                // Tab completes the partial Pai to the output field Paid.
                Press(area, Keys.Tab);
                Assert.Equal("Paid", editor.Text);

                Type(area, " c");
                // A lower-case c still offers the lower-case field city.
                Assert.Contains("city", Offered());
                // Escape closes the window so none is left open for later tests.
                Type(area, "\x1b");
            }
        }
    }
}
