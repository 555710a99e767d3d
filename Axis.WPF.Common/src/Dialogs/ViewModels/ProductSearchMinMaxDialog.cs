/*
 * Two product-search dialogs that extend ProductSearchDialogViewModel with one extra input each: a
 * minimum and maximum pair, or a price adjustment. Each keeps its own response object. GetResponse
 * copies the base class's product result into that object together with the extra values, so the
 * caller gets the complete result from one call.
 */
using System.ComponentModel.Composition;
using System.Windows.Input;
using Axis.WPF.Common.Interfaces.ViewModels;
using Axis.WPF.Common.Interfaces.Views;
using AxisBusinessService.Interfaces.ProductServices;
using AxisBusinessService.Model.Product;
using VALSAVEX.Common.Infrastructure.Interfaces.InventoryManagement;

namespace Axis.WPF.Common.Dialogs.ViewModels
{
    [Export(typeof(IDialogViewModel<ProductSearchRequestModel, ProductSearchMinMaxResponse>))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class ProductSearchMinMaxDialogViewModel : ProductSearchDialogViewModel,
        IDialogViewModel<ProductSearchRequestModel, ProductSearchMinMaxResponse>
    {
        private int _min;
        private int _max;

        public int Min
        {
            get { return _min; }
            // Only CanSubmit is announced; no change notification is raised for Min or Max
            // themselves.
            set { _min = value; OnPropertyChanged(() => CanSubmit); }
        }

        public int Max
        {
            get { return _max; }
            set { _max = value; OnPropertyChanged(()=>CanSubmit); }
        }

        private ProductSearchMinMaxResponse Response { get; }

        /// <summary>
        /// Min must be strictly below Max: Min 5 with Max 5 fails, Min 0 with Max 10 passes, and
        /// the defaults of 0 and 0 fail.
        /// </summary>
        public override bool CanSubmit => base.CanSubmit && Min < Max;

        [ImportingConstructor]
        public ProductSearchMinMaxDialogViewModel(IAttributeSelectorViewModel attributeSelectorViewModel, 
            IProductSearchBusinessService businessService) : base(attributeSelectorViewModel, businessService)
        {
            Response = new ProductSearchMinMaxResponse();
        }

        public ProductSearchMinMaxResponse GetResponse()
        {
            // Calls the base version explicitly, because this method has the same name but a
            // different return type; each call refreshes the products and limits in the same
            // response instance.
            Response.Products = base.GetResponse();
            Response.Min = Min;
            Response.Max = Max;

            return Response;
        }
    }

    [Export(typeof(IDialogViewModel<ProductSearchRequestModel, ProductSearchAdjustmentResponse>))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class ProductSearchAdjustmentDialogViewModel : ProductSearchDialogViewModel,
        IDialogViewModel<ProductSearchRequestModel, ProductSearchAdjustmentResponse>
    {
        private decimal _adjustment;

        public decimal Adjustment
        {
            get { return _adjustment; }
            set { _adjustment = value; OnPropertyChanged(() => CanSubmit); }
        }

        public ICommand SelectAmountCommand { get; }
        public ICommand SelectPercentCommand { get; }

        private ProductSearchAdjustmentResponse Response { get; }

        /// <summary>
        /// Any non-zero amount satisfies the extra condition, including a negative one.
        /// </summary>
        public override bool CanSubmit => base.CanSubmit && Adjustment != 0;

        [ImportingConstructor]
        public ProductSearchAdjustmentDialogViewModel(IAttributeSelectorViewModel attributeSelectorViewModel,
            IProductSearchBusinessService businessService) : base(attributeSelectorViewModel, businessService)
        {
            Response = new ProductSearchAdjustmentResponse();
            // Both selection commands share the submit condition, so a zero adjustment disables
            // them.
            SelectPercentCommand = new Prism.Commands.DelegateCommand(OnSelectedPercent, () => CanSubmit);
            SelectAmountCommand = new Prism.Commands.DelegateCommand(OnSelectedAmount, () => CanSubmit);
            // Every CanSubmit notice, from an adjustment or a ticked product, re-queries both
            // commands.
            PropertyChanged += (sender, args) =>
            {
                if (args.PropertyName != nameof(CanSubmit)) return;
                ((Prism.Commands.DelegateCommand)SelectAmountCommand).RaiseCanExecuteChanged();
                ((Prism.Commands.DelegateCommand)SelectPercentCommand).RaiseCanExecuteChanged();
            };
        }

        private void OnSelectedAmount()
        {
            // Only one kind of discount is carried at a time: an Adjustment of 10 through this
            // command gives a dollar amount of 10 and a percent of 0, and the percent command does
            // the reverse.
            Response.DollarDiscountAmount = Adjustment;
            Response.PercentDiscountAmount = decimal.Zero;
        }

        private void OnSelectedPercent()
        {
            Response.PercentDiscountAmount = Adjustment;
            Response.DollarDiscountAmount = decimal.Zero;
        }

        public ProductSearchAdjustmentResponse GetResponse()
        {
            // Only the products are filled here; the discount fields keep whatever the last
            // selection command wrote.
            Response.Products = base.GetResponse();

            return Response;
        }
    }
}
