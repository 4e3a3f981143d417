/*
 * A text box that takes only text float.Parse can read and exposes that text as a float through
 * Value; the base class asks the validator set in the constructor before it accepts text.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace SharedControls
{
    public class FloatingPointInputBox : TextBoxWithValidation
    {
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public float Value
        {
            // The getter syncs the text first, so a value the validator rejected is rolled back
            // before it is parsed.
            get { return float.Parse(Text); }
            set { Text = value.ToString(); }
        }

        public FloatingPointInputBox()
        {
            Validator = new Predicate<string>((str) =>
                {
                    try
                    {
                        float.Parse(str);
                        return true;
                    }
                    catch
                    {
                        return false;
                    }
                });
        }
    }
}
