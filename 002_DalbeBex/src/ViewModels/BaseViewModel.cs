/*
 * Common base for the view models. Each service property asks Xamarin.Forms' DependencyService for
 * the registered implementation on every read, with no caching. IsBusy, Title and subclass
 * properties store their values through SetProperty, which raises PropertyChanged so bound views
 * refresh.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using DalbeBex.Models;
using DalbeBex.Services;
using Xamarin.Forms;

namespace DalbeBex.ViewModels
{
    /// <summary>
    /// Base of every view model: change notification and the services App.RegisterServices
    /// registers.
    /// </summary>
    public class BaseViewModel : INotifyPropertyChanged
    {
        public IDataStore<Item> DataStore => DependencyService.Get<IDataStore<Item>>();

        protected IDisplayAlertService _IServiceDisplay => DependencyService.Get<IDisplayAlertService>();

        protected IRestClient _IRestClient => DependencyService.Get<IRestClient>();

        protected ISecurityService _ISecurityService => DependencyService.Get<ISecurityService>();

        bool isBusy = false;
        public bool IsBusy
        {
            get { return isBusy; }
            set { SetProperty(ref isBusy, value); }
        }

        string title = string.Empty;
        public string Title
        {
            get { return title; }
            set { SetProperty(ref title, value); }
        }

        /// <summary>
        /// Compares with the type's default equality comparer, so setting IsBusy to false while it
        /// is already false returns false and raises no event, and bindings see only real changes.
        /// CallerMemberName fills propertyName with the calling property's name, for example
        /// "Title".
        /// </summary>
        protected bool SetProperty<T>(ref T backingStore, T value,
            [CallerMemberName] string propertyName = "")
        {
            if (EqualityComparer<T>.Default.Equals(backingStore, value))
                return false;

            backingStore = value;
            OnPropertyChanged(propertyName);
            return true;
        }

        #region INotifyPropertyChanged
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion
    }
}
