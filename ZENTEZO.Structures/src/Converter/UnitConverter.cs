/*
 * Converts a float between two units by the ratio of their Value fields, rounding the number
 * before it is scaled. ConvertFrom multiplies by current.Value / target.Value and ConvertTo
 * divides by that ratio, so the two directions undo each other apart from rounding. The conversion
 * applies only when the descriptor context's Instance is one of the two configured units. Any
 * other instance goes to the SingleConverter base.
 */
using UnitConversionLib;
using System;
using System.ComponentModel;

namespace ZENTEZO.Structures.Converter
{
    public class UnitConverter : SingleConverter
    {
        public UnitConverter(Unit currentunit, Unit targetunit, int rounddigit = 4)
        {
            this.currentunit = currentunit;
            RoundDigit = rounddigit;
            this.targetunit = targetunit;
        }

        public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
        {
            object returnValue;
            // The value must be a boxed float, because unboxing any other type throws.
            // context.Instance must also be a Unit for the check below.
            float number = (float)value;

            if((Unit)context.Instance == currentunit || (Unit)context.Instance == targetunit)
            {
                    returnValue = ConvertToValue(number);
            }
            else
            {
                    returnValue = base.ConvertFrom(context, culture, value);
            }


            return returnValue;
        }

        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
        {
            object returnValue;
            float number = (float)value;
            if((Unit)context.Instance == currentunit || (Unit)context.Instance == targetunit)
            {
                returnValue = ConvertFromValue(number);
            }
            else
            {
                returnValue = base.ConvertTo(context, culture, value, destinationType);
            }


            return returnValue;

        }

        private Unit currentunit;
        private Unit targetunit;
        public int RoundDigit;
        public Unit CurrentUnit
        {
            get { return currentunit; }
            set { currentunit = value; }
        }

        public Unit TargetUnit
        {
            get { return targetunit; }
            set { targetunit = value; }
        }


        private string GetTargetText()
        {
            return targetunit.Text;
        }

        /// <summary>
        /// Rounding applies to the input before scaling, and a negative RoundDigit truncates to a
        /// whole number instead. Example: current Value 1000, target Value 1, input 2.34567 and
        /// RoundDigit 4 give 2.3457 × 1000 = 2345.7.
        /// </summary>
        private float ConvertToValue(float value)
        {
            if (RoundDigit < 0)
            {
                return (float)(Math.Truncate(value) * GetCurrenttoTargetConvertNumber());
            }
            else
            {
                return (float)(Math.Round(value, RoundDigit) * GetCurrenttoTargetConvertNumber());
            }
        }

        /// <summary>
        /// This is the inverse of ConvertToValue. With the same units, 2345.7 rounded to 4 digits
        /// and divided by 1000 gives 2.3457.
        /// </summary>
        private float ConvertFromValue(float value)
        {
            if (RoundDigit < 0)
            {
                return (float)(Math.Truncate(value) / GetCurrenttoTargetConvertNumber());
            }
            else
            {
                return (float)(Math.Round(value, RoundDigit) / GetCurrenttoTargetConvertNumber());
            }
        }

        /// <summary>
        /// The ratio is computed in double and narrowed to float by the callers. A target Value of
        /// 0 makes the division give infinity or NaN rather than throwing.
        /// </summary>
        private double GetCurrenttoTargetConvertNumber()
        {
            return Getmmvalue(currentunit) / Getmmvalue(targetunit);
        }

        private double Getmmvalue(Unit unit)
        {
            return unit.Value;
        }
    }
}
