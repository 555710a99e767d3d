/*
 * Stores eight integer period values, Period0 to Period7, and a SafetyStock figure for a company,
 * store and department name, along with update-audit fields. Setters write the field and then
 * raise PropertyChanged with their own name. UpdateFromModel copies the numeric values from
 * another instance through those setters, so each copy notifies. The read-only integer indexer
 * lets callers loop over the periods by number instead of naming each property.
 */
using System;
using System.ComponentModel;
using System.Data.Entity;
using System.Diagnostics.CodeAnalysis;
using TALLARIO.DataLayer.Interfaces;

namespace TALLARIO.DataLayer
{
    public class DepartmentWeight : DataLayerBase 
    {
        private long _DepartmentWeightID;
        public long DepartmentWeightID
        {
            get { return _DepartmentWeightID; }
            set
            {
                _DepartmentWeightID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DepartmentWeightID"));
            }
        }

        private int _CompanyID;
        public int CompanyID
        {
            get { return _CompanyID; }
            set
            {
                _CompanyID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CompanyID"));
            }
        }

        private int _StoreID;
        public int StoreID
        {
            get { return _StoreID; }
            set
            {
                _StoreID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("StoreID"));
            }
        }

        /// <summary>
        /// Department is held as plain text, not as a Department entity or its ID. It starts empty
        /// and accepts null.
        /// </summary>
        private string _Department = string.Empty;
        public string Department
        {
            get { return _Department; }
            set
            {
                _Department = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Department"));
            }
        }
        
        /// <summary>
        /// Period0 through Period7 are plain ints with no range check. The indexer below maps index
        /// 0 to Period0, up to index 7 to Period7.
        /// </summary>
        private int _Period0;
        public int Period0
        {
            get{ return _Period0; }
            set
            {
                _Period0 = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Period0"));
            }
        }

        private int _Period1;
        public int Period1
        {
            get { return _Period1; }
            set
            {
                _Period1 = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Period1"));
            }
        }

        private int _Period2;
        public int Period2
        {
            get { return _Period2; }
            set
            {
                _Period2 = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Period2"));
            }
        }

        private int _Period3;
        public int Period3
        {
            get { return _Period3; }
            set
            {
                _Period3 = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Period3"));
            }
        }

        private int _Period4;
        public int Period4
        {
            get { return _Period4; }
            set
            {
                _Period4 = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Period4"));
            }
        }

        private int _Period5;
        public int Period5
        {
            get { return _Period5; }
            set
            {
                _Period5 = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Period5"));
            }
        }

        private int _Period6;
        public int Period6
        {
            get { return _Period6; }
            set
            {
                _Period6 = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Period6"));
            }
        }

        private int _Period7;
        public int Period7
        {
            get { return _Period7; }
            set
            {
                _Period7 = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Period7"));
            }
        }

        /// <summary>
        /// SafetyStock cannot be reached through the indexer: this[8] returns 0, not SafetyStock,
        /// so code that sums periods by index leaves it out.
        /// </summary>
        private int _SafetyStock;
        public int SafetyStock
        {
            get { return _SafetyStock; }
            set
            {
                _SafetyStock = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SafetyStock"));
            }
        }



        private int _UpdateUserID;
        public int UpdateUserID
        {
            get { return _UpdateUserID; }
            set
            {
                _UpdateUserID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UpdateUserID"));
            }
        }

        private DateTime _UpdateDateTime;
        public DateTime UpdateDateTime
        {
            get { return _UpdateDateTime; }
            set
            {
                _UpdateDateTime = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UpdateDateTime"));
            }
        }


        private string _UpdateMachineName = string.Empty;
        public string UpdateMachineName
        {
            get { return _UpdateMachineName; }
            set
            {
                _UpdateMachineName = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UpdateMachineName"));
            }
        }




        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises the event only when someone subscribes, since the event field is otherwise null.
        /// Handlers run inside the setter that called this.
        /// </summary>
        private void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, e);
        }

        /// <summary>
        /// Copies CompanyID, StoreID, the eight periods and SafetyStock from d, in that order, each
        /// through its setter, so a subscriber gets eleven PropertyChanged events even where a
        /// value is unchanged. DepartmentWeightID, Department and the three Update fields keep this
        /// object's values, so the key and department identity survive the copy. A null d throws
        /// NullReferenceException on the first read, before anything is written. Passing this
        /// writes each value back onto itself.
        /// </summary>
        public void UpdateFromModel(DepartmentWeight d)
        {
            this.CompanyID = d.CompanyID;
            this.StoreID = d.StoreID;
            this.Period0 = d.Period0;
            this.Period1 = d.Period1;
            this.Period2 = d.Period2;
            this.Period3 = d.Period3;
            this.Period4 = d.Period4;
            this.Period5 = d.Period5;
            this.Period6 = d.Period6;
            this.Period7 = d.Period7;
            this.SafetyStock = d.SafetyStock;
        }

        /// <summary>
        /// Gives read-only access to a period by number: this[2] goes to case 2 and returns
        /// Period2. There is no setter, so writes must use the named properties.
        /// </summary>
        public int this[int index]
        {
            get
            {
                switch (index)
                {
                    case 0:
                        return this.Period0;
                    case 1:
                        return this.Period1;
                    case 2:
                        return this.Period2;
                    case 3:
                        return this.Period3;
                    case 4:
                        return this.Period4;
                    case 5:
                        return this.Period5;
                    case 6:
                        return this.Period6;
                    case 7:
                        return this.Period7;
                    // Any index outside 0 to 7, such as -1 or 8, returns 0 instead of throwing, so
                    // an out-of-range read looks the same as a period that holds 0.
                    default:
                        return 0;
                }
            }
        }
    }
}
