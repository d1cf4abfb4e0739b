// Stand-in for the outside library AdvancedWizardControl: the wizard's event arguments.
using System;

namespace AdvancedWizardControl.EventArguments
{
    /// <summary>Raised before the wizard moves on; a handler may change the index of the page to show next.</summary>
    public class WizardEventArgs : EventArgs
    {
        public WizardEventArgs(int nextPageIndex)
        {
            NextPageIndex = nextPageIndex;
        }

        public int NextPageIndex { get; set; }
    }

    /// <summary>Raised after the wizard has shown another page.</summary>
    public class WizardPageChangedEventArgs : EventArgs
    {
        public WizardPageChangedEventArgs(int oldPageIndex, int newPageIndex)
        {
            OldPageIndex = oldPageIndex;
            NewPageIndex = newPageIndex;
        }

        public int OldPageIndex { get; private set; }
        public int NewPageIndex { get; private set; }
    }
}

namespace AdvancedWizardControl.Enums
{
    /// <summary>How the wizard draws its button bar.</summary>
    public enum ButtonLayoutKind
    {
        Default,
        Flat
    }
}
