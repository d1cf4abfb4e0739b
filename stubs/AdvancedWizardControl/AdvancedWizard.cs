// Stand-in for the outside library AdvancedWizardControl: AdvancedWizard, a wizard control that
// shows one page of its page list at a time above a bar with Back, Next, Finish and Cancel
// buttons, and raises Next, PageChanged, Finish and Cancel.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using AdvancedWizardControl.Enums;
using AdvancedWizardControl.EventArguments;
using AdvancedWizardControl.WizardPages;

namespace AdvancedWizardControl.Wizard
{
    public class AdvancedWizard : UserControl
    {
        private const int BarHeight = 40;

        private readonly List<AdvancedWizardPage> wizardPages = new List<AdvancedWizardPage>();
        private readonly Panel buttonBar = new Panel();
        private readonly Button backButton = new Button();
        private readonly Button nextButton = new Button();
        private readonly Button finishButton = new Button();
        private readonly Button cancelButton = new Button();
        private readonly Button helpButton = new Button();

        private AdvancedWizardPage currentPage;
        private bool finishButtonShown = true;
        private bool helpButtonShown;
        private bool currentPageIsFinishPage;
        private ButtonLayoutKind buttonLayout = ButtonLayoutKind.Default;
        private FlatStyle flatStyle = FlatStyle.Standard;
        private bool touchScreen;
        private bool buttonsVisible = true;

        public event EventHandler<WizardEventArgs> Next;
        public event EventHandler<WizardPageChangedEventArgs> PageChanged;
        public event EventHandler Finish;
        public event EventHandler Cancel;
        public event EventHandler Help;

        public AdvancedWizard()
        {
            buttonBar.Dock = DockStyle.Bottom;
            buttonBar.Height = BarHeight;
            buttonBar.Name = "wizardButtonBar";

            backButton.Text = "< Back";
            nextButton.Text = "Next >";
            finishButton.Text = "&Finish";
            cancelButton.Text = "&Cancel";
            helpButton.Text = "&Help";
            helpButton.Visible = false;

            backButton.Click += delegate { GoBack(); };
            nextButton.Click += delegate { GoNext(); };
            finishButton.Click += delegate { OnFinish(EventArgs.Empty); };
            cancelButton.Click += delegate { OnCancel(EventArgs.Empty); };
            helpButton.Click += delegate { if (Help != null) Help(this, EventArgs.Empty); };

            buttonBar.Controls.AddRange(new Control[] { helpButton, backButton, nextButton, finishButton, cancelButton });
            buttonBar.Resize += delegate { LayoutButtons(); };
            Controls.Add(buttonBar);
            LayoutButtons();
        }

        /// <summary>The pages the wizard steps through, in order.</summary>
        public List<AdvancedWizardPage> WizardPages { get { return wizardPages; } }

        /// <summary>The page shown now (null before the first page is shown).</summary>
        public AdvancedWizardPage CurrentPage { get { return currentPage; } }

        public bool BackButtonEnabled { get { return backButton.Enabled; } set { backButton.Enabled = value; } }
        public string BackButtonText { get { return backButton.Text; } set { backButton.Text = value; } }
        public bool NextButtonEnabled { get { return nextButton.Enabled; } set { nextButton.Enabled = value; } }
        public string NextButtonText { get { return nextButton.Text; } set { nextButton.Text = value; } }
        public bool FinishButtonEnabled { get { return finishButton.Enabled; } set { finishButton.Enabled = value; } }
        public string FinishButtonText { get { return finishButton.Text; } set { finishButton.Text = value; } }
        public string CancelButtonText { get { return cancelButton.Text; } set { cancelButton.Text = value; } }
        public string HelpButtonText { get { return helpButton.Text; } set { helpButton.Text = value; } }

        /// <summary>Shows or hides the whole button bar.</summary>
        public bool ButtonsVisible { get { return buttonsVisible; } set { buttonsVisible = value; buttonBar.Visible = value; } }

        /// <summary>Shows or hides the Finish button.</summary>
        public bool FinishButton { get { return finishButtonShown; } set { finishButtonShown = value; LayoutButtons(); } }

        /// <summary>Shows or hides the Help button.</summary>
        public bool HelpButton { get { return helpButtonShown; } set { helpButtonShown = value; LayoutButtons(); } }

        /// <summary>When true the current page is the last step: Next is hidden.</summary>
        public bool CurrentPageIsFinishPage { get { return currentPageIsFinishPage; } set { currentPageIsFinishPage = value; LayoutButtons(); } }

