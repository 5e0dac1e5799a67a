using System;
using System.Threading.Tasks;

namespace DalbeBex.Services
{
    public interface IDisplayAlertService
    {

        Task ShowAsync(string message, string title, string buttonText);
        /// <summary>
        /// Overload that also takes an Action for the implementation to invoke after the alert is
        /// hidden.
        /// </summary>
        Task ShowAsync(string message, string title, string buttonText, Action CallBackAferHide); // als pasa un delegado en esta caso action
        /// <summary>
        /// The returned bool carries the user's confirmation choice.
        /// </summary>
        Task<bool> ShowMessageResult(string message, string title);
    }
}
