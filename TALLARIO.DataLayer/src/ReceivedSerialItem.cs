/*
 * Holds one serialized firearm line of a receipt as an entity and maps it to and from the
 * tracking, receipt and inventory models. Every property setter stores the value and then raises
 * PropertyChanged with the property's name, so anything listening sees each assignment. The three
 * ConvertTo methods read the current field values into a new model, replacing missing nullable
 * values with 0, false or the linked ReceivedItem's cost. UpdateFirearmRecivedSerialItem goes the
 * other way, copying edited firearm details from an inventory model back through the setters, so
 * each copied value also raises its change notification.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using TALLARIO.DataLayer.Interfaces;
using AxisBusinessService.Model.DataModels;

namespace TALLARIO.DataLayer
{
  public class ReceivedSerialItem : DataLayerBase, IStandardFields, ICompanyStore
  {
    private long _ReceivedSerialItemID;
    private int _CompanyID;
    private int _StoreID;
    private long _ReceivedItemID;
    /// <summary>
    /// String fields start as empty strings, so a freshly constructed instance hands "" rather than
    /// null to the converters; a setter can still store null because none of them check the value.
    /// </summary>
    private string _UPC = string.Empty;
    private string _Manufacturer = string.Empty;
    private string _Model = string.Empty;
    private string _SerialNumber = string.Empty;
    /// <summary>
    /// The nullable fields mean "not recorded"; the converters turn a missing InventoryNumber into
    /// 0, a missing IsForm331012Firearm into false, and a missing Cost into the ReceivedItem's cost
    /// (in ConvertToModel only).
    /// </summary>
    private int? _InventoryNumber;
    private int _UpdateUserID;
    private DateTime _UpdateDateTime;
    private string _UpdateMachineName = string.Empty;
    private bool _Active;
    private long? _SerialTrackID;
    private string _CustomerName = string.Empty;
    private string _ManufacturerNbr = string.Empty;
    private string _Importer = string.Empty;
    private decimal? _BarrelLength;
    private string _GaugeCaliber = string.Empty;
    private string _TypeOfAction = string.Empty;
    private string _FirearmDescription = string.Empty;
    private decimal? _Cost;
    private bool? _IsForm331012Firearm;
    private bool _IsManufacturingBoundBook;

    /// <summary>
    /// Backing fields for the related entities; ConvertToModel reads _ReceivedItem through its
    /// property when Cost is null.
    /// </summary>
    private ReceivedItem _ReceivedItem;
    private FirearmInventory _FirearmInventory;
    private SerialTrack _SerialTrack;

    public ReceivedSerialItem()
    {
    }

    /// <summary>
    /// Raised by every setter after the field is stored, even when the new value equals the old
    /// one, so listeners may receive repeated notifications.
    /// </summary>
    public event PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// Does nothing when no handler is attached; the event sender is always this instance.
    /// </summary>
    private void OnPropertyChanged(PropertyChangedEventArgs e)
    {
      if (PropertyChanged != null)
      {
        PropertyChanged(this, e);
      }
    }

    public long ReceivedSerialItemID
    {
      get { return _ReceivedSerialItemID; }
      set
      {
        _ReceivedSerialItemID = value;
        OnPropertyChanged(new PropertyChangedEventArgs("ReceivedSerialItemID"));
      }
    }

    public int CompanyID
    {
      get { return _CompanyID; }
      set
      {
        _CompanyID = value;
        OnPropertyChanged(new PropertyChangedEventArgs("CompanyID"));
      }
    }

    public int StoreID
    {
      get { return _StoreID; }
      set
      {
        _StoreID = value;
        OnPropertyChanged(new PropertyChangedEventArgs("StoreID"));
      }
    }

    public long ReceivedItemID
    {
      get { return _ReceivedItemID; }
      set
      {
        _ReceivedItemID = value;
        OnPropertyChanged(new PropertyChangedEventArgs("ReceivedItemID"));
      }
    }

    public int? InventoryNumber
    {
      get { return _InventoryNumber; }
      set
      {
        _InventoryNumber = value;
        OnPropertyChanged(new PropertyChangedEventArgs("InventoryNumber"));
      }
    }

    public string UPC
    {
      get { return _UPC; }
      set
      {
        _UPC = value;
        OnPropertyChanged(new PropertyChangedEventArgs("UPC"));
      }
    }

    public string Manufacturer
    {
      get { return _Manufacturer; }
      set
      {
        _Manufacturer = value;
        OnPropertyChanged(new PropertyChangedEventArgs("Manufacturer"));
      }
    }

    public string Model
    {
      get { return _Model; }
      set
      {
        _Model = value;
        OnPropertyChanged(new PropertyChangedEventArgs("Model"));
      }
    }

    public string SerialNumber
    {
      get { return _SerialNumber; }
      set
      {
        _SerialNumber = value;
        OnPropertyChanged(new PropertyChangedEventArgs("SerialNumber"));
      }
    }

    public int UpdateUserID
    {
      get { return _UpdateUserID; }
      set
      {
        _UpdateUserID = value;
        OnPropertyChanged(new PropertyChangedEventArgs("UpdateUserID"));
      }
    }

    public DateTime UpdateDateTime
    {
      get { return _UpdateDateTime; }
      set
      {
        _UpdateDateTime = value;
        OnPropertyChanged(new PropertyChangedEventArgs("UpdateDateTime"));
      }
    }

    public string UpdateMachineName
    {
      get { return _UpdateMachineName; }
      set
      {
        _UpdateMachineName = value;
        OnPropertyChanged(new PropertyChangedEventArgs("UpdateMachineName"));
      }
    }

    public bool Active
    {
      get { return _Active; }
      set
      {
        _Active = value;
        OnPropertyChanged(new PropertyChangedEventArgs("Active"));
      }
    }

    public long? SerialTrackID
    {
      get { return _SerialTrackID; }
      set
      {
        _SerialTrackID = value;
        OnPropertyChanged(new PropertyChangedEventArgs("SerialTrackID"));
      }
    }

    public string CustomerName
    {
      get { return _CustomerName; }
      set
      {
        _CustomerName = value;
        OnPropertyChanged(new PropertyChangedEventArgs("CustomerName"));
      }
    }

    public string ManufacturerNbr
    {
      get { return _ManufacturerNbr; }
      set
      {
        _ManufacturerNbr = value;
        OnPropertyChanged(new PropertyChangedEventArgs("ManufacturerNbr"));
      }
    }

    public string Importer
    {
      get { return _Importer; }
      set
      {
        _Importer = value;
        OnPropertyChanged(new PropertyChangedEventArgs("Importer"));
      }
    }

    public decimal? BarrelLength
    {
      get { return _BarrelLength; }
      set
      {
        _BarrelLength = value;
        OnPropertyChanged(new PropertyChangedEventArgs("BarrelLength"));
      }
    }

    public string GaugeCaliber
    {
      get { return _GaugeCaliber; }
      set
      {
        _GaugeCaliber = value;
        OnPropertyChanged(new PropertyChangedEventArgs("GaugeCaliber"));
      }
    }

    public string TypeOfAction
    {
      get { return _TypeOfAction; }
      set
      {
        _TypeOfAction = value;
        OnPropertyChanged(new PropertyChangedEventArgs("TypeOfAction"));
      }
    }

    public string FirearmDescription
    {
      get { return _FirearmDescription; }
      set
      {
        _FirearmDescription = value;
        OnPropertyChanged(new PropertyChangedEventArgs("FirearmDescription"));
      }
    }

    public decimal? Cost
    {
      get { return _Cost; }
      set
      {
        _Cost = value;
        OnPropertyChanged(new PropertyChangedEventArgs("Cost"));
      }
    }

    public bool? IsForm331012Firearm
    {
      get { return _IsForm331012Firearm; }
      set
      {
        _IsForm331012Firearm = value;
        OnPropertyChanged(new PropertyChangedEventArgs("IsForm331012Firearm"));
      }
    }

    public bool IsManufacturingBoundBook
    {
      get { return _IsManufacturingBoundBook; }
      set
      {
        _IsManufacturingBoundBook = value;
        OnPropertyChanged(new PropertyChangedEventArgs("IsManufacturingBoundBook"));
      }
    }

    /// <summary>
    /// The related entities are virtual, which lets Entity Framework proxies override them; that is
    /// how lazy loading works when it is enabled.
    /// </summary>
    public virtual ReceivedItem ReceivedItem
    {
      get { return _ReceivedItem; }
      set
      {
        _ReceivedItem = value;
        OnPropertyChanged(new PropertyChangedEventArgs("ReceivedItem"));
      }
    }

    public virtual FirearmInventory FirearmInventory
    {
      get { return _FirearmInventory; }
      set
      {
        _FirearmInventory = value;
        OnPropertyChanged(new PropertyChangedEventArgs("FirearmInventory"));
      }
    }

    public virtual SerialTrack SerialTrack
    {
      get { return _SerialTrack; }
      set
      {
        _SerialTrack = value;
        OnPropertyChanged(new PropertyChangedEventArgs("SerialTrack"));
      }
    }


    /// <summary>
    /// Builds the lightweight tracking view used for serial lookups, carrying identity, customer
    /// and product fields only. Id is this row's ReceivedSerialItemID, while SerialTrackId is the
    /// separate link to a tracking record.
    /// </summary>
    public SerialTrackModel ConvertToSerialTrackModel()
    {
      var serialTrackModel = new SerialTrackModel();
      serialTrackModel.Id = ReceivedSerialItemID;
      serialTrackModel.Active = Active;
      serialTrackModel.CustomerName = CustomerName;
      serialTrackModel.SerialNumber = SerialNumber;
      serialTrackModel.Manufacturer = Manufacturer;
      serialTrackModel.UPC = UPC;
      // The model takes a non-null value, so an unlinked item reports SerialTrackId 0; for
      // example, SerialTrackID null gives 0 and SerialTrackID 17 gives 17.
      serialTrackModel.SerialTrackId = SerialTrackID ?? 0;
      serialTrackModel.ReceivedItemId = ReceivedItemID;
      return serialTrackModel;
    }

    /// <summary>
    /// Builds the full receipt-line model with the descriptive firearm fields. Unlike the other
    /// converters, it may need the related ReceivedItem to work out the cost.
    /// </summary>
    public ReceivedSerialItemModel ConvertToModel()
    {
      var serialTrackModel = new ReceivedSerialItemModel();
      serialTrackModel.Id = ReceivedSerialItemID;
      serialTrackModel.Active = Active;
      serialTrackModel.CustomerName = CustomerName;
      serialTrackModel.SerialNumber = SerialNumber;
      serialTrackModel.UPC = UPC;
      serialTrackModel.ReceivedItemId = ReceivedItemID;
      serialTrackModel.Manufacturer = Manufacturer;
      // The item's own Cost wins when set; otherwise the cost of the parent received line is used.
      // For example, Cost null and ReceivedItem.ReceivedCost 450 gives 450, while Cost 400 gives
      // 400 whatever the parent holds. ReceivedItem must therefore be loaded whenever Cost is
      // null.
      serialTrackModel.Cost = Cost ?? ReceivedItem.ReceivedCost;
      serialTrackModel.TypeOfAction = TypeOfAction;
      serialTrackModel.Model = Model;
      serialTrackModel.Importer = Importer;
      serialTrackModel.GaugeCaliber = GaugeCaliber;
      serialTrackModel.BarrelLength = BarrelLength;
      // A null flag is reported as false, so the model cannot tell "unknown" apart from "not a
      // form firearm".
      serialTrackModel.IsForm331012Firearm = IsForm331012Firearm ?? false;
      serialTrackModel.ManufacturerNbr = ManufacturerNbr;
      serialTrackModel.IsManufacturingBoundBook= IsManufacturingBoundBook;
      return serialTrackModel;
    }

    /// <summary>
    /// Builds the inventory view. It copies FirearmDescription and InventoryNumber, which
    /// ConvertToModel leaves out, and passes Cost through still nullable, without falling back to
    /// the ReceivedItem.
    /// </summary>
    public FirearmInventoryModel ConvertToFirearmInventoryModel()
    {
      var firearmInventory = new FirearmInventoryModel();
      firearmInventory.Id = ReceivedSerialItemID;
      firearmInventory.Active = Active;
      firearmInventory.CustomerName = CustomerName;
      firearmInventory.SerialNumber = SerialNumber;
      firearmInventory.UPC = UPC;
      firearmInventory.ReceivedItemId = ReceivedItemID;
      firearmInventory.BarrelLength = BarrelLength;
      firearmInventory.GaugeCaliber = GaugeCaliber;
      firearmInventory.FirearmDescription = FirearmDescription;
      firearmInventory.ManufacturerNbr = ManufacturerNbr;
      firearmInventory.Manufacturer = Manufacturer;
      firearmInventory.TypeOfAction = TypeOfAction;
      firearmInventory.Importer = Importer;
      firearmInventory.Model = Model;
      // An item with no inventory number yet shows as 0 in the inventory model.
      firearmInventory.InventoryNumber = InventoryNumber ?? 0;
      firearmInventory.Cost = Cost;
      firearmInventory.IsForm331012Firearm = IsForm331012Firearm ?? false;
      firearmInventory.IsManufacturingBoundBook = IsManufacturingBoundBook;
      return firearmInventory;
    }

    /// <summary>
    /// Applies edits made on an inventory model back onto this entity; a null model leaves the
    /// entity unchanged. Identity, Active, CustomerName, InventoryNumber, SerialTrackID and the
    /// update-audit fields are never touched, so the caller keeps them and sets audit values
    /// separately.
    /// </summary>
    public void UpdateFirearmRecivedSerialItem(FirearmInventoryModel firearmInventory)
    {
      if (firearmInventory != null)
      {
        BarrelLength = firearmInventory.BarrelLength;
        UPC = firearmInventory.UPC;
        Model = firearmInventory.Model;
        Manufacturer = firearmInventory.Manufacturer;
        SerialNumber = firearmInventory.SerialNumber;
        GaugeCaliber = firearmInventory.GaugeCaliber;
        // The inventory model keeps the description under Description, which is stored here as
        // FirearmDescription.
        FirearmDescription = firearmInventory.Description;
        ManufacturerNbr = firearmInventory.ManufacturerNbr;
        Importer = firearmInventory.Importer;
        BarrelLength = firearmInventory.BarrelLength;
        TypeOfAction = firearmInventory.TypeOfAction;
        Cost = firearmInventory.Cost;
        // The model's flag is assigned to the nullable property, so after an update it is always a
        // concrete true or false rather than null.
        IsForm331012Firearm = firearmInventory.IsForm331012Firearm;
        IsManufacturingBoundBook = firearmInventory.IsManufacturingBoundBook;
      }
    }
  }
}
