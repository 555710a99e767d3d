/*
 * Turns Entity Framework entity lists and LINQ predicates into data for SQL Server bulk work: a
 * DataTable of mapped columns, or raw DELETE and UPDATE statement text. Both paths read the entity
 * set's metadata from the context to learn the mapped property names and the first key property,
 * and keep only CLR properties whose names match. Predicate trees are walked recursively by
 * ParseExpression, which uses Operator for the SQL operator and GetValueFromExpression for the
 * right-hand values. Every value placed in SQL text goes through FormatValue, which turns it into
 * a literal.
 */
namespace AxisBaseDataService.Implementation
{
    using AxisBaseDataLayer;
    using AxisBaseEntityModel;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Entity.Core.Metadata.Edm;
    using System.Data.Entity.Infrastructure;
    using System.Data.SqlClient;
    using System.Globalization;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Reflection;
    using System.Text;
    using TALLARIO.DataLayer.Helpers;
    using TALLARIO.DataLayer.Interfaces;

    /// <summary>
    /// Helper class for AxisDbContext specific only Methods
    /// </summary>
    public static class Utility
    {
        /// <summary>
        /// This method Converts List<T> Collection into DataTable replacing all null values of our EntityObject with DBNull.
        /// Sometime EF generated classes are not convience to work with bulk copy and all entity  properties not mapped to table structure
        /// can cause issues, to avoid this problem we can manually convert list of entities into a data table.
        /// </summary>
        public static DataTable ConvertToDataTable<T>(this IDbContext context, List<T> entityCollection) where T : class
        {
            DataTable dataTable;
            // Only properties named in the EDM element type become columns, so unmapped and
            // navigation properties on the class are dropped; the first key property's name is
            // read here too.
            var entitySet = context.GetEntitySet<T>();
            var keyPropertyName = entitySet.ElementType.KeyProperties.FirstOrDefault().Name;
            var edmPropertyNames = entitySet.ElementType.Properties.Select(x => x.Name).ToList();
            List<PropertyInfo> properties = typeof(T).GetProperties().Where(x => edmPropertyNames.Contains(x.Name)).ToList();
            dataTable = BuildDataTable(properties, keyPropertyName);
            // The table is given the context's table name for T.
            dataTable.TableName = context.GetTableName<T>();
            // Select with ToList is used only to force each row to be built and added; the
            // returned list is discarded.
            entityCollection.Select(entityItem =>
            {
                //Build DataRow for parameter column variable
                var dataRow = dataTable.NewRow();
                foreach (var prop in properties)
                {
                    PopulateDataRow<T>(entityItem, dataRow, prop);
                }
                dataTable.Rows.Add(dataRow);
                return dataRow;
            }).ToList();
            // Accepting changes leaves every added row in the Unchanged state rather than Added.
            dataTable.AcceptChanges();
            return dataTable;
        }

        //Build columns using the underlying type of nullable properties
        private static DataTable BuildDataTable(List<PropertyInfo> properties, string keyPropertyName)
        {
            DataTable datatable = new DataTable();
            foreach (var prop in properties)
            {
                Type propType = prop.PropertyType;
                // DataColumn cannot hold Nullable<T>, so a property of type int? becomes an int
                // column, and its null values are stored as DBNull by PopulateDataRow.
                if (Nullable.GetUnderlyingType(propType) == null)
                {
                    datatable.Columns.Add(prop.Name, propType);
                }
                else
                {
                    datatable.Columns.Add(prop.Name, Nullable.GetUnderlyingType(propType));
                }
            }
            datatable.AcceptChanges();
            return datatable;
        }


        //Null property values go into the data row as DBNull
        private static void PopulateDataRow<TEntity>(TEntity entityItem, DataRow dataRow, PropertyInfo prop)
            where TEntity : class
        {
            // Reads the value through reflection; the column is looked up by the property name,
            // which matches the name used when the column was built.
            object val = prop.GetValue(entityItem, null);
            if (val != null)
            {
                dataRow[prop.Name] = val;
            }
            else
            {
                dataRow[prop.Name] = DBNull.Value;
            }
        }

        public static string GenerateDeleteStatement<TEntity>(this IDbContext context, Expression<Func<TEntity, bool>> expression) where TEntity : class
        {
            var tableName = context.GetTableName<TEntity>();
            // The predicate body must be a BinaryExpression, or the cast throws; for example, x =>
            // x.Id == 5 gives "Delete from <table> where (Id = 5)".
            var removeSql = ParseExpression((BinaryExpression)expression.Body);
            return $"Delete from {tableName} where {removeSql}";
        }


