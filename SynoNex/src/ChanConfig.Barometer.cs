/*
 * Handles the barometer unit radio buttons on a channel configuration control, filters keystrokes
 * in the internal scale text box, and releases components. When a unit radio changes, the handler
 * shows or hides the internal scale controls. For the barometer logger, it renames the matching
 * LCD function entry in the enclosing ConfigControl's display and LCD list boxes, keeping
 * MainForm.m_LCDFunction_Temp in step. Finally it either appends the unit to the channel type text
 * or stores a scale code for the unit just cleared. State is shared through static MainForm fields
 * and ConfigControl.almCfg.
 */
using System;
using System.Windows.Forms;

namespace SynoNex
{
    public partial class ChanConfig : UserControl
    {
        #region Event Handling
        // Changed the units for barometer
        private void baroOtherBtn_CheckedChanged(object sender, EventArgs e)
        {
            // Any exception in this handler is caught and discarded, so a failed cast, lookup or
            // substring leaves the UI partly updated without a message.
            try
            {
                // CheckedChanged fires both for the button being cleared and for the one being
                // set, so rbtn may be unchecked here; the alarm section branches on rbtn.Checked.
                RadioButton rbtn = (RadioButton)sender;

                // set the visibility of the internal scale ctrl's
                barointernalScaleLable.Visible = baroOtherBtn.Checked;
                barointernalScaletextBox.Visible = baroOtherBtn.Checked;
                barointernalIconBtn.Visible = baroOtherBtn.Checked;

                // if the barometer unit is changed from other units to "internal" we need to change the
                // function setting also
                string newFunctionText = rbtn.Text.Trim();
                // The function name is the prefix stored at m_LCDFunctions[15] followed by the
                // trimmed button caption; when it already equals m_LCDFunction_Temp, no list entry
                // is renamed.
                newFunctionText = MainForm.m_LCDFunctions[15] + newFunctionText;
                if (newFunctionText != MainForm.m_LCDFunction_Temp)
                {
                    // get the parent ctrl
                    Control parentCtrl = this.Parent;
                   
                    // check if its a tab page
                    if( parentCtrl.GetType().ToString() != "System.Windows.Forms.TabPage")
                    {
                        // Only a control placed directly on a TabPage goes on to look for the
                        // ConfigControl.
                        return;
                    }
                    // The ConfigControl is expected six parent levels up; a null at an
                    // intermediate level throws, and the catch absorbs it.
                    parentCtrl = this.Parent.Parent.Parent.Parent.Parent.Parent;

                    if (parentCtrl == null)
                    {
                        return;
                    }

                    // get the config control
                    ConfigControl configCtrl;
                    if (parentCtrl.GetType().ToString() == "SynoNex.ConfigControl")
                    {
                        configCtrl = (ConfigControl)parentCtrl;
                        
                        if (MainForm.m_LoggerName == MainForm.BAROMETERLOGGER)
                        {
                            // change the function in the display list box
                            for (int counter = 0; counter < configCtrl.displaylistBox.Items.Count; counter++)
                            {
                                // The first entry equal to m_LCDFunction_Temp is replaced by
                                // removing it and inserting the new text at the same index, so the
                                // list order is kept.
                                if ( (string)configCtrl.displaylistBox.Items[counter] == MainForm.m_LCDFunction_Temp)
                                {
                                    configCtrl.displaylistBox.Items.RemoveAt(counter);
                                    configCtrl.displaylistBox.Items.Insert(counter, newFunctionText);

                                    // m_LCDFunction_Temp now holds the shown name, so the next
                                    // unit change compares against it.
                                    MainForm.m_LCDFunction_Temp = newFunctionText;

                                    break;
                                }
                            }

                            // change the function in the lcd list box
                            for (int counter = 0; counter < configCtrl.lcdlistBox.Items.Count; counter++)
                            {
                                if ((string)configCtrl.lcdlistBox.Items[counter] == MainForm.m_LCDFunction_Temp)
                                {
                                    configCtrl.lcdlistBox.Items.RemoveAt(counter);
                                    configCtrl.lcdlistBox.Items.Insert(counter, newFunctionText);

                                    MainForm.m_LCDFunction_Temp = newFunctionText;

                                    break;
                                }
                            }
                        }
                    }
                }

                // update the channel unit text or remember the previous scale
                for (int alarm_counter = 0; alarm_counter < ConfigControl.almCfg.Length; alarm_counter++)
                {
                    // Only almCfg[0] is acted on, and only when it is not null; other slots are
                    // skipped.
                    if (ConfigControl.almCfg[alarm_counter] != null)
                    {
                        // only the first alarm is used
                        if (alarm_counter == 0)
                        {
                            if (rbtn.Checked)
                            {
                                // Keeps the text before the first space and appends the button
                                // caption, e.g. "Baro psi" with caption "bar" becomes "Baro bar";
                                // text without a space makes IndexOf return -1, and Substring then
                                // throws.
                                string newtext = chantype.Text.Substring(0, chantype.Text.IndexOf(" ")).Trim();
                                chantype.Text = newtext + " " + rbtn.Text;
                            }
                            else
                            {
                                // The button losing its check stores its unit's code in
                                // m_PrevPressureScale; a name not listed here leaves the previous
                                // value unchanged.
                                if (rbtn.Name == "baroPSIBtn")
                                    m_PrevPressureScale = 4;
                                else if (rbtn.Name == "baroKPABtn")
                                    m_PrevPressureScale = 1;
                                else if (rbtn.Name == "baroBarBtn")
                                    m_PrevPressureScale = 2;
                                else if (rbtn.Name == "baromBarBtn")
                                    m_PrevPressureScale = 6;
                                else if (rbtn.Name == "baroAtmBtn")
                                    m_PrevPressureScale = 3;
                                else if (rbtn.Name == "baroinHgBtn")
                                    m_PrevPressureScale = 10;
                                else if (rbtn.Name == "barommHgBtn")
                                    m_PrevPressureScale = 8;
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region Value Validation
        //Check valid pressure value
        private void barointernalScaletextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            const Char PERIOD = '.';
            const Char MINUS = '-';
            const Char BACKSPACE = (char)8;

            try
            {
                // A period is blocked once the trimmed text already contains one, e.g. "12.5"
                // splits into 2 parts; the return skips the digit check below.
                if (e.KeyChar == PERIOD)
                {
                    if (((TextBox)sender).Text.Trim().Split('.').Length >= 2)
                        e.Handled = true;
                    return;
                }

                // A minus passes only while the trimmed text has at most one character, e.g.
                // allowed after "7" but blocked after "75"; the caret position is not considered.
                if (e.KeyChar == MINUS)
                {
                    if (((TextBox)sender).Text.Trim().Length > 1)
                        e.Handled = true;
                    return;
                }

                // Every other key is blocked unless it is backspace or a character Char.IsNumber
                // accepts, which includes Unicode numerals beyond 0-9.
                if (!Char.IsNumber(e.KeyChar) && e.KeyChar != BACKSPACE)
                    e.Handled = true;
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region Common
        #region clean up
        ///<summary>
        ///Clean up any resources being used.
        ///</summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose, while the base Dispose
            // runs in both cases.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion
        #endregion
    }
}
