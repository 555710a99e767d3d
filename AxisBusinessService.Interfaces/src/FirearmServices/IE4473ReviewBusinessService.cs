/*
 * Reads and writes the reviews of 4473 forms, returned either as models or as data-layer entities.
 * Also updates one review section and reports whether that worked, gives an audit report over a
 * date range, lists the bound book rows tied to a form, and sets a form's review-needed flag.
 */
using System;
using System.Collections.Generic;
using AxisBusinessService.Model.Firearms;
using TALLARIO.DataLayer;

namespace AxisBusinessService.Interfaces.FirearmServices
{
    /// <summary>
    /// The reviews of completed ATF 4473 forms.
    /// </summary>
    public interface IE4473ReviewBusinessService
    {
        IEnumerable<E4473ReviewModel> GetE4473Reviews(long e4473Id);

        IEnumerable<E4473Review> GetE4473ReviewEntities(long e4473Id);

        void AddUpdateE4473Review(E4473ReviewModel model);

        E4473ReviewModel GetE4473Review(long id);

        void RemoveE4473Review(E4473ReviewModel model);

        bool UpdateE4473ReviewSection(E4473ReviewSection model);

        /// <summary>
        /// Both dates are nullable, so a caller may leave either end of the range unset.
        /// </summary>
        IEnumerable<E4473AuditReportModel> Get4473AuditReport(DateTime? startDate, DateTime? endDate);

        IEnumerable<E4473ReviewBoundBookModel> GetE4473ReviewBoundBook(long e4473Id);

        void UpdateE4473ReviewNeeded(long e4473Id, bool reviewNeeded);
    }
}
