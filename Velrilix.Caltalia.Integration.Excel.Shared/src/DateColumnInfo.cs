/*
 * Pairs a column number with a function that converts that column's DateTime values.
 */
using System;

namespace Velrilix.Caltalia.Integration.Excel.Shared
{
    public struct DateColumnInfo
    {
        public int ColumnNumber { get; set; }
        public Func<DateTime, DateTime> ConversionFunction { get; set; }
    }
}
