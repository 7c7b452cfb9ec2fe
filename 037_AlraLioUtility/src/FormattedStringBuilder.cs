/*
 * Builds multi-line text with a running indent level: Indent and Outdent move the level, and each
 * append pads its text on the left by the level times the spaces-per-level given at construction.
 * Every method returns the builder, so calls can be chained.
 */
namespace AlraLio.Utility
{
    public class FormattedStringBuilder : IFormatedStringBuilder
    {
        private readonly int _spacesPerIndentLevel;
        private readonly System.Text.StringBuilder _stringBuilder;
        private int _indent;

        public FormattedStringBuilder(int spacesPerTab)
        {
            _spacesPerIndentLevel = spacesPerTab;
            _stringBuilder = new System.Text.StringBuilder();
            _indent = 0;
        }

        #region Implementation of IFormatedStringBuilder

        public IFormatedStringBuilder AppendLine(string s)
        {
            // The padding is indent × spaces: with 4 spaces at level 2, "x" becomes eight spaces
            // then "x". The level is not clamped at zero, and PadLeft throws if the width ends up
            // negative.
            _stringBuilder.AppendLine(s.PadLeft(s.Length + (_indent * _spacesPerIndentLevel)));
            return this;
        }

        public IFormatedStringBuilder AppendLine()
        {
            AppendLine("");
            return this;
        }

        public IFormatedStringBuilder AppendFormat(string format, params object[] args)
        {
            // Only the format string is padded, before the arguments are inserted, and no newline
            // is added.
            _stringBuilder.AppendFormat(format.PadLeft(format.Length + (_indent * _spacesPerIndentLevel)), args);
            return this;
        }

        public IFormatedStringBuilder Indent()
        {
            _indent++;
            return this;
        }

        public IFormatedStringBuilder Outdent()
        {
            _indent--;
            return this;
        }

        #endregion

        public override string ToString()
        {
            return _stringBuilder.ToString();
        }
    }
}
