// Stand-in part of Microsoft.Xrm.Tooling.Connector: evaluates a QueryExpression (as the SDK's LINQ
// provider builds it) over the records of the stand-in organization, the way the CRM server does:
// nested And/Or filters, the common condition operators, column set, orders, top count and pages.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Query;

namespace Microsoft.Xrm.Tooling.Connector
{
    internal static class QueryEvaluator
    {
        internal static EntityCollection Evaluate(List<Entity> records, QueryExpression query)
        {
            // A real server joins linked entities; in this stub any query with a LinkEntity throws
            // NotSupportedException before filtering starts.
            if (query.LinkEntities.Count > 0) throw new NotSupportedException("The stand-in CRM organization does not join linked entities.");
            IEnumerable<Entity> rows = records.Where(e => matches(e, query.Criteria));
            IOrderedEnumerable<Entity> ordered = null;
            foreach (var order in query.Orders)
            {
                Func<Entity, object> key = e => value(e, order.AttributeName);
                var comparer = Comparer<object>.Create(compare);
                ordered = order.OrderType == OrderType.Ascending
                    ? (ordered == null ? rows.OrderBy(key, comparer) : ordered.ThenBy(key, comparer))
                    : (ordered == null ? rows.OrderByDescending(key, comparer) : ordered.ThenByDescending(key, comparer));
            }
            var result = (ordered ?? rows).ToList();
            var moreRecords = false;
            if (query.TopCount.HasValue)
            {
                result = result.Take(query.TopCount.Value).ToList();
            }
            else if (query.PageInfo != null && query.PageInfo.Count > 0)
            {
                var skip = (Math.Max(query.PageInfo.PageNumber, 1) - 1) * query.PageInfo.Count;
                moreRecords = result.Count > skip + query.PageInfo.Count;
                result = result.Skip(skip).Take(query.PageInfo.Count).ToList();
            }
            var collection = new EntityCollection(result.Select(e => Project(e, query.ColumnSet)).ToList())
            {
                EntityName = query.EntityName,
                MoreRecords = moreRecords
            };
            if (query.PageInfo != null && query.PageInfo.ReturnTotalRecordCount) collection.TotalRecordCount = records.Count(e => matches(e, query.Criteria));
            return collection;
        }

        /// <summary>
        /// Keeps only the requested attributes and the primary key.
        /// </summary>
        internal static Entity Project(Entity entity, ColumnSet columnSet)
        {
            if (columnSet == null || columnSet.AllColumns) return entity;
            foreach (var name in entity.Attributes.Keys.ToList())
                if (name != entity.LogicalName + "id" && !columnSet.Columns.Contains(name)) entity.Attributes.Remove(name);
            return entity;
        }

        static bool matches(Entity entity, FilterExpression filter)
        {
            if (filter == null) return true;
            var results = filter.Conditions.Select(c => matches(entity, c)).Concat(filter.Filters.Select(f => matches(entity, f))).ToList();
            if (results.Count == 0) return true;
            return filter.FilterOperator == LogicalOperator.And ? results.All(r => r) : results.Any(r => r);
        }

        /// <summary>
        /// As in SQL, a missing (null) attribute matches only Null; Equal, NotEqual and the rest are
        /// false for it.
        /// </summary>
        static bool matches(Entity entity, ConditionExpression condition)
        {
            var actual = value(entity, condition.AttributeName);
            var values = condition.Values.Select(normalize).ToList();
            if (condition.Operator == ConditionOperator.Null) return actual == null;
            if (condition.Operator == ConditionOperator.NotNull) return actual != null;
            if (actual == null) return false;
            switch (condition.Operator)
            {
                case ConditionOperator.Equal: return compare(actual, values[0]) == 0;
                case ConditionOperator.NotEqual: return compare(actual, values[0]) != 0;
                case ConditionOperator.In: return values.Any(v => compare(actual, v) == 0);
                case ConditionOperator.NotIn: return values.All(v => compare(actual, v) != 0);
                case ConditionOperator.GreaterThan: return compare(actual, values[0]) > 0;
                case ConditionOperator.GreaterEqual: return compare(actual, values[0]) >= 0;
                case ConditionOperator.LessThan: return compare(actual, values[0]) < 0;
                case ConditionOperator.LessEqual: return compare(actual, values[0]) <= 0;
                case ConditionOperator.Like: return like(actual, values[0]);
                case ConditionOperator.NotLike: return !like(actual, values[0]);
                // Only the ten operators above plus Null and NotNull are evaluated; operators a
                // real server supports, such as BeginsWith, Between or the date operators, throw
                // here instead.
                default: throw new NotSupportedException($"The stand-in CRM organization does not evaluate the condition operator {condition.Operator}.");
            }
        }

        static object value(Entity entity, string attributeName)
        {
            return entity.Contains(attributeName) ? normalize(entity[attributeName]) : null;
        }

        /// <summary>
        /// Compares the plain value of an option set, lookup or managed property.
        /// </summary>
        static object normalize(object value)
        {
            if (value is OptionSetValue) return ((OptionSetValue)value).Value;
            if (value is EntityReference) return ((EntityReference)value).Id;
            if (value is BooleanManagedProperty) return ((BooleanManagedProperty)value).Value;
            if (value is Money) return ((Money)value).Value;
            if (value is Enum) return Convert.ToInt32(value);
            return value;
        }

        /// <summary>
        /// Nulls sort first; text compares ignoring case, as CRM's database does.
        /// </summary>
        static int compare(object left, object right)
        {
            if (left == null || right == null) return left == null ? (right == null ? 0 : -1) : 1;
            if (isNumber(left) && isNumber(right)) return Convert.ToDecimal(left).CompareTo(Convert.ToDecimal(right));
            if (left is Guid && right is string) return ((Guid)left).CompareTo(new Guid((string)right));
            if (left is string && right is Guid) return new Guid((string)left).CompareTo((Guid)right);
            if (left is string && right is string) return string.Compare((string)left, (string)right, StringComparison.OrdinalIgnoreCase);
            if (left.GetType() == right.GetType() && left is IComparable) return ((IComparable)left).CompareTo(right);
            throw new InvalidOperationException($"Cannot compare {left.GetType().Name} with {right.GetType().Name}.");
        }

        static bool isNumber(object value)
        {
            return value is int || value is long || value is decimal || value is double || value is float;
        }

        static bool like(object actual, object pattern)
        {
            var regex = "^" + Regex.Escape((string)pattern).Replace("%", ".*").Replace("_", ".") + "$";
            return Regex.IsMatch(Convert.ToString(actual), regex, RegexOptions.IgnoreCase | RegexOptions.Singleline);
        }
    }
}
