// Stand-in EF6 provider for MariaDB, because no served EF6 provider for MySQL/MariaDB exists.

using System;
using System.Collections.Generic;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.Core.Metadata.Edm;
using System.Globalization;
using System.Text;
using MySqlConnector;

namespace MariaDbEntityProvider
{
    /// <summary>
    /// Writes MariaDB SQL for EF6 query, insert, update and delete command trees.
    /// Each relational node is added to the SELECT built so far when SQL keeps the meaning, and
    /// otherwise that SELECT becomes a derived table with its own alias. Expression kinds it does
    /// not handle throw NotSupportedException naming the kind.
    /// </summary>
    internal sealed class MariaDbSqlGenerator
    {
        /// <summary>
        /// One translated value: SQL text for a primitive, or named members for a row or entity.
        /// </summary>
        private sealed class Value
        {
            public readonly string Sql;
            public readonly List<KeyValuePair<string, Value>> Members;

            public Value(string sql)
            {
                Sql = sql;
            }

            public Value(List<KeyValuePair<string, Value>> members)
            {
                Members = members;
            }

            public Value Member(string name)
            {
                if (Members != null)
                {
                    foreach (var member in Members)
                    {
                        if (member.Key == name) return member.Value;
                    }
                }
                throw new InvalidOperationException("The value has no member '" + name + "'.");
            }
        }

        /// <summary>
        /// A SELECT under construction. Element is one result row in terms of the FROM clause.
        /// </summary>
        private sealed class Select
        {
            public string From;
            public bool IsJoin;
            public Value Element;
            public bool Projected;
            public readonly List<string> Where = new List<string>();
            public readonly List<string> GroupBy = new List<string>();
            public List<string> OrderBy = new List<string>();
            public string Limit;

            /// <summary>
            /// Only a FROM clause, so it can be used as a join input as it is.
            /// </summary>
            public bool IsBare
            {
                get
                {
                    return From != null && !Projected && Where.Count == 0 && GroupBy.Count == 0
                           && OrderBy.Count == 0 && Limit == null;
                }
            }
        }

        /// <summary>
        /// Constants of insert, update and delete trees become parameters; those of queries are
        /// written as literals.
        /// </summary>
        public readonly List<MySqlParameter> Parameters = new List<MySqlParameter>();

        private readonly List<KeyValuePair<string, Value>> scope = new List<KeyValuePair<string, Value>>();
        private bool constantsAsParameters;
        private int aliasCount;

        public string Generate(DbCommandTree tree)
        {
            switch (tree.CommandTreeKind)
            {
                case DbCommandTreeKind.Query:
                    Value unused;
                    return ToSql(Relation(((DbQueryCommandTree)tree).Query), null, out unused);
                case DbCommandTreeKind.Insert:
                    constantsAsParameters = true;
                    return GenerateInsert((DbInsertCommandTree)tree);
                case DbCommandTreeKind.Update:
                    constantsAsParameters = true;
                    return GenerateUpdate((DbUpdateCommandTree)tree);
                case DbCommandTreeKind.Delete:
                    constantsAsParameters = true;
                    return GenerateDelete((DbDeleteCommandTree)tree);
                default:
                    // Function command trees, which EF6 builds for mapped stored procedures and
                    // functions, throw here, while a full EF6 provider writes a call for them;
                    // only query, insert, update and delete trees get SQL.
                    throw new NotSupportedException("Command tree kind '" + tree.CommandTreeKind + "' is not supported.");
            }
        }

        // ---------------------------------------------------------------- DML

        private string GenerateInsert(DbInsertCommandTree tree)
        {
            EntitySetBase set = ((DbScanExpression)tree.Target.Expression).Target;
            string table = TableName(set);
            Push(tree.Target.VariableName, Columns(set.ElementType, ""));

            var columns = new List<string>();
            var values = new List<string>();
            foreach (DbSetClause clause in tree.SetClauses)
            {
                columns.Add(Quote(((DbPropertyExpression)clause.Property).Property.Name));
                values.Add(Sql(clause.Value));
            }
            var sql = new StringBuilder();
            sql.Append("INSERT INTO ").Append(table)
               .Append(" (").Append(string.Join(", ", columns)).Append(") VALUES (")
               .Append(string.Join(", ", values)).Append(")");

            if (tree.Returning != null)
            {
                // The new row is found by its key: the inserted value, or the generated identity.
                var where = new List<string> { "ROW_COUNT() > 0" };
                foreach (EdmMember key in set.ElementType.KeyMembers)
                {
                    int index = columns.IndexOf(Quote(key.Name));
                    where.Add(Quote(key.Name) + " = " + (index >= 0 ? values[index] : "LAST_INSERT_ID()"));
                }
                AppendReturning(sql, tree.Returning, table, where);
            }
            Pop();
            return sql.ToString();
        }

