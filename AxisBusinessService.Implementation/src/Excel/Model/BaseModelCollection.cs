/*
 * Holds imported Excel rows as typed models and separates the ones that pass validation from the
 * ones that fail. Validate asks the derived IsValid about each item, counts the outcomes, and
 * moves failures into ExceptionsByType and ExcludedRecords before running the AfterValidation
 * hook. ExportData then merges the stored failures with the remaining items into one dictionary.
 * The explicit IBaseExcel members forward untyped calls to the base collection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AutoMapper;
using AxisBusinessService.Excel.Common;
using AxisBusinessService.Excel.Interface;
using Axis.Shared.Common.Helpers;

namespace AxisBusinessService.Excel.Model
{
    public abstract class BaseModelCollection<T> : BaseExcel<T>, IImportModelCollection, IBaseExcel where T : class, new()
    {
        /// <summary>
        /// The {0} placeholder takes the expected type name; derived IsValid overrides use it when
        /// the model is the wrong type.
        /// </summary>
        internal const string InvalidCastExceptionMessage = "The model can't be casted to type \"{0}\"";
        private Action _afterValidation;

        public abstract int StartAtRow { get; }
        public int RecordsProcessed { get; internal set; }
        public int RecordsProcessSuccessful { get; internal set; }
        public int ExceptionCount { get; internal set; }
        public Dictionary<object, Dictionary<string, int>> ExceptionsByType { get; internal set; }
        public List<object> ExcludedRecords { get; internal set; }

        public IParameter[] Parameters { get; set; }

        protected virtual Action AfterValidation
        {
            // An unset hook becomes a no-op, so Validate can call it without a null check.
            get { return _afterValidation ?? (() => { }); }
            set { _afterValidation = value; }
        }

        /// <summary>
        /// Map the models to a list of UI models.
        /// </summary>
        /// <typeparam name="TUiModel">UI model type.</typeparam>
        /// <returns></returns>
        public List<TUiModel> MapToUiModel<TUiModel>()
        {
            // Each item goes through AutoMapper's static mapper, so a map from T to TUiModel must
            // already be configured.
            return this.ToList().Select(AutoMapper.Mapper.Map<TUiModel>).ToList();
        }

        public Dictionary<object, Dictionary<string, int>> ExportData
        {
            get
            {
                var exceptions = new Dictionary<object, Dictionary<string, int>>()
                    .Concat(ExceptionsByType)
                    .ToDictionary(x => x.Key, x => x.Value);

                // Remaining items get a null value, which marks them as valid next to the failures
                // and their per-field counts.
                var validItem = this.ToList().ToDictionary(item => (object)item, item => (Dictionary<string, int>)(null));

                // ToDictionary throws ArgumentException if an item is both a failure key and a
                // remaining item.
                return exceptions.Concat(validItem).ToDictionary(x => x.Key, x => x.Value);
            }
        }

        #region Constructors

        /// <summary>
        /// The static constructor runs once for each closed type T, before that type is first used.
        /// </summary>
        static BaseModelCollection()
        {
            ModelTranslators.InitializeTranslators();
        }

        protected BaseModelCollection()
        {
            ExceptionsByType = new Dictionary<object, Dictionary<string, int>>();
            ExcludedRecords = new List<object>();
        }

        #endregion

        #region IImportModelCollection Implementation

        public void Validate()
        {
            // Looping from the end means RemoveAt(i) only shifts items that were already checked.
            // For example, with three items, removing index 2 leaves indexes 0 and 1 in place.
            for (var i = this.ToList().Count - 1; i >= 0; i--)
            {
                var item = this[i];
                KeyValuePair<object, Dictionary<string, int>> exceptions;

                if (IsValid(item, out exceptions))
                    RecordsProcessSuccessful++;
                else
                {
                    ExceptionCount++;
                    // Add throws if the key is already present, so every failing item must report
                    // a distinct key.
                    ExceptionsByType.Add(exceptions.Key, exceptions.Value);
                    ExcludedRecords.Add(item);
                    base.RemoveAt(i);
                }
            }

            AfterValidation();
        }

        public abstract bool IsValid(object model, out KeyValuePair<object, Dictionary<string, int>> exceptions);

        public object CreateNewContainingType()
        {
            // The new() constraint on T guarantees the public parameterless constructor this call
            // needs.
            return Activator.CreateInstance<T>();
        }

        public virtual void ImplementValidators()
        {
        }

        public virtual bool ExportOnlyExceptions
        {
            get { return true; }
        }

        Dictionary<int, FastProperty> IBaseExcel.FastPropertyCollection
        {
            get { return base.FastPropertyCollection; }
        }

        /// <summary>
        /// These explicit implementations let callers that only hold IBaseExcel change the
        /// collection without knowing T.
        /// </summary>
        void IBaseExcel.Add(object model)
        {
            base.Add(model);
        }

        void IBaseExcel.Remove(object model)
        {
            base.Remove(model);
        }

        void IBaseExcel.RemoveAt(int index)
        {
            base.RemoveAt(index);
        }

        void IBaseExcel.Clear()
        {
            base.Clear();
        }

        int IBaseExcel.Count()
        {
            return base.Count();
        }

        #endregion
    }
}