        public static string GenerateUpdateStatements<TEntity>(this IDbContext context
            , List<TEntity> entityCollection
            , params Expression<Func<TEntity, object>>[] expressions) where TEntity : class
        {
            var tableName = context.GetTableName<TEntity>();
            var updatePropertyNames = expressions.Select(GetPropertyName<TEntity>).ToList();
            var entitySet = context.GetEntitySet<TEntity>();
            // Only the first key property is used, so the WHERE clause matches on a single column.
            var keyPropertyName = entitySet.ElementType.KeyProperties.FirstOrDefault().Name;
            var edmPropertyNames = entitySet.ElementType.Properties.Select(x => x.Name).ToList();
            List<PropertyInfo> properties = typeof(TEntity).GetProperties().Where(x => edmPropertyNames.Contains(x.Name)).ToList();
            var keyProperty = properties.FirstOrDefault(x => x.Name == keyPropertyName);
            // The doubled braces inside the interpolated string leave literal {0} and {1}
            // placeholders, which string.Format fills later with the SET list and the key literal.
            var dynamicUpdateString = $"Update { tableName } set {{0}} where {keyPropertyName}={{1}};";

            StringBuilder strBuilder = new StringBuilder();

            // Entities implementing IStandardFields refresh their audit fields first, so the
            // values read below are the updated ones.
            foreach (IStandardFields entity in entityCollection.OfType<IStandardFields>())
            {
                entity.UpdateCommonFields();
            }

            // The SET list keeps the selected properties other than the key, plus any mapped audit
            // field from StandardFields even if it was not selected; column order follows the
            // class's property order, not the order of the expressions.
            properties = properties
                .Where(x => (updatePropertyNames.Contains(x.Name) && x.Name != keyPropertyName) || StandardFields.Contains(x.Name))
                .ToList();
            //Prepare an update statement for each entity.
            for (int i = 0; i < entityCollection.Count(); i++)
            {
                string setValue = string.Empty;
                // The key is rendered as a SQL literal, so a string key gets quotes and a Guid key
                // is wrapped in single quotes.
                var keyValue = FormatValue(keyProperty.GetValue(entityCollection[i]), keyProperty.PropertyType);
                for (int ctr = 0; ctr < properties.Count; ctr++)
                {
                    var val = properties[ctr].GetValue(entityCollection[i]);
                    val = FormatValue(val, properties[ctr].PropertyType);
                    if (keyProperty != properties[0])
                    {
                        if (ctr != 0)
                        {
                            setValue += ",";
                        }
                        setValue += properties[ctr].Name + "=" + val;

                    }
                }
                // Each entity gives one line, such as "Update Orders set
                // Status='Open',UpdateUserID='u1' where Id=7;", and all lines are joined in one
                // string.
                strBuilder.AppendLine(string.Format(dynamicUpdateString, setValue, keyValue));
            }
            return strBuilder.ToString();
        }

        /// <summary>
        /// Audit column names that are always added to the SET list when the entity maps them.
        /// </summary>
        private static readonly List<String> StandardFields = new List<String> { "UpdateDateTime", "UpdateMachineName", "UpdateUserID" };

        /// <summary>
        /// Value-type selectors such as x =&gt; x.Age are boxed to object, so the body is a Convert
        /// UnaryExpression; the member is then taken from its operand.
        /// </summary>
        private static string GetPropertyName<TEntity>(Expression<Func<TEntity, object>> exp)
        {
            MemberExpression body = exp.Body as MemberExpression;
            if (body == null)
            {
                var expression = exp.Body as UnaryExpression;

                if (expression != null) body = expression.Operand as MemberExpression;
            }

            return body.Member.Name;
        }