        private string GenerateUpdate(DbUpdateCommandTree tree)
        {
            EntitySetBase set = ((DbScanExpression)tree.Target.Expression).Target;
            string table = TableName(set);
            Push(tree.Target.VariableName, Columns(set.ElementType, ""));

            var assignments = new List<string>();
            foreach (DbSetClause clause in tree.SetClauses)
            {
                assignments.Add(Quote(((DbPropertyExpression)clause.Property).Property.Name) + " = " + Sql(clause.Value));
            }
            if (assignments.Count == 0)
            {
                // Nothing to change: touch the row so the found-rows count still confirms it.
                string key = Quote(set.ElementType.KeyMembers[0].Name);
                assignments.Add(key + " = " + key);
            }
            string predicate = Sql(tree.Predicate);
            var sql = new StringBuilder();
            sql.Append("UPDATE ").Append(table).Append(" SET ").Append(string.Join(", ", assignments))
               .Append(" WHERE ").Append(predicate);

            if (tree.Returning != null)
            {
                AppendReturning(sql, tree.Returning, table, new List<string> { "ROW_COUNT() > 0", predicate });
            }
            Pop();
            return sql.ToString();
        }

        private string GenerateDelete(DbDeleteCommandTree tree)
        {
            EntitySetBase set = ((DbScanExpression)tree.Target.Expression).Target;
            Push(tree.Target.VariableName, Columns(set.ElementType, ""));
            string sql = "DELETE FROM " + TableName(set) + " WHERE " + Sql(tree.Predicate);
            Pop();
            return sql;
        }

        private void AppendReturning(StringBuilder sql, DbExpression returning, string table, List<string> where)
        {
            var columns = new List<string>();
            Flatten(Scalar(returning), "C1", columns, new HashSet<string>(StringComparer.OrdinalIgnoreCase), null);
            sql.Append("; SELECT ").Append(string.Join(", ", columns)).Append(" FROM ").Append(table)
               .Append(" WHERE ").Append(string.Join(" AND ", where));
        }

        // ---------------------------------------------------------------- relational nodes

