namespace Elvizo.IXNEDEX.Controls.SQLTextEditorExt.Syntax
{
        /// <summary>
        /// Types of commands that can be defined in C1IXNEDEX keyword commands
        /// </summary>
        public enum KeywordCommandType
        {
            /// <summary>
            /// Values are explicit, so renumbering could change how stored keyword command types
            /// are read back.
            /// </summary>
            InputField = 0,
            Command = 1,
            Operator = 2
        }
}
