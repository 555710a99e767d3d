/*
 * Attribute carrying per-column settings: width, row/column position, sort and group keys, a
 * converter name, aggregate and footer text, and names of properties that control enabled and
 * read-only state. Width, Row and Column are kept in nullable fields so a reader can tell "not
 * given" from zero.
 */
using System;

namespace AxisCommonModel.Attributes
{
    public class ColumnGenerationAttribute : Attribute
    {
        #region fields

        /// <summary>
        /// Null until the matching property is assigned; the int properties below only wrap these
        /// fields.
        /// </summary>
        private int? _width;
        private int? _row;
        private int? _column;

        #endregion

        #region properties

        public bool IsWidthSet => _width.HasValue;
        /// <summary>
        /// True when either one is set, so after setting only Row, reading Column still throws.
        /// </summary>
        public bool IsColumnRowSet => _column.HasValue || _row.HasValue;
        public bool IsSelectAllDisabled { get; set; }
        public bool IsFilterable { get; set; }
        public int Width
        {
            // Reading Width, Row or Column while unset throws InvalidOperationException, so check
            // IsWidthSet or IsColumnRowSet first.
            get => _width.Value;
            set => _width = value;
        }

        public int Row
        {
            get => _row.Value;
            set => _row = value;
        }

        public int Column
        {
            get { return _column.Value; }
            set { _column = value; }
        }

        public string SortOn { get; set; }
        public string GroupOn { get; set; }
        public string ValueConverter { get; set; }        
        public string AggregateType { get; set; }
        public string AggregateCaption { get; set; }
        public string FooterText { get; set; }
        public string IsEnabledPropertyName { get; set; }
        public string IsReadOnlyPropertyName { get; set; }
        #endregion
    }
}
