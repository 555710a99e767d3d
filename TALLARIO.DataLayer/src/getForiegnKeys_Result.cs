/*
 * Holds four strings, each starting as string.Empty and stored exactly as assigned, with no
 * trimming or case change; comparing them with == is ordinal and case-sensitive, so "Orders" and
 * "orders" differ.
 */
namespace TALLARIO.DataLayer
{
    public partial class getForiegnKeys_Result
    {
        private string _ForeignKey = string.Empty;
        public string ForeignKey
        {
            get => _ForeignKey;
            set => _ForeignKey = value;
        }

        private string _SchemaName = string.Empty;
        public string SchemaName
        {
            get => _SchemaName;
            set => _SchemaName = value;
        }

        private string _TableName = string.Empty;
        public string TableName
        {
            get => _TableName;
            set => _TableName = value;
        }

        private string _ColumnName = string.Empty;
        public string ColumnName
        {
            get => _ColumnName;
            set => _ColumnName = value;
        }
    }
}
