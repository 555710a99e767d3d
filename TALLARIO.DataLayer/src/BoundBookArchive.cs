/*
 * Carries one archive record as an integer ID and an optional date on top of DataLayerBase; each
 * accessor stores or returns its field unchanged, with no checks.
 */
using System;
using System.Data.SqlClient;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
namespace TALLARIO.DataLayer
{
    public class BoundBookArchive : DataLayerBase
    {
        private int _BounBookArchiveID;
        /// <summary>
        /// Nullable, so a record can hold no date at all; it stays null until set.
        /// </summary>
        private DateTime? _BounBookArchiveDate;

        public int BounBookArchiveID
        {
            get
            {
                return _BounBookArchiveID;
            }

            set
            {
                _BounBookArchiveID = value;
            }
        }

        public DateTime? BounBookArchiveDate
        {
            get
            {
                return _BounBookArchiveDate;
            }

            set
            {
                _BounBookArchiveDate = value;
            }
        }
    }
}