        /// <summary>
        /// This method helps us to parse expression into name value pairs
        /// </summary>
        private static string ParseExpression(BinaryExpression binaryExpression)
        {
            // Recursion is chosen only by whether the left side is itself binary, as in the left
            // operand of an AndAlso; otherwise the left side is taken to be a member access.
            BinaryExpression leftExpression = binaryExpression.Left as BinaryExpression;
            var @operator = Operator(binaryExpression);

            object rightValue = null;
            object leftValue = null;
            if (leftExpression != null)
            {
                // For x => x.Id == 5 && x.Name == null, the left gives "(Id = 5)", the right gives
                // "(Name IS NULL)", and the result is "((Id = 5) And (Name IS NULL))".
                leftValue = ParseExpression(leftExpression);
                rightValue = ParseExpression(binaryExpression.Right as BinaryExpression);
            }
            else
            {
                // The left member may be wrapped in a Convert node, as with nullable or enum
                // comparisons; only the member name is emitted, not a table-qualified column.
                leftValue = ((binaryExpression.Left as UnaryExpression)?.Operand as MemberExpression ?? binaryExpression.Left as MemberExpression).Member.Name;
                rightValue = GetValueFromExpression(binaryExpression.Right);
                // FormatValue returns the bare text NULL only for a null value, while a string
                // constant "NULL" comes back quoted, so only a real null changes = to IS and != to
                // IS NOT.
                if ("NULL".Equals(rightValue))
                {
                    @operator = @operator == "=" ? "IS" : @operator == "!=" ? "IS NOT" : @operator;
                }

            }

            return string.Format("({0} {1} {2})", leftValue, @operator, rightValue);
        }

        /// <summary>
        /// This method converts binary expression operators into their SQL text equivalent
        /// </summary>
        private static string Operator(BinaryExpression node)
        {
            string result = string.Empty;
            switch (node.NodeType)
            {
                case ExpressionType.Add:
                    result = "+";
                    break;
                case ExpressionType.AddChecked:
                    result = "+";
                    break;
                case ExpressionType.And:
                    // A bool-typed And or Or comes from the non-short-circuit & or | on conditions
                    // and maps to the SQL keyword; on integers it stays a bitwise operator.
                    result = node.Type == typeof(bool) || node.Type == typeof(bool?) ? "And" : "&";
                    break;
                case ExpressionType.AndAlso:
                    result = "And";
                    break;
                case ExpressionType.Coalesce:
                    result = "??";
                    break;
                case ExpressionType.Divide:
                    result = "/";
                    break;
                case ExpressionType.Equal:
                    result = "=";
                    break;
                case ExpressionType.ExclusiveOr:
                    result = "^";
                    break;
                case ExpressionType.GreaterThan:
                    result = ">";
                    break;
                case ExpressionType.GreaterThanOrEqual:
                    result = ">=";
                    break;
                case ExpressionType.LeftShift:
                    result = "<<";
                    break;
                case ExpressionType.LessThan:
                    result = "<";
                    break;
                case ExpressionType.LessThanOrEqual:
                    result = "<=";
                    break;
                case ExpressionType.Modulo:
                    result = "%";
                    break;
                case ExpressionType.Multiply:
                    result = "*";
                    break;
                case ExpressionType.MultiplyChecked:
                    result = "*";
                    break;
                case ExpressionType.NotEqual:
                    result = "!=";
                    break;
                case ExpressionType.Or:
                    result = node.Type == typeof(bool) || node.Type == typeof(bool?) ? "Or" : "|";
                    break;
                case ExpressionType.OrElse:
                    result = "Or";
                    break;
                case ExpressionType.Power:
                    result = "^";
                    break;
                case ExpressionType.RightShift:
                    result = ">>";
                    break;
                case ExpressionType.Subtract:
                    result = "-";
                    break;
                case ExpressionType.SubtractChecked:
                    result = "-";
                    break;
                default:
                    {
                        // Assignment node types are handled in this chain; any node type not
                        // matched above or here throws InvalidOperationException.
                        if (node.NodeType == ExpressionType.Assign)
                        {
                            result = "=";
                        }
                        else if (node.NodeType == ExpressionType.AddAssign)
                        {
                            result = "+=";
                        }
                        else if (node.NodeType == ExpressionType.AndAssign)
                        {
                            result = node.Type == typeof(bool) || node.Type == typeof(bool?) ? "&&=" : "&=";
                        }
                        else if (node.NodeType == ExpressionType.DivideAssign)
                        {
                            result = "/=";
                        }
                        else if (node.NodeType == ExpressionType.ExclusiveOrAssign)
                        {
                            result = "^=";
                        }
                        else if (node.NodeType == ExpressionType.LeftShiftAssign)
                        {
                            result = "<<=";
                        }
                        else if (node.NodeType == ExpressionType.ModuloAssign)
                        {
                            result = "%=";
                        }
                        else if (node.NodeType == ExpressionType.MultiplyAssign)
                        {
                            result = "*=";
                        }

                        else if (node.NodeType == ExpressionType.OrAssign)
                        {
                            result = node.Type == typeof(bool) || node.Type == typeof(bool?) ? "||=" : "|=";
                        }
                        else if (node.NodeType == ExpressionType.PowerAssign)
                        {
                            result = "**=";
                        }
                        else if (node.NodeType == ExpressionType.RightShiftAssign)
                        {
                            result = ">>=";
                        }
                        else if (node.NodeType == ExpressionType.SubtractAssign)
                        {
                            result = "-=";
                        }
                        else if (node.NodeType == ExpressionType.AddAssignChecked)
                        {
                            result = "+=";
                        }
                        else if (node.NodeType == ExpressionType.MultiplyAssignChecked)
                        {
                            result = "*=";
                        }
                        else if (node.NodeType == ExpressionType.SubtractAssignChecked)
                        {
                            result = "-=";
                        }
                        else
                        {
                            throw new InvalidOperationException();
                        }
                        break;
                    }
            }
            return result;
        }