        private Select Relation(DbExpression e)
        {
            Select select;
            switch (e.ExpressionKind)
            {
                case DbExpressionKind.Scan:
                {
                    string alias = NewAlias();
                    EntitySetBase set = ((DbScanExpression)e).Target;
                    return new Select
                    {
                        From = TableName(set) + " AS " + Quote(alias),
                        Element = Columns(set.ElementType, Quote(alias) + ".")
                    };
                }
                case DbExpressionKind.Filter:
                {
                    var filter = (DbFilterExpression)e;
                    select = Relation(filter.Input.Expression);
                    if (select.Limit != null) select = Wrap(select);
                    Push(filter.Input.VariableName, select.Element);
                    select.Where.Add(Sql(filter.Predicate));
                    Pop();
                    return select;
                }
                case DbExpressionKind.Project:
                {
                    var project = (DbProjectExpression)e;
                    select = Relation(project.Input.Expression);
                    Push(project.Input.VariableName, select.Element);
                    select.Element = Scalar(project.Projection);
                    Pop();
                    select.Projected = true;
                    return select;
                }
                case DbExpressionKind.Sort:
                {
                    var sort = (DbSortExpression)e;
                    select = Relation(sort.Input.Expression);
                    if (select.Limit != null) select = Wrap(select);
                    Push(sort.Input.VariableName, select.Element);
                    select.OrderBy = SortKeys(sort.SortOrder);
                    Pop();
                    return select;
                }
                case DbExpressionKind.Limit:
                {
                    var limit = (DbLimitExpression)e;
                    if (limit.WithTies) throw new NotSupportedException("Expression kind 'Limit' WITH TIES is not supported.");
                    select = Relation(limit.Argument);
                    if (select.Limit != null) select = Wrap(select);
                    select.Limit = Sql(limit.Limit);
                    return select;
                }
                case DbExpressionKind.InnerJoin:
                case DbExpressionKind.LeftOuterJoin:
                {
                    var join = (DbJoinExpression)e;
                    string op = e.ExpressionKind == DbExpressionKind.InnerJoin ? " INNER JOIN " : " LEFT OUTER JOIN ";
                    return Join(new[] { join.Left, join.Right }, op, join.JoinCondition);
                }
                case DbExpressionKind.GroupBy:
                    return GroupBy((DbGroupByExpression)e);
                case DbExpressionKind.NewInstance:
                {
                    // A one-row collection, as EF uses for a single-row table.
                    var instance = (DbNewInstanceExpression)e;
                    if (instance.Arguments.Count != 1)
                    {
                        throw new NotSupportedException("Expression kind 'NewInstance' of a collection with "
                                                        + instance.Arguments.Count + " elements is not supported.");
                    }
                    return new Select { Element = Scalar(instance.Arguments[0]), Projected = true };
                }
                default:
                    // Relation kinds other than scan, filter, project, sort, limit, inner and left
                    // outer join, group by and a one-element collection throw here. That includes
                    // Skip, Distinct, UnionAll, Intersect, Except, CrossJoin, FullOuterJoin,
                    // CrossApply and OuterApply. EF6 builds these for LINQ Skip, Distinct, Union
                    // and similar operators, and a full EF6 provider translates them.
                    throw new NotSupportedException("Expression kind '" + e.ExpressionKind + "' is not supported as a relation.");
            }
        }

        /// <summary>
        /// Joins the inputs left to right; an input that is more than a FROM clause becomes a
        /// derived table. The result row has one member per input variable.
        /// </summary>
        private Select Join(IList<DbExpressionBinding> inputs, string op, DbExpression condition)
        {
            var from = new StringBuilder();
            var members = new List<KeyValuePair<string, Value>>();
            for (int i = 0; i < inputs.Count; i++)
            {
                Select input = Relation(inputs[i].Expression);
                if (!input.IsBare) input = Wrap(input);
                if (i > 0) from.Append(op);
                from.Append(i > 0 && input.IsJoin ? "(" + input.From + ")" : input.From);
                members.Add(new KeyValuePair<string, Value>(inputs[i].VariableName, input.Element));
            }
            foreach (var member in members) Push(member.Key, member.Value);
            from.Append(" ON ").Append(Sql(condition));
            foreach (var member in members) Pop();
            return new Select { From = from.ToString(), IsJoin = true, Element = new Value(members) };
        }

        /// <summary>
        /// Groups by the keys (none gives one row over the whole input) and returns the grouped
        /// SELECT as a derived table, so later nodes never mix with the aggregates.
        /// </summary>
        private Select GroupBy(DbGroupByExpression groupBy)
        {
            Select select = Relation(groupBy.Input.Expression);
            if (select.Limit != null) select = Wrap(select);
            select.OrderBy.Clear();

            var rowType = (RowType)((CollectionType)groupBy.ResultType.EdmType).TypeUsage.EdmType;
            var members = new List<KeyValuePair<string, Value>>();
            int index = 0;
            Push(groupBy.Input.VariableName, select.Element);
            Push(groupBy.Input.GroupVariableName, select.Element);
            foreach (DbExpression key in groupBy.Keys)
            {
                string sql = Sql(key);
                select.GroupBy.Add(sql);
                members.Add(new KeyValuePair<string, Value>(rowType.Properties[index++].Name, new Value(sql)));
            }
            foreach (DbAggregate aggregate in groupBy.Aggregates)
            {
                members.Add(new KeyValuePair<string, Value>(rowType.Properties[index++].Name, new Value(Aggregate(aggregate))));
            }
            Pop();
            Pop();
            select.Element = new Value(members);
            select.Projected = true;
            return Wrap(select);
        }

