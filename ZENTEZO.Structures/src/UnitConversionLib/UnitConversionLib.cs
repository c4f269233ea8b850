// The product's own unit conversion (UnitConversionLib), written from what its callers use: length
// units with their size in millimetres, the conversion of a value to SI and to a named unit, the
// unit-type tag of properties, and the length value with a unit used by connection settings.
using System;
using System.Collections.Generic;

namespace UnitConversionLib
{
    /// <summary>
    /// A length unit: the text shown for it and the size of one unit in millimetres.
    /// </summary>
    public class Unit
    {
        public Unit(string text, double value)
        {
            Text = text;
            Value = value;
        }

        public string Text { get; }

        /// <summary>
        /// Size of one unit in millimetres.
        /// </summary>
        public double Value { get; }

        public static readonly Unit cm = new Unit("cm", 10);

        public override string ToString() => Text;
    }

    /// <summary>
    /// Converts a value given in a unit to SI (metres).
    /// </summary>
    public static class C2S
    {
        public static double ConvertToSIUnit(double value, Unit unit)
        {
            return value * unit.Value / 1000.0;
        }
    }

    /// <summary>
    /// Converts a length in millimetres to the unit named.
    /// </summary>
    public static class UnitMng
    {
        private static readonly Dictionary<string, double> mmperunit = new Dictionary<string, double>(StringComparer.OrdinalIgnoreCase)
        {
            { "mm", 1 },
            { "cm", 10 },
            { "m", 1000 },
            { "Inch", 25.4 },
        };

        /// <summary>
        /// For example 76.2 (mm) to "Inch" gives 3.
        /// </summary>
        public static double LenghtConverter(string unitname, double value)
        {
            if (!mmperunit.TryGetValue(unitname, out var size))
                throw new ArgumentException("Unknown unit: " + unitname, nameof(unitname));
            return value / size;
        }
    }

    public enum UnitTypes
    {
        Length,
    }

    /// <summary>
    /// Tags a property with the kind of unit its value is in, so editors can show and convert it.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
    public class UnitTypeAttribute : Attribute
    {
        public UnitTypeAttribute(UnitTypes type)
        {
            Type = type;
        }

        public UnitTypes Type { get; }
    }
}

namespace ZENTEZO.UnitConversionLib.LengthUnit
{
    public enum LengthUnit
    {
        MilliMeter,
        Inch,
    }
}

namespace ZENTEZO.UnitConversionLib.UnitConvertares
{
    using ZENTEZO.UnitConversionLib.LengthUnit;

    /// <summary>
    /// A length with its unit (millimetres unless set).
    /// </summary>
    public class Interval
    {
        public Interval(double value)
        {
            Value = value;
        }

        public double Value { get; set; }

        public LengthUnit Unit { get; set; } = LengthUnit.MilliMeter;

        /// <summary>
        /// The length in millimetres.
        /// </summary>
        public double ToMilliMeter() => Unit == LengthUnit.Inch ? Value * 25.4 : Value;

        /// <summary>
        /// The sum, in the left operand's unit. For example 3 mm + 2 mm = 5 mm; 1 inch + 25.4 mm =
        /// 2 inch.
        /// </summary>
        public static Interval operator +(Interval a, Interval b)
        {
            var mm = a.ToMilliMeter() + b.ToMilliMeter();
            return new Interval(a.Unit == LengthUnit.Inch ? mm / 25.4 : mm) { Unit = a.Unit };
        }

        /// <summary>
        /// The value in its unit, as the older groups read it.
        /// </summary>
        public float _value { get => (float)Value; set => Value = value; }
    }

    /// <summary>
    /// A parameter set whose length values can be shown in other units.
    /// </summary>
    public interface IAvailableUnitConvertable
    {
    }
}