        public ButtonLayoutKind ButtonLayout { get { return buttonLayout; } set { buttonLayout = value; LayoutButtons(); } }

        public FlatStyle FlatStyle
        {
            get { return flatStyle; }
            set
            {
                flatStyle = value;
                foreach (Control c in buttonBar.Controls)
                    ((Button)c).FlatStyle = value;
            }
        }

        /// <summary>Larger buttons for touch screens.</summary>
        public bool TouchScreen { get { return touchScreen; } set { touchScreen = value; LayoutButtons(); } }

        /// <summary>When true, Enter moves on and Escape cancels.</summary>
        public bool ProcessKeys { get; set; }

        /// <summary>Shows the given page and raises PageChanged.</summary>
        public void GoToPage(AdvancedWizardPage page)
        {
            if (page == null)
                return;

            if (!Controls.Contains(page))
            {
                page.Dock = DockStyle.Fill;
                Controls.Add(page);
            }

            int oldIndex = currentPage == null ? -1 : wizardPages.IndexOf(currentPage);
            currentPage = page;

            foreach (Control c in Controls)
            {
                if (c is AdvancedWizardPage)
                    c.Visible = c == page;
            }
            page.BringToFront();

            int newIndex = wizardPages.IndexOf(page);
            backButton.Enabled = newIndex > 0;
            nextButton.Enabled = true;

            OnPageChanged(new WizardPageChangedEventArgs(oldIndex, newIndex));
        }

        /// <summary>Shows the page at the given index of WizardPages.</summary>
        public void GoToPage(int index)
        {
            if (index >= 0 && index < wizardPages.Count)
                GoToPage(wizardPages[index]);
        }

        protected virtual void OnPageChanged(WizardPageChangedEventArgs e)
        {
            if (PageChanged != null)
                PageChanged(this, e);
        }

        protected virtual void OnNext(WizardEventArgs e)
        {
            if (Next != null)
                Next(this, e);
        }

        protected virtual void OnFinish(EventArgs e)
        {
            if (Finish != null)
                Finish(this, e);
        }

        protected virtual void OnCancel(EventArgs e)
        {
            if (Cancel != null)
                Cancel(this, e);
        }

        /// <summary>Raises Next with the following index; the handler may change it. Then shows that page.</summary>
        private void GoNext()
        {
            int index = currentPage == null ? -1 : wizardPages.IndexOf(currentPage);
            WizardEventArgs e = new WizardEventArgs(index + 1);
            OnNext(e);
            if (e.NextPageIndex >= 0 && e.NextPageIndex < wizardPages.Count)
                GoToPage(wizardPages[e.NextPageIndex]);
        }

        private void GoBack()
        {
            int index = currentPage == null ? -1 : wizardPages.IndexOf(currentPage);
            if (index > 0)
                GoToPage(wizardPages[index - 1]);
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control is AdvancedWizardPage)
            {
                // Pages fill what the button bar leaves; only the current one is visible.
                e.Control.Visible = e.Control == currentPage;
                buttonBar.SendToBack();
            }
        }

        /// <summary>Shows the first page when the wizard is first shown.</summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (currentPage == null && wizardPages.Count > 0)
                GoToPage(wizardPages[0]);
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (ProcessKeys && buttonsVisible)
            {
                if (keyData == Keys.Enter && !currentPageIsFinishPage && nextButton.Enabled)
                {
                    GoNext();
                    return true;
                }
                if (keyData == Keys.Escape)
                {
                    OnCancel(EventArgs.Empty);
                    return true;
                }
            }
            return base.ProcessDialogKey(keyData);
        }

        private void LayoutButtons()
        {
            int width = touchScreen ? 110 : 80;
            int height = touchScreen ? 34 : 25;
            int gap = buttonLayout == ButtonLayoutKind.Flat ? 4 : 8;
            int top = (BarHeight - height) / 2;
            int x = buttonBar.ClientSize.Width - 10;

            nextButton.Visible = !currentPageIsFinishPage;
            finishButton.Visible = finishButtonShown;
            helpButton.Visible = helpButtonShown;

            Button[] order = { cancelButton, finishButton, nextButton, backButton };
            bool[] shown = { true, finishButtonShown, !currentPageIsFinishPage, true };
            for (int i = 0; i < order.Length; i++)
            {
                Button b = order[i];
                if (!shown[i])
                    continue;
                x -= width;
                b.SetBounds(x, top, width, height);
                x -= gap;
            }
            helpButton.SetBounds(10, top, width, height);
        }
    }
}
