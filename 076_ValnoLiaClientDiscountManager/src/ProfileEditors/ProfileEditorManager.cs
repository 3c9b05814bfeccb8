/*
 * Handles the three price-profile actions of the discount manager UI: editing, creating and
 * deleting. Editing opens a non-modal editor form and connects its product lookup events to a
 * searcher built around that same form. Creating shows a modal dialog and passes its result to the
 * caller's handler. Deleting asks the user to confirm, gets the price profile loader service from
 * the current wireless session, and sends a delete request identified by manager type and profile
 * code. Errors from the create handler and from the delete call go to
 * WorkspaceCore.HandleException instead of propagating; the class keeps no state between calls.
 */
using System;
using System.Windows.Forms;

using MelreVex.Wireless.Client;
using MelreVex.Wireless.Contract;

using ValnoLia.Client.DiscountManager.ProfileEditors;
using ValnoLia.Contract.DiscountManager;

using ValnoLia.Documents.UI;


namespace ValnoLia.Client.DiscountManager.ProfileEditors
{
    internal class ProfileEditorManager
    {
        /// <summary>
        /// Открывает форму редактирования прайс-листа.
        /// </summary>
        /// <param name="profileRow">Строка с информацией о прайс-листе.</param>
        /// <param name="profExist">Обработчик события: Проверка на существование прайс-листа.</param>
        /// <param name="onCreate">Обработчик события: Создание нового прайс-листа.</param>
        /// <param name="onChange">Обработчик события: Сохранение изменений в прайс-листе.</param>
        internal void EditProfile(ProfileData profileRow, IsProfileExist profExist, ProfileChange onCreate, ProfileChange onChange)
        {
            if (profileRow == null) throw new ArgumentNullException("profileRow", "Profile row does not specified.");                        

            ProfileEditorForm profileEditor = new ProfileEditorForm(WirelessClient.ApplicationClient.Instance,
                profileRow, profExist, onCreate, onChange);

            // The searcher is given the editor form itself. The form's IProfileEditor events are
            // then bound to the searcher's methods, so product and activated-phone lookups from
            // the editor are answered by this searcher. The handlers are attached before Show.
            ProfileProductsSearcher productsSearcher = new ProfileProductsSearcher(profileEditor);
            ((IProfileEditor)profileEditor).OnGetProducts += new ValnoLia.Client.DiscountManager.ProfileEditors.GetProducts(productsSearcher.GetProducts);
            ((IProfileEditor)profileEditor).OnGetProductActivatedPhones += new GetProductActivatedPhones(productsSearcher.GetProductActivatedPhones);

            // Show is non-modal, so this method returns while the editor is still open.
            profileEditor.Show();            
        }

        /// <summary>
        /// Открывает форму создания прайс-листа.
        /// </summary>
        /// <param name="mgr">Тип диспетчера прайс-листа.</param>
        /// <param name="profExist">Обработчик события: Проверка на существование прайс-листа.</param>
        /// <param name="onChange">Обработчик события: Сохранение изменений в прайс-листе.</param>
        internal void CreateProfile(ManagerType mgr, IsProfileExist profExist, ProfileChange onChange)
        {
            ProfileForm form = new ProfileForm(mgr, profExist);
            DialogResult result = form.ShowDialog(WirelessClient.ApplicationClient.ApplicationMainForm);
            // The handler runs only when the user confirms with OK and a handler was supplied. Any
            // exception it throws is handled here and not passed to the caller.
            if (DialogResult.OK == result && onChange != null)
            {
                try
                {
                    onChange(form.ProfileData);
                }
                catch (Exception exc)
                {
                    WorkspaceCore.HandleException(exc);
                }
            }
            // ShowDialog does not dispose the form when it closes, so it is disposed explicitly.
            form.Dispose();
        }

        /// <summary>
        /// Удаляет прайс-лист.
        /// </summary>
        /// <param name="profileRow">Строка - выбранный прайс-лист.</param>
        internal bool DeleteProfile(ProfileListSchema.ProfileListRow profileRow)
        {
            if (profileRow == null) throw new ArgumentNullException("profileRow", "Profile row does not specified.");

            DialogResult result = MessageBox.Show(WirelessClient.ApplicationClient.ApplicationMainForm,
                ResManager.GetString(ResourceMessage.AskDeleteProfile),
                ResManager.DefaultMessageCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            // The buttons are YesNo, so deletion continues only when the user answers Yes.
            if (DialogResult.No == result) return false;

            DaldeNo.Api.WirelessSvcClient<IPriceProfileLoaderService> _priceProfileLoader;

            try
            {
                _priceProfileLoader = WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<IPriceProfileLoaderService>();
            }
            catch (Exception)
            {
                // A failure to obtain the client, or a null client, is reported as
                // NotImplementedException. Unlike errors from the delete call itself, this
                // exception reaches the caller.
                throw new NotImplementedException("IProfileLoaderService doe not implemented.");
            }

            if (_priceProfileLoader == null) throw new NotImplementedException("IProfileLoaderService doe not implemented.");

            try
            {
                // Builds a one-row schema that carries the row's manager type, with the flag set
                // to false. This schema and the profile code identify what the service deletes.
                ManagerTypeSchema managerTypeSchema = new ManagerTypeSchema();
                managerTypeSchema.ManagerType.AddManagerTypeRow(profileRow.ManagerType, false);
                _priceProfileLoader.ServiceOperation(o => o.DeleteProfile(managerTypeSchema, profileRow.Code));
                // Returns true only if the service call completes without an exception. Otherwise
                // the error is handled and the method returns false.
                return true;
            }
            catch (Exception ex)
            {
                WorkspaceCore.HandleException(ex);
                return false;
            }          
        }
    }
}
