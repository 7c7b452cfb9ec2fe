/*
 * Builds text through chained calls, since each append or indent method returns the builder;
 * ToString yields the text.
 */
namespace AlraLio.Utility
{
    public interface IFormatedStringBuilder
    {
        IFormatedStringBuilder AppendLine(string s);
        IFormatedStringBuilder AppendLine();
        IFormatedStringBuilder AppendFormat(string format, params object[] args);
        IFormatedStringBuilder Indent();
        IFormatedStringBuilder Outdent();
        string ToString();
    }
}
