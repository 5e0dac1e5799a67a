/*
 * Loads the promotions for the signed-in user and opens a promotion's link in the browser. Load
 * reads the stored "TOKEN", posts it to the promotion endpoint and, on success, replaces
 * ListPromotions. Its finally block sets IsVacio from the list count, clears IsRefreshing and
 * removes the loading popup. RefreshCommand runs the same Load, so a first load and a
 * pull-to-refresh share one path.
 */
using DalbeBex.Services;
using Microsoft.AppCenter.Crashes;
using Models.ResponseModel;
using ServicesZalvirioProtectV2.Models.Base;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Input;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace DalbeBex.ViewModels
{
    public class PromotionsViewModel : BaseViewModel
    {
        public PromotionsViewModel()
        {
            // The generic command passes the tapped promotion as its parameter.
            PromocionUrlCommand = new Command<PromotionsResponse>(OpenPromotion);
            RefreshCommand = new Command(Load);
        }

        ObservableCollection<PromotionsResponse> _ListPromotions = new ObservableCollection<PromotionsResponse>();
        public ObservableCollection<PromotionsResponse> ListPromotions
        {
            get => _ListPromotions;
            set => SetProperty(ref _ListPromotions, value);
        }

        bool _IsRefreshing;
        public bool IsRefreshing
        {
            get => _IsRefreshing;
            set => SetProperty(ref _IsRefreshing, value);
        }

        public ICommand PromocionUrlCommand { get; }
        public async void OpenPromotion(PromotionsResponse pItemPromotion)
        {
            try
            {
                // SystemPreferred asks Xamarin.Essentials to open the link in an in-app browser
                // where the platform offers one.
                await Browser.OpenAsync(pItemPromotion.Url, BrowserLaunchMode.SystemPreferred);
            }
            catch(Exception)
            {}
        }

        public ICommand RefreshCommand { get; }

        /// <summary>
        /// IsVacio is true when the list is empty after a load.
        /// </summary>
        bool _IsVacio;
        public bool IsVacio
        {
            get => _IsVacio;
            set => SetProperty(ref _IsVacio, value);
        }
        public async void Load()
        {
            var _loadingPagina = new Views.Pop.PopLoading();
            try
            {
                await NavegationService.DefaultServicio.NavigatePopUp(_loadingPagina);
                // The variable named _User holds the stored token, which is passed as the call's
                // last argument.
                var _User = await _ISecurityService.Get("TOKEN");
                var result = await _IRestClient.PostAsync<ResultBase<List<PromotionsResponse>>>(
                           "https://api.service.example/api/Promotion/GetAll",
                           new object(),true,_User);
                                       
                if (result != null && result.success == true)
                {
                    // A new collection replaces the whole list rather than adding to it. If
                    // result.result is null, the constructor throws ArgumentNullException, and the
                    // catch below handles it.
                    ListPromotions = new ObservableCollection<PromotionsResponse>(result.result);
                }
                else if (result != null && result.success == false)
                {
                    await _IServiceDisplay.ShowAsync(result.message, "Información", "Entendido");
                }
                else
                {
                    await _IServiceDisplay.ShowAsync("Ocurrio un error, intente de nuevo por favor...", "Información", "Entendido");
                }
            }
            catch (Exception ex)
            {
                Dictionary<string, string> dicCatalogCrash = new Dictionary<string, string>
                    {
                        { "USER", await _ISecurityService.Get("USER") },
                        { "CLASE", GetType().Name },
                        { "METODO" ,"Load"}
                    };

                Crashes.TrackError(ex, dicCatalogCrash);
                await _IServiceDisplay.ShowAsync("Ocurrió un error, vuelva a intentarlo", "Información", "Entendido");
            }
            finally
            {
                // After a failed or refused load, the list keeps its previous contents. So if the
                // first load fails, the count is 0 and IsVacio becomes true, while a failed
                // refresh keeps the older list and IsVacio stays false.
                IsVacio = ListPromotions.Count == 0;
                // Load never sets IsRefreshing to true itself. It only resets it here on every
                // path, so the refresh indicator always stops.
                IsRefreshing = false;
                await NavegationService.DefaultServicio.RemovePopupPage(_loadingPagina);
            }
        }
    }
}
