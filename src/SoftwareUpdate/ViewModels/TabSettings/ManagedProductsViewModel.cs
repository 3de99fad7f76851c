using System.Collections.ObjectModel;
using JaldeMex.SesuBrick.DAD;
using Presentation;

namespace JaldeMex.SoftwareUpdate.ViewModels.TabSettings
{
    /// <summary>
    ///     Settings view model listing the products that the check for updates covers.
    /// </summary>
    public sealed class ManagedProductsViewModel : SettingsViewModelBase
    {
        /// <summary>
        ///     Initializes a new instance of the <see cref="ManagedProductsViewModel"/> class.
        /// </summary>
        public ManagedProductsViewModel()
            : base("Managed products")
        {
        }

        /// <summary>
        ///     Gets the products of the last successful check for updates.
        /// </summary>
        public ReadOnlyCollection<ProductUpdates> ManagedProducts => UpdateManager.ManagedProducts;
    }
}