        private string Aggregate(DbAggregate aggregate)
        {
            var function = aggregate as DbFunctionAggregate;
            if (function == null || function.Function.NamespaceName != "Edm")
            {
                throw new NotSupportedException("Aggregate '" + aggregate.GetType().Name + "' is not supported.");
            }
            // Only Edm.Count is written. Edm.BigCount, Sum, Min, Max, Avg and group aggregates
            // throw NotSupportedException here, while a full EF6 provider translates every
            // canonical aggregate. A LINQ LongCount, Sum or Max over a grouping therefore fails at
            // command creation.
            if (function.Function.Name != "Count")
            {
                throw new NotSupportedException("Aggregate function 'Edm." + function.Function.Name + "' is not supported.");
            }
            var arguments = new List<string>();
            foreach (DbExpression argument in function.Arguments) arguments.Add(Sql(argument));
            return "COUNT(" + (function.Distinct ? "DISTINCT " : "") + string.Join(", ", arguments) + ")";
        }

        private List<string> SortKeys(IList<DbSortClause> clauses)
        {
            var keys = new List<string>();
            foreach (DbSortClause clause in clauses)
            {
                keys.Add(Sql(clause.Expression) + (clause.Ascending ? " ASC" : " DESC"));
            }
            return keys;
        }

        /// <summary>
        /// Writes the SELECT. With an alias, also returns the row as seen through that alias
        /// when the SELECT becomes a derived table.
        /// </summary>
        private string ToSql(Select select, string alias, out Value outer)
        {
            var columns = new List<string>();
            outer = Flatten(select.Element, "C1", columns, new HashSet<string>(StringComparer.OrdinalIgnoreCase), alias);

            var sql = new StringBuilder("SELECT ");
            sql.Append(columns.Count == 0 ? "1" : string.Join(", ", columns));
            if (select.From != null) sql.Append(" FROM ").Append(select.From);
            else if (select.Where.Count > 0) sql.Append(" FROM DUAL");
            if (select.Where.Count > 0) sql.Append(" WHERE ").Append(string.Join(" AND ", select.Where));
            if (select.GroupBy.Count > 0) sql.Append(" GROUP BY ").Append(string.Join(", ", select.GroupBy));
            if (select.OrderBy.Count > 0) sql.Append(" ORDER BY ").Append(string.Join(", ", select.OrderBy));
            if (select.Limit != null) sql.Append(" LIMIT ").Append(select.Limit);
            return sql.ToString();
        }

        /// <summary>
        /// Turns the SELECT into a derived table that the next node selects from.
        /// </summary>
        private Select Wrap(Select select)
        {
            string alias = NewAlias();
            Value outer;
            string sql = ToSql(select, alias, out outer);
            return new Select { From = "(" + sql + ") AS " + Quote(alias), Element = outer };
        }

        /// <summary>
        /// Adds one column per primitive in the value, each with a name unique regardless of case,
        /// and returns the same shape with the leaves read through the alias.
        /// </summary>
        private static Value Flatten(Value value, string name, List<string> columns, HashSet<string> used, string alias)
        {
            if (value.Members == null)
            {
                string column = name;
                for (int n = 1; !used.Add(column); n++) column = name + n;
                columns.Add(value.Sql + " AS " + Quote(column));
                return new Value(alias == null ? null : Quote(alias) + "." + Quote(column));
            }
            var members = new List<KeyValuePair<string, Value>>();
            foreach (var member in value.Members)
            {
                members.Add(new KeyValuePair<string, Value>(member.Key, Flatten(member.Value, member.Key, columns, used, alias)));
            }
            return new Value(members);
        }

        // ---------------------------------------------------------------- scalar expressions

