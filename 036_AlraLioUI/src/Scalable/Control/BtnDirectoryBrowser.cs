/*
 * A button that re-raises each change of its text, after the base handling runs, as a
 * parameterless event for subscribers needing no sender or arguments.
 */
using System;
using System.Windows.Forms;

namespace AlraLio.UI.Scalable.Control
{
    public class BtnDirectoryBrowser : ScalableButton
    {
        public delegate void TextChangedEventHandler();
        public virtual event TextChangedEventHandler eTextChangedEvent;

        public BtnDirectoryBrowser()
        {
            Init();
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            // With no subscribers the event is null, so the check skips the call.
            if (eTextChangedEvent != null)
            {
                eTextChangedEvent();
            }
        }
    }
}
