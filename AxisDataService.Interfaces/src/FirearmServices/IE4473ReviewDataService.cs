/*
 * Fetches, lists and creates 4473 reviews, with Commit as a separate member, and reads the form
 * itself. It builds an audit report over optional start and end dates, reads a form's bound book
 * rows and sets its review-needed flag.
 */
using System;
using System.Collections.Generic;

using AxisBaseDataService.Interfaces;
using AxisBusinessService.Model.Firearms;
using TALLARIO.DataLayer;

namespace AxisDataService.Interfaces.FirearmServices
{
    /// <summary>
    /// Data service contract of E4473ReviewDataService: review CRUD, review-needed flag, bound-book/audit report.
    /// </summary>
    public interface IE4473ReviewDataService : IDataService, IDataServiceInitialize
    {
        E4473Review Get(long id);

        E4473 GetE4473(long id);

        IEnumerable<E4473Review> GetMany();

        void Create(E4473Review entity);

        void Commit();

        IEnumerable<E4473Review> Get4473AuditReport(DateTime? startDate, DateTime? endDate);

        IEnumerable<E4473ReviewBoundBookModel> GetE4473ReviewBoundBook(long e4473Id);

        void UpdateE4473ReviewNeeded(long e4473Id, bool reviewNeeded);
    }
}
