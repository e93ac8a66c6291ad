using System;
using System.Collections;
using System.Linq;
using System.Windows.Data;
using CRM.DataAccess;
using Telerik.Windows.Data;

namespace CRM.Converters {
    /// <summary>
    /// Returns the percentage by which the last SalesTrend Amount sits above (positive) or below
    /// (negative) the average of all amounts; e.g. amounts 100, 200, 300 give average 200 and last
    /// 300, so 50.
    /// </summary>
    public class EnumerableToAverageValueConverter : IValueConverter {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            var enumerable = value as IEnumerable;

            // If the collection is empty, return 0.
            if (enumerable == null || enumerable.AsQueryable().Count() == 0) {
                // Null or empty input yields 0.0, a double, while a real result is a decimal, so
                // bindings must accept either type.
                return 0.0;
            }

            // Cast the collection to a list of SalesTrend objects.
            var salesTrends = enumerable.Cast<SalesTrend>();
            // Every element must be a SalesTrend; any other type throws InvalidCastException while
            // the sequence is enumerated.
            if (salesTrends == null || salesTrends.Count() == 0) {
                return 0.0;
            }

            // Calculate the average sales value.
            var average = salesTrends.Average(x => x.Amount);
            // A zero average returns early because the division below would otherwise divide by
            // zero.
            if (average == 0) {
                return 0.0;
            }

            // Get the last sales trend value in the collection (e.g. can be this month).
            var lastSalesTrend = salesTrends.LastOrDefault() ?? new SalesTrend { Amount = 0 };

            // Substract the average from the last value. Stored in intermediate variable to avoid drop to double with these operations.
            decimal? varianceToAverage = lastSalesTrend.Amount - average;

            // Multiply by 100 to get percentages left or right.
            varianceToAverage *= 100;

            // Divide by the average to get the percentage of difference.
            decimal? result = varianceToAverage / average;

            // Boxed as a nullable decimal.
            return result;
        }

        /// <summary>
        /// One-way converter: binding it TwoWay throws on any write back.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            throw new InvalidOperationException("Single average value cannot be converted back to an IEnumerable collection.");
        }
    }
}