        /// <summary>
        /// A value that may be a row or entity; primitives go through Sql.
        /// </summary>
        private Value Scalar(DbExpression e)
        {
            switch (e.ExpressionKind)
            {
                case DbExpressionKind.VariableReference:
                    return Lookup(((DbVariableReferenceExpression)e).VariableName);
                case DbExpressionKind.Property:
                {
                    var property = (DbPropertyExpression)e;
                    return Scalar(property.Instance).Member(property.Property.Name);
                }
                case DbExpressionKind.NewInstance:
                {
                    var instance = (DbNewInstanceExpression)e;
                    var rowType = instance.ResultType.EdmType as RowType;
                    if (rowType == null)
                    {
                        throw new NotSupportedException("Expression kind 'NewInstance' of "
                                                        + instance.ResultType.EdmType.BuiltInTypeKind + " is not supported.");
                    }
                    var members = new List<KeyValuePair<string, Value>>();
                    for (int i = 0; i < instance.Arguments.Count; i++)
                    {
                        members.Add(new KeyValuePair<string, Value>(rowType.Properties[i].Name, Scalar(instance.Arguments[i])));
                    }
                    return new Value(members);
                }
                default:
                    return new Value(Sql(e));
            }
        }

        /// <summary>
        /// SQL text of a primitive-valued expression.
        /// </summary>
        private string Sql(DbExpression e)
        {
            switch (e.ExpressionKind)
            {
                case DbExpressionKind.VariableReference:
                case DbExpressionKind.Property:
                case DbExpressionKind.NewInstance:
                {
                    Value value = Scalar(e);
                    if (value.Sql == null)
                    {
                        throw new NotSupportedException("Expression kind '" + e.ExpressionKind + "' of a row is not supported here.");
                    }
                    return value.Sql;
                }
                case DbExpressionKind.Constant:
                    return Constant((DbConstantExpression)e);
                case DbExpressionKind.Null:
                    return "NULL";
                case DbExpressionKind.ParameterReference:
                    return "@" + ((DbParameterReferenceExpression)e).ParameterName;
                case DbExpressionKind.Equals:
                    return Binary((DbBinaryExpression)e, " = ");
                case DbExpressionKind.NotEquals:
                    return Binary((DbBinaryExpression)e, " <> ");
                case DbExpressionKind.LessThan:
                    return Binary((DbBinaryExpression)e, " < ");
                case DbExpressionKind.LessThanOrEquals:
                    return Binary((DbBinaryExpression)e, " <= ");
                case DbExpressionKind.GreaterThan:
                    return Binary((DbBinaryExpression)e, " > ");
                case DbExpressionKind.GreaterThanOrEquals:
                    return Binary((DbBinaryExpression)e, " >= ");
                case DbExpressionKind.And:
                    return Binary((DbBinaryExpression)e, " AND ");
                case DbExpressionKind.Or:
                    return Binary((DbBinaryExpression)e, " OR ");
                case DbExpressionKind.Not:
                {
                    DbExpression argument = ((DbNotExpression)e).Argument;
                    if (argument.ExpressionKind == DbExpressionKind.IsEmpty)
                    {
                        return "EXISTS (" + Subquery(((DbIsEmptyExpression)argument).Argument) + ")";
                    }
                    return "(NOT " + Sql(argument) + ")";
                }
                case DbExpressionKind.IsEmpty:
                    return "(NOT EXISTS (" + Subquery(((DbIsEmptyExpression)e).Argument) + "))";
                case DbExpressionKind.IsNull:
                    return "(" + Sql(((DbIsNullExpression)e).Argument) + " IS NULL)";
                case DbExpressionKind.In:
                {
                    var inExpression = (DbInExpression)e;
                    if (inExpression.List.Count == 0) return "0";
                    var items = new List<string>();
                    foreach (DbExpression item in inExpression.List) items.Add(Sql(item));
                    return "(" + Sql(inExpression.Item) + " IN (" + string.Join(", ", items) + "))";
                }
                case DbExpressionKind.Case:
                {
                    var caseExpression = (DbCaseExpression)e;
                    var sql = new StringBuilder("CASE");
                    for (int i = 0; i < caseExpression.When.Count; i++)
                    {
                        sql.Append(" WHEN ").Append(Sql(caseExpression.When[i]))
                           .Append(" THEN ").Append(Sql(caseExpression.Then[i]));
                    }
                    sql.Append(" ELSE ").Append(Sql(caseExpression.Else)).Append(" END");
                    return sql.ToString();
                }
                case DbExpressionKind.Function:
                    return Function((DbFunctionExpression)e);
                default:
                    // Scalar kinds not listed above throw here. These include Plus, Minus,
                    // Multiply, Divide, Modulo, UnaryMinus, Like, Cast, IsOf, Treat and Element.
                    // EF6 builds them for arithmetic, string matching and type conversions in
                    // LINQ, and a full EF6 provider translates them.
                    throw new NotSupportedException("Expression kind '" + e.ExpressionKind + "' is not supported.");
            }
        }

