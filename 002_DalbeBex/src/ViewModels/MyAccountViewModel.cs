/*
 * Holds the policy information shown on the account screen and handles sign-out.
 */
using Models.ResponseModel;
using System;
using System.Windows.Input;
using DalbeBex.Services;
using Xamarin.Forms;

namespace DalbeBex.ViewModels
{
    public class MyAccountViewModel : BaseViewModel
    {
        public MyAccountViewModel()
        {
            CloseCommand = new Command(Close);
        }

        PolizaInformationHome _Information;
        public PolizaInformationHome Information
        {
            get => _Information;
            set => SetProperty(ref _Information, value);
        }

        public ICommand CloseCommand { get; }
        public async void Close()
        {
            // Nothing changes unless the user confirms. On confirmation, the security service's
            // RemoveAll is called and the root page is switched back to login.
            if (await _IServiceDisplay.ShowMessageResult("¿Desea cerrar sesión?", "Información"))
            {
                _ISecurityService.RemoveAll();
                NavegationService.DefaultServicio.CambioRootPaginaLogin();
            }
        }
        
    }
}
