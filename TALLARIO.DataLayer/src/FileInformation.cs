/*
 * Holds one stored file's path for a company store as an entity that notifies listeners of
 * changes. Every property setter stores its value and then raises PropertyChanged with the
 * property's name, without comparing against the old value. Account type associations are exposed
 * twice: a concrete collection that is created on first read, and an explicit interface view that
 * copies its elements to and from the shared backing field. The two Employee references and the
 * CompanyStore reference are plain fields with no logic tying them to the id properties.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace TALLARIO.DataLayer
{
    public class FileInformation : DataLayerBase, AxisConstantLibrary.Accounting.Interfaces.IFileInformation, AxisConstantLibrary.Interfaces.IEntityActive, AxisConstantLibrary.Interfaces.IBaseDortadorEntity
    {
        /// <summary>
        /// Reads as Guid.Empty until assigned, because nothing in this class generates an id.
        /// </summary>
        private Guid _FileInformationId;
    
        private int _CompanyStoreId;
    
        /// <summary>
        /// The string fields start as string.Empty, so an unset value reads as empty rather than
        /// null, though the setters still accept null.
        /// </summary>
        private string _FilePath = string.Empty;
        private bool _Active;
    
        /// <summary>
        /// The DateTime fields read as DateTime.MinValue until set, because nothing in this class
        /// stamps creation or update times.
        /// </summary>
        private DateTime _CreatedDate;
    
        private DateTime _UpdatedDate;
    
        private int _UpdatedEmployeeId;
    
        private int _CreatedEmployeeId;
    
        private string _UpdatedMachine = string.Empty;
        private string _CreatedMachine = string.Empty;
        /// <summary>
        /// Shared by both AccountTypeAssociations properties and null until the public getter first
        /// runs or a setter assigns it.
        /// </summary>
        private ICollection<AccountTypeAssociation> _AccountTypeAssociations;
        private CompanyStore _CompanyStore;
        private Employee _Employee;
        private Employee _Employee1;
    
    
        public event PropertyChangedEventHandler PropertyChanged;
    
        /// <summary>
        /// Invokes handlers only when at least one is attached. Since every setter calls it
        /// unconditionally, assigning the same value twice sends two notices.
        /// </summary>
        private void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null) PropertyChanged(this, e);
        }
    
        public Guid FileInformationId
        {
            get { return _FileInformationId;}
            set
            {
                _FileInformationId = value;
                OnPropertyChanged(new PropertyChangedEventArgs("FileInformationId"));
            }
        }
    
        public int CompanyStoreId
        {
            get { return _CompanyStoreId;}
            set
            {
                _CompanyStoreId = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CompanyStoreId"));
            }
        }
    
        public string FilePath
        {
            get { return _FilePath;}
            set
            {
                _FilePath = value;
                OnPropertyChanged(new PropertyChangedEventArgs("FilePath"));
            }
        }

        public bool Active
        {
            get { return _Active;}
            set
            {
                _Active = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Active"));
            }
        }
    
        public DateTime CreatedDate
        {
            get { return _CreatedDate;}
            set
            {
                _CreatedDate = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CreatedDate"));
            }
        }
    
        public DateTime UpdatedDate
        {
            get { return _UpdatedDate;}
            set
            {
                _UpdatedDate = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UpdatedDate"));
            }
        }
    
        public int UpdatedEmployeeId
        {
            get { return _UpdatedEmployeeId;}
            set
            {
                _UpdatedEmployeeId = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UpdatedEmployeeId"));
            }
        }
    
        public int CreatedEmployeeId
        {
            get { return _CreatedEmployeeId;}
            set
            {
                _CreatedEmployeeId = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CreatedEmployeeId"));
            }
        }
    
        public string UpdatedMachine
        {
            get { return _UpdatedMachine;}
            set
            {
                _UpdatedMachine = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UpdatedMachine"));
            }
        }
    
        public string CreatedMachine
        {
            get { return _CreatedMachine;}
            set
            {
                _CreatedMachine = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CreatedMachine"));
            }
        }

        public virtual ICollection<AccountTypeAssociation> AccountTypeAssociations 
        {
                get
                {
                    // On first read of a new entity this stores an empty HashSet and returns it,
                    // so items added to the returned set stay on the entity.
                    if (_AccountTypeAssociations == null)
                    {
                        _AccountTypeAssociations = new HashSet<AccountTypeAssociation>();
                    }
                    return _AccountTypeAssociations;
                }
                set
                {
                    _AccountTypeAssociations = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("AccountTypeAssociations"));
                }
        }
        
        /// <summary>
        /// Gives interface callers a detached copy typed as IAccountTypeAssociation instead of the
        /// live backing collection.
        /// </summary>
        ICollection<AxisConstantLibrary.Accounting.Interfaces.IAccountTypeAssociation> AxisConstantLibrary.Accounting.Interfaces.IFileInformation.AccountTypeAssociations
        {
            get
            {
                // With, for example, two stored associations, this builds a fresh list of those
                // two items, so adding to or removing from the result leaves the entity unchanged.
                if (_AccountTypeAssociations != null && _AccountTypeAssociations.Count > 0)
                {
                    return
                        new System.Collections.ObjectModel.Collection<AxisConstantLibrary.Accounting.Interfaces.IAccountTypeAssociation>(
                            AccountTypeAssociations.Select(x => x as AxisConstantLibrary.Accounting.Interfaces.IAccountTypeAssociation)
                                .ToList());
                }
                // A new empty collection is returned on every call and never stored, so it also
                // never triggers the lazy creation in the public getter.
                return new System.Collections.ObjectModel.Collection<AxisConstantLibrary.Accounting.Interfaces.IAccountTypeAssociation>();
            }
            set
            {
                // A null value is ignored and the existing collection is kept.
                if (value != null)
                {
                    // This replaces the backing field with a Collection rather than a HashSet, so
                    // duplicates are kept. Elements that are not AccountTypeAssociation become
                    // null entries through the as cast, and unlike the public setter no
                    // PropertyChanged is raised.
                    _AccountTypeAssociations =
                        new System.Collections.ObjectModel.Collection<AccountTypeAssociation>(
                            value.Select(x => x as AccountTypeAssociation).ToList());

                }
            }
        } 
    
        public virtual CompanyStore CompanyStore
        {
            get { return _CompanyStore;}
            set
            {
                _CompanyStore = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CompanyStore"));
            }
        }
    
        public virtual Employee Employee
        {
            get { return _Employee;}
            set
            {
                _Employee = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Employee"));
            }
        }

        /// <summary>
        /// Employee and Employee1 use separate fields of the same type and are set independently of
        /// CreatedEmployeeId and UpdatedEmployeeId.
        /// </summary>
        public virtual Employee Employee1
        {
            get { return _Employee1;}
            set
            {
                _Employee1 = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Employee1"));
            }
        }

    }
}
