/*
 * One firearm hold row for a selectable grid. It implements ISelected and raises a change
 * notification when IsSelected changes, while the other columns hold the log number, firearm
 * description and buyer name for display.
 */
namespace AxisBusinessService.Model.Firearms
{
  using System;
  using System.ComponentModel;
  using System.ComponentModel.DataAnnotations;
  using AxisCommonModel.Attributes;
  using AxisCommonModel.Interfaces;
  using Prism.Mvvm;

  /// <summary>
  /// Represent a firearms hold row in the company hold inventory
  /// </summary>
  public class FirearmHoldsModel : BindableBase, ISelected
  {
    #region Fields

    private bool _isSelected;

    #endregion

    #region Properties

    [Display(AutoGenerateField = false)]
    public int InventoryNumber { get; set; }

    /// <summary>
    /// ReadOnly(false) keeps the checkbox editable, the empty name leaves its header blank, and
    /// AutoGenerateFilter set to false suppresses its filter. The description carries the
    /// select-all hint.
    /// </summary>
    [ReadOnly(false)]
    [Display(AutoGenerateField = true, Name = "", Description = "Select/Deselect All", AutoGenerateFilter = false)]
    public bool IsSelected
    {
      get { return _isSelected; }
      set {
        // The change notification lets any view bound to this row refresh when selection is set
        // from code.
        SetProperty(ref _isSelected, value);
      }
    }

    [Display(Name = "Log #", Description = "Log Number")]
    public long? LogNumber { get; set; }

    [Display(Name = "Manufacturer", Description = "Manufacturer Attribute Descriptor")]
    public string Manufacturer { get; set; }

    [Display(Name = "Model", Description = "Firearm Model")]
    public string Model { get; set; }

    [Display(Name = "Serial #", Description = "Serial Number of Firearm")]
    public string SerialNumber { get; set; }

    [Display(Name = "Caliber/Gauge", Description = "Caliber or Gauge of Firearm")]
    public string GaugeCaliber { get; set; }

    [Display(Name = "Type Of Action", Description = "Action Type of Firearm")]
    public string TypeOfAction { get; set; }

    [Display(Name = "Barrel Length", Description = "Barrel Length of Firearm")]
    public decimal? BarrelLength { get; set; }

    [Display(Name = "Last Name", Description = "Buyer's last name")]
    public string LastName { get; set; }

    [Display(Name = "First Name", Description = "Buyer's first name")]
    public string FirstName { get; set; }

    #endregion
  }
}
