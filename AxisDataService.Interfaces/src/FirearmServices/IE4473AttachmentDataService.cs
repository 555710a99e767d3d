/*
 * Reads one E4473 attachment by its Int64 id or all of them, and adds new ones. Commit is a
 * separate member that takes no arguments.
 */
using System;
using System.Collections.Generic;

using AxisBaseDataService.Interfaces;
using TALLARIO.DataLayer;

namespace AxisDataService.Interfaces.FirearmServices
{
    /// <summary>
    /// Data service contract of E4473AttachmentDataService: CRUD attachments.
    /// </summary>
    public interface IE4473AttachmentDataService : IDataService, IDataServiceInitialize
    {
        E4473Attachment Get(Int64 id);

        IEnumerable<E4473Attachment> GetMany();

        void Create(E4473Attachment entity);

        void Commit();
    }
}
