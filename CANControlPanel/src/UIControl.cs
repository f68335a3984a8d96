// Summary:
//     UIControl controls which are to be used to display the data received from the
//     response frame.
// 
// Attributes:
//     Name:
//         Name to be displayed in the title box.
//
//     SelfControl 
//         Control which is to be used to display the data in response frame
// 
//     SelfText  
//         Control which is to be used as a title box by the SelfControl 
//         indicating what data is being displayed in the the SelfControl.
//       
//     Scale     
//         Scaling value needs to be applied to the response frame data to 
//         get the actual value. It is given in the BOM.
//
//     Value
//         The value which is to be displayed after processing the response
//         frame data using the scaling value.
//
// General Notes:
//     The values of SelfControl and SelfText will be fetched from the 
//     screen. Need to populate this structure in the initialization call
//     which has access to the screen. Check BH's initialization call for
//     reference.
//
//     Populate this Control in atleast SetParams, and get the value
//     from the screen and check for valid range. If the value is out of 
//     range display a error message, make sure that the invalid value
//     doesn't write to the memory(as it may damage the motor control card).
//  
//     In callback function for response frame, get the data and populate
//     the Value attribute by multiplying the 'data' with 'Scale'.
using System.Windows.Forms;
using System;

namespace CANControlPanel
{
    /// <summary>
    /// Links one parameter's input box and title label to its scale, range and last value. Each
    /// instance owns one bit of the visibility mask, taken from the index passed to the
    /// constructor.
    /// </summary>
    public class UIControl
    {
        public string Name;

        public Control SelfControl;
        public Label SelfText;
        public bool GotIntact;
        public float MinValue;
        public float MaxValue;
        public float Value;
        public bool isUIStateInitDone;
        /// <summary>
        /// Setting this rounds to four decimal places, so a scale such as 0.123456 is stored as
        /// 0.1235. The constructor writes the field directly and skips this rounding.
        /// </summary>
        public float Scale
        {
            get 
            { 
                return selfScale; 
            }
            set 
            {
                selfScale = (float)Math.Round(value, 4); 
            }
        }
        
        // Don't change any thing below this
        public int selfMask;
        public float selfScale;

        public UIControl(string name, Control selfControl, Label selfLabel, float scale, int index)
        {
            Name = name;
            SelfControl = selfControl;
            SelfText = selfLabel;
            selfScale = scale;
            // Index 0 gives mask 1 and index 2 gives mask 4. An index of 31 gives the sign bit,
            // and above that C# wraps the shift count modulo 32.
            selfMask = 1 << index;
        }

        /// <summary>
        /// Shows the control and its title only when this instance's bit is set in data. A clear
        /// bit leaves the current visibility unchanged and never hides anything. The init flag is
        /// set in both cases.
        /// </summary>
        public void SetVisible(int data)
        {
            isUIStateInitDone = true;
            if ((data & selfMask) == 0)
            {
                return;
            }

            SelfControl.Visible = true;
            // SelfText must be non-null here, or this line throws once the bit is set.
            SelfText.Visible = true;
        }
    }
}
