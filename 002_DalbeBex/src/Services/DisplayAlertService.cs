/*
 * Shows modal alerts on the app's current page and waits until the user dismisses them. One
 * overload runs a callback after dismissal, and the yes/no variant returns true when the first
 * button is chosen.
 */
using System;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Services;
using Xamarin.Essentials;
using Xamarin.Forms;
using static Xamarin.Essentials.Permissions;

namespace DalbeBex.Services
{
    public class DisplayAlertService : IDisplayAlertService
    {
        public async Task ShowAsync(string message, string title, string buttonText)
        {
            await Application.Current.MainPage.DisplayAlert(
                        title, message,
                        buttonText);
        }
        public async Task ShowAsync(string message, string title, string buttonText, Action CallBackAferHide)
        {
            await Application.Current.MainPage.DisplayAlert(
                        title, message,
                        buttonText);

            CallBackAferHide?.Invoke();
        }

        public async Task<bool> ShowMessageResult(string message, string title)
        {
            // Goes through App.Navigator rather than MainPage, with "SI" and "NO" as the two
            // buttons.
            return await App.Navigator.DisplayAlert(title, message, "SI", "NO");
        }
    }
}
