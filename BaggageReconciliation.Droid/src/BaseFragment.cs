/*
 * Base for fragments, offering the same localization helper L as BaseActivity and declaring a
 * SetBadgeCountEvent that carries an integer.
 */
using System;
using System.Threading.Tasks;

using Android.Views;

using TORVODEX.BaggageReconciliation.ViewModels;

using TORVODEX.Shared.Managers;

namespace BaggageReconciliation.Droid.Activities
{
    public class BaseFragment : Android.Support.V4.App.Fragment
    {
        public event EventHandler<int> SetBadgeCountEvent;

        #region UI Methods

        public void SetBadgeCount(View view)
        {
        }

        #endregion

        async protected Task<string> L(string text)
        {
            return await LocalizationManager.Localize(text);
        }
    }
}
