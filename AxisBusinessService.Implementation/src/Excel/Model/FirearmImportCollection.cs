/*
 * Validates imported firearm rows, with reading starting at row 2, and is exported to MEF under
 * contract name "2". Because of the NonShared policy, each import gets its own collection and
 * counters. IsValid accepts every FirearmImport, so Validate never excludes any row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using AxisBusinessService.Excel.Common;
using AxisBusinessService.Excel.Interface;

namespace AxisBusinessService.Excel.Model
{
    [Export("2", typeof(IImportModelCollection))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class FirearmImportCollection : BaseModelCollection<FirearmImport>
    {
        public override int StartAtRow
        {
            get { return 2; }
        }

        #region Implementation of IImportModelCollection

        public override bool IsValid(object model, out KeyValuePair<object, Dictionary<string, int>> exceptions)
        {
            var isValid = true;
            // A null model also fails this cast and gets the same InvalidCastException.
            var myModel = model as FirearmImport;
            if (myModel == null)
                throw new InvalidCastException(string.Format(InvalidCastExceptionMessage, "FirearmImport"));

            var dictException = new Dictionary<object, Dictionary<string, int>>
            {
                {myModel, new Dictionary<string, int>()}
            };

            // Because isValid is true, exceptions becomes a default pair with a null key and
            // value, which Validate reads only on failure.
            exceptions = isValid ? new KeyValuePair<object, Dictionary<string, int>>() : dictException.First();

            return isValid;
        }

        #endregion
    }
}
