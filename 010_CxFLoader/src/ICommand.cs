/*
 * Commands carry data only; a visitor chosen per device executes them.
 */
namespace CxFLoader
{
    public interface ICommand
    {
        string Identifier { get;}
        void AcceptVisitor(ICommandVisitor visitor);
    }
}
