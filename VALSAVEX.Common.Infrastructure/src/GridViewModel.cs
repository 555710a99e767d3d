/*
 * Base of the view models that show one list of rows in a grid. GetData builds the rows;
 * GenerateData (also run once MEF has satisfied the imports) puts them in Data, behind the
 * blocking "loading" dialog unless SuppressLoadingDialog is set, and the refresh command reloads
 * them in the background.
 */
using System.Collections.ObjectModel;
using System.ComponentModel.Composition;

namespace VALSAVEX.Common.Infrastructure
{
    public abstract class GridViewModel<T> : ViewModelBase, IPartImportsSatisfiedNotification
    {
        protected ObservableCollection<T> _data;

        public virtual ObservableCollection<T> Data
        {
            get { return _data; }
            protected set { SetProperty(ref _data, value); }
        }

        /// <summary>
        /// The grid's caption.
        /// </summary>
        public virtual string HeaderText
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// Loads the rows without showing the blocking "loading" dialog.
        /// </summary>
        public bool SuppressLoadingDialog { get; set; }

        protected virtual ObservableCollection<T> GetData()
        {
            return new ObservableCollection<T>();
        }

        public void GenerateData()
        {
            if (SuppressLoadingDialog)
            {
                Data = GetData();
                return;
            }

            ShowBlockingModal(() => Data = GetData());
        }

        public virtual void OnImportsSatisfied()
        {
            GenerateData();
        }

        protected override void DoRefreshData()
        {
            Data = GetData();
        }
    }
}
