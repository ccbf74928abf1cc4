/*
 * A user control for choosing a camera image format: width and height, x and y offset, x and y
 * sampling, plus 16 Bit and Binning check boxes. Assigning cameraHandle reads the sensor's minimum
 * and maximum horizontal and vertical resolution from the camera, keeps them in _sensor and
 * _offset, then sets every numeric input's range, step and starting value. The Center and Max
 * buttons and the Home and End keys only move values within those ranges, so they act on real
 * sensor limits only after a nonzero handle has been set.
 */
using System;
using System.Windows.Forms;
using Lumenera.USB;

namespace LansaNix
{
    public partial class EditImageFormat : UserControl
    {

        /// <summary>
        /// Holds x and y limits for one kind of setting; the constructor zeroes all six numbers.
        /// </summary>
        private class myRange
        {
		    public myType x;
            public myType y;
          
            public myRange()
		    {
		        x.min = 0;
                x.max = 0;
		        x.inc = 0;

                y.min = 0;
                y.max= 0;
                y.inc = 0;
 		    }
        }

        /// <summary>
        /// Because myType is a struct held in plain fields, writes such as _sensor.x.max change the
        /// stored value in place; if x or y became properties, those writes would no longer
        /// compile.
        /// </summary>
        private struct myType
        {
            public int min;  // minimum amount of increments
            public int max;  // maximum amount of increment
            public int inc;  // steps of increments
        }

        /// <summary>
        /// IntPtr.Zero means no camera; the setter also falls back to it when the camera reports an
        /// error.
        /// </summary>
        private IntPtr _hCamera = IntPtr.Zero;

        private myRange _sensor = new myRange();
        private myRange _offset = new myRange();

                

        public EditImageFormat()
        {
            InitializeComponent();
        }

        public string title
        {
            get { return groupBoxImageFormat.Text; }
            set { groupBoxImageFormat.Text = value; }
        }

        public IntPtr cameraHandle
        {
            get
            {
                return _hCamera;
            }

            set
            {
                _hCamera = value;
                
                // A zero handle is only stored, and the inputs keep whatever ranges they already
                // had.
                if(_hCamera != IntPtr.Zero)
                {
                    try
                    {
                        /* Get defaults from camera */
                        dll.LucamPropertyFlag flags;
                        float tmp = 0;

                        tmp = api.GetProperty(_hCamera,dll.LucamProperty.MAXIMUM_HORIZONTAL_RESOLUTION);
                        _sensor.x.max = Convert.ToInt32(tmp);
                        dll.LucamGetProperty(_hCamera, dll.LucamProperty.MINIMUM_HORIZONTAL_RESOLUTION, out tmp, out flags);


                        _sensor.x.min = Convert.ToInt32(tmp);
                        // The minimum resolution is reused as the step size, so with a minimum of
                        // 8 widths move in steps of 8.
                        _sensor.x.inc = _sensor.x.min;
                        _sensor.y.max = Convert.ToInt32(api.GetProperty(_hCamera, dll.LucamProperty.MAXIMUM_VERTICAL_RESOLUTION));

                        dll.LucamGetProperty(_hCamera, dll.LucamProperty.MINIMUM_VERTICAL_RESOLUTION, out tmp, out flags);

                        _sensor.y.min = Convert.ToInt32(tmp);
                        _sensor.y.inc = _sensor.y.min;


                        // Init offset default to zero since we don't have a way to get this from camera
                        _offset.x.min = 0;
                        _offset.x.inc = _sensor.x.inc;
                        // The largest offset leaves room for one step of image: 1280 wide with
                        // step 8 gives 1272.
                        _offset.x.max = _sensor.x.max - _sensor.x.inc;

                        _offset.y.min = 0;
                        _offset.y.inc = _sensor.y.inc;
                        _offset.y.max = _sensor.y.max - _sensor.y.inc;

                        // Set "Sampling (x, y)" inputs

                        numericUpDownSubX.Minimum = new decimal(1);
                        numericUpDownSubX.Maximum = new decimal(8);
                        numericUpDownSubX.Increment = new decimal(1);
                        // Sampling starts at 1, so the ranges below are computed for no sub
                        // sampling.
                        numericUpDownSubX.Value = numericUpDownSubX.Minimum;

                        numericUpDownSubY.Minimum = new decimal(1);
                        numericUpDownSubY.Maximum = new decimal(8);
                        numericUpDownSubY.Increment = new decimal(1);
                        numericUpDownSubY.Value = numericUpDownSubY.Minimum;

                        // Reset image format range settings, because of sub sampling
                        numericUpDownWidth.Maximum = _sensor.x.max;
                        // Minimum width is the sensor minimum times the sampling factor and also
                        // serves as the step; the value starts at full width.
                        numericUpDownWidth.Minimum = _sensor.x.min * numericUpDownSubX.Value;
                        numericUpDownWidth.Increment = numericUpDownWidth.Minimum;
                        numericUpDownWidth.Value = numericUpDownWidth.Maximum;

                        numericUpDownHeight.Maximum = _sensor.y.max;
                        numericUpDownHeight.Minimum = _sensor.y.min *numericUpDownSubY.Value;
                        numericUpDownHeight.Increment = numericUpDownHeight.Minimum;
                        numericUpDownHeight.Value = numericUpDownHeight.Maximum;

                        numericUpDownX.Minimum = 0;
                        // Offset step scales with sampling, and the maximum is the sensor size
                        // less one step, e.g. 1280 − 8 = 1272 at sampling 1.
                        numericUpDownX.Increment = _sensor.x.inc * numericUpDownSubX.Value;
                        numericUpDownX.Maximum = _sensor.x.max - (numericUpDownX.Increment);
                        numericUpDownX.Value = numericUpDownX.Minimum;

                        numericUpDownY.Minimum = 0;
                        numericUpDownY.Increment = _sensor.y.inc * numericUpDownSubY.Value;
                        numericUpDownY.Maximum = _sensor.y.max - (numericUpDownY.Increment);
                        numericUpDownY.Value = numericUpDownY.Minimum;

                        checkBox16Bit.Checked = false;
                        checkBoxBinning.Checked = false;
                    }
                    catch (LucamException)
                    {
                        _hCamera = IntPtr.Zero;
                    }
                    catch(Exception)
                    {
                    }
                }
            }
        }

