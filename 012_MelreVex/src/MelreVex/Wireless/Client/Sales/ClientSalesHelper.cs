/*
 * Builds clickable image buttons for bill-payment service providers. createServiceButton fills the
 * pressed, hover and normal images from the provider's own resources through GetButtonImage. When
 * the provider has no usable normal image, it falls back to the provider caption as text and to
 * the "Empty_" images from the supplied resource manager. Each button carries the provider caption
 * as its Name and the provider code as its Tag.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using ValnoLia.Client.ProductCatalog;

using MelreVex.Common;


using MelreVex.Wireless.Client.Common;



using ValnoLia.Common;
using ValnoLia.Documents.UI;
using System.IO;
using ValnoLia.Client.BillPayment;
using System.Drawing;
using ValnoLia.Client.Modules.BillPayment;

namespace MelreVex.Wireless.Client.Sales
{
    class ClientSalesHelper
    {
        const int IMG_BTN_WIDTH = 200;
        const int IMG_BTN_HEIGHT = 48;

        public static ImageButton createServiceButton(ComponentResourceManager resources, ValnoLia.Client.Modules.BillPayment.ServiceProvider provider)
        {
            ImageButton serviceIconButton = new ImageButton
            {
                BackColor = Color.Transparent,
                DialogResult = DialogResult.None,
                DownImage = GetButtonImage(provider, "Pressed"),
                HoverImage = GetButtonImage(provider, "Hover"),
                NormalImage = GetButtonImage(provider, "Normal"),
                Name = provider.Caption,
                Tag = provider.Code
            };

            // Only the normal image decides the fallback, so a provider with a normal image but no
            // pressed one keeps a null DownImage.
            if (serviceIconButton.NormalImage == null)
            {
                serviceIconButton.Text = provider.Caption;
                serviceIconButton.NormalImage = ((resources.GetObject("Empty_Normal"))as Image);
                serviceIconButton.HoverImage = ((resources.GetObject("Empty_Hover")) as Image);
            }

            serviceIconButton.Size = new System.Drawing.Size(IMG_BTN_WIDTH, IMG_BTN_HEIGHT);
            serviceIconButton.SizeMode = PictureBoxSizeMode.AutoSize;
            serviceIconButton.TabStop = false;

            return serviceIconButton;
        }

        public static Image GetButtonImage(ValnoLia.Client.Modules.BillPayment.ServiceProvider provider, string name)
        {
            Image resultImg;

            // Any failure, whether from fetching the bytes or decoding them, yields null, which
            // createServiceButton treats as an absent image.
            try
            {
                // The stream must stay open for as long as the image lives.
                MemoryStream imgMs = new MemoryStream(provider.ServiceResources.GetResourceAsBytes(name));
                resultImg = Image.FromStream(imgMs);
            }
            catch (Exception)
            {
                resultImg = null;
            }

            return resultImg;
        }
    }
}
