/*
 * Carries a ControlUnitLanguage value for a control-unit receive event, set once by the internal
 * constructor.
 */
using Telmelor.Library.Models;

namespace Telmelor.Library.Receiver.Events.ControlUnit.Args
{
    internal class ControlUnitLanguageArgs
    {
        public ControlUnitLanguage Language { get; }

        internal ControlUnitLanguageArgs(ControlUnitLanguage language)
        {
            Language = language;
        }
    }
}
