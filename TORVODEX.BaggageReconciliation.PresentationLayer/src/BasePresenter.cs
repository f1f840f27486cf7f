using TORVODEX.Shared.Managers;
using System;
using System.Threading.Tasks;

namespace TORVODEX.BaggageReconciliation.PresentationLayer
{
	/// <summary>
	/// Base Presenter
	/// </summary>
	public class BasePresenter
	{
		#region PUBLIC METHODS
		/// <summary>
		/// When the View calls it's AttachView
		/// </summary>
		public virtual void ViewAttached() { }

		/// <summary>
		/// When the View is Visible.
		/// </summary>
		public virtual void ViewVisible() { }

		/// <summary>
		/// When the View is not visible.
		/// </summary>
		public virtual void ViewNotVisible() { }

		/// <summary>
		/// When the view is about to be destroyed.
		/// </summary>
		public virtual void ViewExited() { }
		#endregion

		#region PROTECTED METHODS
		/// <summary>
		/// Automatically perform localization of text
		/// </summary>
		/// <param name="text"></param>
		protected async Task<string> L(string text)
		{
			// Awaits the shared localization manager and returns the localized text for the given
			// key text.
			return await LocalizationManager.Localize(text);
		}
		#endregion
	}
}