        //This method helps us to evaluate each expression to find right values
        private static object GetValueFromExpression(Expression expression)
        {
            object val = null;
            // Literal constants such as 5 or "abc" in the lambda are formatted straight away and
            // returned.
            if (expression is ConstantExpression)
            {
                ConstantExpression constantExpression = expression as ConstantExpression;
                return FormatValue(constantExpression.Value, constantExpression.Type);

            }
            else if (expression is MemberExpression)
            {
                MemberExpression memberExpression = (MemberExpression)expression;
                MemberInfo memberInfo = memberExpression.Member;
                // A null target means a static field or property; the member info is passed as the
                // instance argument, which reflection ignores for static members.
                if (memberExpression.Expression == null)
                {
                    val = GetValueFromMember(memberInfo, memberInfo);
                }
                // Captured local variables appear as a field read on a constant closure object, so
                // the value is read directly from that object without compiling.
                if (memberExpression.Expression is ConstantExpression)
                {
                    object memberValue = (memberExpression.Expression as ConstantExpression).Value;
                    val = GetValueFromMember(memberInfo, memberValue);
                }
            }
            // FormatValue never returns null, so this fallback runs only for cases not handled
            // above, such as method calls or nested member chains like obj.Prop.Sub; they are
            // compiled and invoked once to get the value.
            if (val == null)
            {
                val = FormatValue(Expression.Lambda(expression).Compile().DynamicInvoke(), expression.Type);
            }
            return val;
        }

        private static object GetValueFromMember(MemberInfo member, object memberValue)
        {
            object val = null;
            // A member that is not a PropertyInfo is treated as a FieldInfo, which matches the
            // member kinds a MemberExpression normally carries.
            if (member is PropertyInfo)
            {
                PropertyInfo property = member as PropertyInfo;

                val = property.GetValue(memberValue);
                val = FormatValue(val, property.PropertyType);
            }
            else
            {
                FieldInfo field = member as FieldInfo;
                val = field.GetValue(memberValue);
                val = FormatValue(val, field.FieldType);
            }
            return val;
        }


        /// <summary>
        /// Returns SQL literal text for most values; a value that matches none of the cases below
        /// is returned unchanged.
        /// </summary>
        public static object FormatValue(object val, Type type)
        {
            if (val == null)
                return "NULL";
            // DateTime is checked before the type-name test so it gets the fixed invariant format
            // with milliseconds rather than a culture-dependent string.
            if (val is DateTime)
                return "'" + ((DateTime)val).ToString("yyyy-MM-dd'T'HH:mm:ss.fff", CultureInfo.InvariantCulture) + "'";
            // The test uses the declared type's full name, so string and nullable DateTime types
            // match; embedded quotes are doubled, so O'Brien becomes 'O''Brien'.
            if (type.FullName.ToLower().Contains("string") || type.FullName.ToLower().Contains("datetime"))
            {
                return "'" + Convert.ToString(val).Replace("'", "''") + "'";
            }
            // Booleans become bit literals: true gives 1 and false gives 0.
            if (val is bool)
                return (bool)val ? "1" : "0";
            if (val is Guid)
                return "'" + val + "'";
            // Numbers are written with the invariant culture, so 1.5 stays 1.5 even where the
            // current culture would write 1,5.
            if (val is IFormattable)
                return ((IFormattable)val).ToString(null, CultureInfo.InvariantCulture);
            return val;
        }
    }
}
