/*
 * Adds a plain message and a yes/no prompt that returns a DialogResult to IErrorShower.
 */
using System.Windows.Forms;

namespace InstrumentUtility
{
    public interface IShower : IErrorShower
    {
        void ShowMessage(string title, string msg);
        DialogResult ShowYesNoMessage(string title, string msg);
    }
}