        private string Binary(DbBinaryExpression e, string op)
        {
            return "(" + Sql(e.Left) + op + Sql(e.Right) + ")";
        }

        private string Subquery(DbExpression relation)
        {
            Value unused;
            return ToSql(Relation(relation), null, out unused);
        }

        /// <summary>
        /// The canonical (Edm) functions this provider writes.
        /// </summary>
        private string Function(DbFunctionExpression e)
        {
            EdmFunction function = e.Function;
            if (function.NamespaceName != "Edm")
            {
                throw new NotSupportedException("Function '" + function.FullName + "' is not supported.");
            }
            // Of the EF6 canonical functions only ToUpper is written. Any other, such as ToLower,
            // Trim, Substring, Length, IndexOf or the date-part functions, throws
            // NotSupportedException here, whereas a full EF6 provider maps the canonical set to
            // SQL functions.
            if (function.Name == "ToUpper")
            {
                return "UPPER(" + Sql(e.Arguments[0]) + ")";
            }
            throw new NotSupportedException("Function '" + function.FullName + "' is not supported.");
        }

        private string Constant(DbConstantExpression e)
        {
            if (constantsAsParameters)
            {
                string name = "p" + Parameters.Count;
                Parameters.Add(MariaDbProviderServices.CreateParameter(name, e.ResultType, e.Value));
                return "@" + name;
            }

            object value = e.Value;
            if (value is string)
            {
                return "'" + ((string)value).Replace("\\", "\\\\").Replace("'", "''") + "'";
            }
            if (value is bool)
            {
                return (bool)value ? "1" : "0";
            }
            if (value is DateTime)
            {
                return "'" + ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss.ffffff", CultureInfo.InvariantCulture) + "'";
            }
            if (value is byte || value is sbyte || value is short || value is int || value is long)
            {
                return ((IFormattable)value).ToString(null, CultureInfo.InvariantCulture);
            }
            // In queries, constants of types other than string, bool, DateTime and the integer
            // types throw here. That covers decimal, double, float, Guid, byte[], DateTimeOffset
            // and TimeSpan, which are all valid EF6 constant types and are written as literals by
            // a full EF6 provider. In insert, update and delete trees, constants become parameters
            // instead, so this check does not apply there.
            throw new NotSupportedException("Constants of type '" + value.GetType().Name + "' are not supported.");
        }

        // ---------------------------------------------------------------- names and scope

        /// <summary>
        /// The table as `schema`.`table` (MariaDB's schema is the database).
        /// </summary>
        private static string TableName(EntitySetBase set)
        {
            string table = Quote(string.IsNullOrEmpty(set.Table) ? set.Name : set.Table);
            return string.IsNullOrEmpty(set.Schema) ? table : Quote(set.Schema) + "." + table;
        }

        /// <summary>
        /// One member per stored property, read as prefix + `COLUMN`.
        /// </summary>
        private static Value Columns(EntityTypeBase type, string prefix)
        {
            var members = new List<KeyValuePair<string, Value>>();
            foreach (EdmMember member in type.Members)
            {
                if (!(member is EdmProperty)) continue;
                members.Add(new KeyValuePair<string, Value>(member.Name, new Value(prefix + Quote(member.Name))));
            }
            return new Value(members);
        }

        private static string Quote(string name)
        {
            return "`" + name.Replace("`", "``") + "`";
        }

        private string NewAlias()
        {
            return "t" + (++aliasCount);
        }

        private void Push(string variable, Value value)
        {
            scope.Add(new KeyValuePair<string, Value>(variable, value));
        }

        private void Pop()
        {
            scope.RemoveAt(scope.Count - 1);
        }

        private Value Lookup(string variable)
        {
            for (int i = scope.Count - 1; i >= 0; i--)
            {
                if (scope[i].Key == variable) return scope[i].Value;
            }
            throw new InvalidOperationException("Variable '" + variable + "' is not in scope.");
        }
    }
}
