/*
 * Builds the footer totals that a model's ColumnGeneration attribute asks for (count, sum or
 * average, each with its caption and result format), and finds a model's own aggregate provider:
 * a model class that implements IAggregateProvider supplies the totals of its columns itself.
 */
using System;
using Axis.WPF.Common.Interfaces.Aggregates;
using Telerik.Windows.Data;

namespace Axis.WPF.Common.Aggregates
{
    public static class AggregateProvider
    {
        public static AggregateFunction GetCountFunction(string caption, string resultFormat)
        {
            return new CountFunction { Caption = caption, ResultFormatString = resultFormat };
        }

        public static AggregateFunction GetSumFunction(string caption, string resultFormat)
        {
            return new SumFunction { Caption = caption, ResultFormatString = resultFormat };
        }

        public static AggregateFunction GetAverageFunction(string caption, string resultFormat)
        {
            return new AverageFunction { Caption = caption, ResultFormatString = resultFormat };
        }

        /// <summary>
        /// An instance of the model type when that type implements IAggregateProvider and has a
        /// parameterless constructor; otherwise null.
        /// </summary>
        public static IAggregateProvider GetCustomAggregateProvider(Type modelType)
        {
            if (modelType == null || !typeof(IAggregateProvider).IsAssignableFrom(modelType) ||
                modelType.IsAbstract || modelType.GetConstructor(Type.EmptyTypes) == null)
            {
                return null;
            }

            return (IAggregateProvider)Activator.CreateInstance(modelType);
        }
    }
}
