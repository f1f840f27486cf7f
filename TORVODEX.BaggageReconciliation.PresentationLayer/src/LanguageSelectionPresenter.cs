/*
 * Builds the fixed list of languages offered for selection. On attach the view is initialized, its
 * table set up and its GetLanguages called. GetLanguages here creates a new Locales on each call
 * holding three entries, each pairing a culture code with the label shown, and returns it.
 */
using TORVODEX.BaggageReconciliation.ViewModels;
using TORVODEX.BaggageReconciliation.Views;
using TORVODEX.Shared.Managers;
using System;

namespace TORVODEX.BaggageReconciliation.PresentationLayer
{
	/// <seealso cref="TORVODEX.BaggageReconciliation.PresentationLayer.BasePresenter" />
    public class LanguageSelectionPresenter : BasePresenter
    {
        private ILanguageSelectionView _view;
        private Locales _locales;

	/// <summary>
	/// Initializes a new instance of the <see cref="LanguageSelectionPresenter"/> class.
	/// </summary>
	/// <param name="view">The view.</param>
        public LanguageSelectionPresenter(ILanguageSelectionView view)
        {
            _view = view;
        }

	/// <summary>
	/// Views the attached.
	/// </summary>
        public override void ViewAttached()
        {
            base.ViewAttached();

            _view.InitializeView();
            _view.InitializeTable();
            _view.GetLanguages();
        }

	/// <summary>
	/// Gets the languages.
	/// </summary>
        public Locales GetLanguages()
        {
            try
            {
                // A fresh list is made on each call, so repeated calls never pile up duplicate
                // entries.
                _locales = new Locales();

                _locales.Add(new Locale()
                {
                    Culture = "en-us",
                    Language = "English"
                });

                _locales.Add(new Locale()
                {
                    Culture = "es-es",
                    Language = "Español"
                });

                _locales.Add(new Locale()
                {
                    Culture = "fr-ca",
                    Language = "Langue"
                });
            }
            catch (Exception ex)
            {
                _view.ShowDialog("Language Error", "Error getting language list!" + Environment.NewLine + "Reason: " + ex.Message);
            }
            finally
            {
                // HideProgress runs whether or not building the list failed; after a failure the
                // caller gets whatever _locales held at that point, possibly a partly filled list.
                _view.HideProgress();
            }

            return _locales;
        }
    }
}
