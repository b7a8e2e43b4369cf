/*
 * Converts imperial measures to metric and back, rounding metric results to four decimals and
 * imperial ones to three. A value that does not parse gives 0.
 */
using System;

namespace Velrilix.Caltalia.Integration.Excel.Shared
{
    public static class UnitConversions
    {
        // DO NOT CHANGE THE NAMES OF THESE CONSTANTS as they are corelating with caltalia online units.

        public const string Millimeter = "mm";
        public const string Meter = "m";
        public const string Kilogram = "kg";

        public static readonly decimal InchesToMmConversionFactor = 25.4m;
        public static readonly decimal KgToPoundConversionFactor = 2.2046226M;
        public static readonly decimal LbToKgConversionFactor = 0.45359237M;


        /// <summary>
        /// The cases compare against identifier names via nameof, so the unit must be "Millimeter"
        /// or "Kilogram"; any other string gives 0. Example: 2 with Millimeter gives 2 times 25.4 =
        /// 50.8, and 10 with Kilogram gives 10 / 2.2046226, about 4.5359.
        /// </summary>
        public static double ConvertToMetric(object measureValue, string measureUnit)
        {
            decimal value = default(decimal);

            if (!decimal.TryParse(measureValue.ToString(), out decimal val)) return Convert.ToDouble(value);

            switch (measureUnit)
            {
                case nameof(Millimeter):
                    value = val * InchesToMmConversionFactor;
                    break;
                case nameof(Kilogram):
                    value = val / KgToPoundConversionFactor;
                    break;
            }
            return Convert.ToDouble(Decimal.Round(value, 4));
        }


        /// <summary>
        /// Defaults to Millimeter. Example: 25.4 gives 25.4 / 25.4 = 1, and 1 with Kilogram gives
        /// 2.2046226, rounded to 2.205.
        /// </summary>
        public static double ConvertToImperial(object measureValue, string measureUnit = nameof(Millimeter))
        {
            decimal value = default(decimal);

            if (!decimal.TryParse(measureValue.ToString(), out decimal val)) return Convert.ToDouble(value);

            switch (measureUnit)
            {
                case nameof(Millimeter):
                    value = val / InchesToMmConversionFactor;
                    break;
                case nameof(Kilogram):
                    value = val * KgToPoundConversionFactor;
                    break;
            }
            return Convert.ToDouble(Decimal.Round(value, 3));
        }
    }
}