        private void numericUpDownWidth_ValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Shared by all five numeric inputs: Home jumps to the input's Minimum and End to its
        /// Maximum; other keys are left to the control.
        /// </summary>
        private void numericUpDownWidth_KeyUp(object sender, KeyEventArgs e)
        {
            if(sender.GetType().Name.Contains("NumericUpDown"))
            {
                NumericUpDown n = (NumericUpDown)sender;
                switch (e.KeyCode)
                {
                    case Keys.Home:
                        n.Value = n.Minimum;
                        break;
                    case Keys.End:
                        n.Value = n.Maximum;
                        break;
                }
            }
        }

        /// <summary>
        /// Sets the offsets so that the width and height sit in the middle of the sensor, rounded
        /// down to the offset step. A sensor 1280 wide and a width of 640 give an X of 320.
        /// </summary>
        private void buttonCenter_Click(object sender, EventArgs e)
        {
            // Rounding example: sensor 1280, width 1000, step 8 gives 280 / 2 = 140, 140 / 8 =
            // 17.5, floored to 17, so X becomes 136.
            numericUpDownX.Value = Math.Floor((numericUpDownWidth.Maximum - numericUpDownWidth.Value) / 2 / numericUpDownX.Increment) * numericUpDownX.Increment;
            numericUpDownY.Value = Math.Floor((numericUpDownHeight.Maximum - numericUpDownHeight.Value) / 2 / numericUpDownY.Increment) * numericUpDownY.Increment;
        }

        /// <summary>
        /// Sets the full sensor: the largest width and height at offset 0, 0.
        /// </summary>
        private void ButtonMax_Click(object sender, EventArgs e)
        {
            numericUpDownWidth.Value = numericUpDownWidth.Maximum;
            numericUpDownHeight.Value = numericUpDownHeight.Maximum;
            // Offsets return to 0 because a full-width or full-height image leaves no room to
            // shift it across the sensor.
            numericUpDownX.Value = 0;
            numericUpDownY.Value = 0;
        }

    }
}
