/*
 * Link classes for button-like controls: the base link adds the action's image index to the
 * control updates, and the check box and radio button links also mirror the action's checked
 * state.
 */
using System;
using System.Windows.Forms;
using JalveVex.Windows.Actions.Internals;

namespace JalveVex.Windows.Actions.Internals
{
	public class ButtonBaseActionLink : ControlActionLink
	{
        protected ButtonBaseActionLink(ButtonBase customButton, Action action)
            : base(customButton, action)
		{
		}

		internal ButtonBase CustomButton
		{
			get
			{
                return (ButtonBase)Target;
            }
        }

        protected override void UpdateComponent()
        {
            base.UpdateComponent();
            CustomButton.ImageIndex = Action.ImageIndex;
        }
    } 

    public class CheckBoxActionLink : ButtonBaseActionLink
	{
        protected CheckBoxActionLink(CheckBox checkBox, Action action) 
            : base(checkBox, action)
		{
		}

        public CheckBox CheckBox
        {
            get 
            {
                return (CheckBox) Target;
            }
        }

        protected override void UpdateComponent()
        {
            base.UpdateComponent();
            // With AutoCheck off a click no longer toggles the box by itself, so Checked follows
            // only Action.Checked.
            CheckBox.AutoCheck = false;
            CheckBox.Checked = Action.Checked;
        }
    }

    public class RadioButtonActionLink : ButtonBaseActionLink
    {
        protected RadioButtonActionLink(RadioButton radioButton, Action action) 
            : base(radioButton, action)
        {
        }

        public RadioButton RadioButton
        {
            get 
            {
                return (RadioButton) Target;
            }
        }

        protected override void UpdateComponent()
        {
            base.UpdateComponent();
            // As with the check box, the action alone decides the checked state; the button does
            // not flip itself when clicked.
            RadioButton.AutoCheck = false;
            RadioButton.Checked = Action.Checked;
        }
    }
}
