/*
 * Shows a product's front texture as the background of a picture box, with a label shown in its
 * place when there is no image. An image can come from a product record, from a stored image
 * looked up by product ID, or from a file the user picks; ClearTexture disposes it and drops it.
 * Each load or clear path ends by syncing the picture, the label and the clear button, and most of
 * them raise ImageChanged. UpdateProductImage writes the shown image back through the product's
 * ImageRec.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Torriro.Common.Business;
using Torriro.Common.Core;
using Torriro.Common.Products;

namespace Torriro.CM
{
    public partial class ucProductImage : UserControl
    {
        // events
        public event EventHandler ImageChanged;
        /// <summary>
        /// Raises ImageChanged with this control as sender; does nothing when no handler is
        /// attached.
        /// </summary>
        private void OnImageChanged()
        {
            if (ImageChanged != null)
            {
                ImageChanged(this, EventArgs.Empty);
            }
        }

        #region Properties
        // properties
        public Image TextureImage
        {
            // Returns the same Image object the picture box holds, so it becomes unusable once
            // ClearTexture or LoadTexture(Guid) disposes it.
            get { return pbThumb.BackgroundImage; }
        }
        #endregion

        #region Constructor
        public ucProductImage()
        {
            InitializeComponent();
        }
        #endregion

        private void LoadCaptions()
        {
            btnLoadTexture.Text = Localization.GetLocaleString(1590); // Browse
            lblNoThumb.Text = Localization.GetLocaleString(16787); // No Image Available
            btnClearTexture.Text = Localization.GetLocaleString(17989); // Clear Texture
        }

        #region Public Methods
        /// <summary>
        /// The constructor keeps the designer's captions; Init has to be called to swap in the
        /// localized ones.
        /// </summary>
        public void Init()
        {
            LoadCaptions();
        }

        /// <summary>
        /// A null product, or one without an ImageRec, clears the picture and returns without
        /// raising ImageChanged, unlike the other load paths.
        /// </summary>
        internal void LoadTexture(TProductRec product)
        {
            if (product == null || product.ImageRec == null)
            {
                ClearTexture();
                return;
            }
            pbThumb.BackgroundImage = product.ImageRec.GetImageData();
            SetupControl();
            OnImageChanged();
        }

        public void LoadTexture(Guid productID)
        {
            // A null result means no front image is stored for this ID, and the old image is then
            // disposed before it is dropped.
            ImageRec rec = ImageRec.Load(productID, Torriro.Common.Core.Types.Image.Product.Front.guid);
            if (rec != null)
            {
                pbThumb.BackgroundImage = rec.GetImageData();
            }
            else
            {
                if (pbThumb.BackgroundImage != null)
                {
                    pbThumb.BackgroundImage.Dispose();
                }
                pbThumb.BackgroundImage = null;
            }

            SetupControl();
            OnImageChanged();
        }

        /// <summary>
        /// Derives every visible state from whether an image is set. The clear button is also tied
        /// to the load button, so a control disabled through EnableControls(false) stays disabled
        /// after a load.
        /// </summary>
        private void SetupControl()
        {
            bool hasImage = pbThumb.BackgroundImage != null;
            pbThumb.Visible = hasImage;
            if (hasImage)
            {
                pbThumb.BringToFront();
            }
            lblNoThumb.Visible = !hasImage;
            if (!hasImage)
            {
                lblNoThumb.BringToFront();
            }
            btnClearTexture.Enabled = hasImage && btnLoadTexture.Enabled;
        }

        /// <summary>
        /// Saves nothing for a null product or while no image is shown. It reuses the product's
        /// ImageRec or creates one, stamps the product ID and front image type, saves, and then
        /// attaches the record so the next call updates it.
        /// </summary>
        public void UpdateProductImage(TProductRec product)
        {
            if (product == null)
            {
                return;
            }

            Image imgData = GetImageData();
            if (imgData == null)
            {
                return;
            }

            ImageRec rec = (product.ImageRec != null) ? product.ImageRec : new ImageRec();
            rec.EntityID = product.ID.Value;
            rec.ImageTypeID = Torriro.Common.Core.Types.Image.Product.Front.guid;
            rec.Save(imgData);
            product.ImageRec = rec;
        }

        private Image GetImageData()
        {
            // Treats the image as absent while the placeholder label is visible, even if a
            // background image object is still set.
            if (pbThumb.BackgroundImage == null || lblNoThumb.Visible)
                return null;

            return pbThumb.BackgroundImage;
        }

        public void EnableControls(bool enable)
        {
            btnLoadTexture.Enabled = enable;
            // The clear button can only be enabled while an image is shown, that is, while the
            // label is hidden.
            btnClearTexture.Enabled = enable && !lblNoThumb.Visible;
        }
        #endregion

        #region Control Methods
        private void btnLoadTexture_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDlg = new OpenFileDialog();
            openFileDlg.Filter = Localization.GetLocaleString(15229); // "JPG,PNG Files(*.jpg,*.png)|*.jpg;*.png";
            openFileDlg.RestoreDirectory = true;
            if (openFileDlg.ShowDialog() == DialogResult.OK)
            {
                Image img;
                // A file that cannot be read or is not an image throws here; its message is
                // appended to the localized error text, and the current image is kept.
                try
                {
                    img = Image.FromFile(openFileDlg.FileName);
                }
                catch (Exception excep)
                {
                    MessageBox.Show(Localization.GetLocaleString(15230) + excep.Message, Localization.GetLocaleString(15231), MessageBoxButtons.OK, MessageBoxIcon.Error); // Unable to load image file: // Load Image Error
                    return;
                }

                if (img == null)
                {
                    MessageBox.Show(Localization.GetLocaleString(15232)); // Unable to load image file
                    return;
                }

                // Sets the states directly instead of calling SetupControl; since the load button
                // was just clicked, it is enabled, so the result is the same.
                pbThumb.BackgroundImage = img;
                pbThumb.Visible = true;
                lblNoThumb.Visible = false;
                btnClearTexture.Enabled = true;
                OnImageChanged();
            }
        }

        private void btnClearTexture_Click(object sender, EventArgs e)
        {
            ClearTexture();
            OnImageChanged();
        }
        #endregion
        /// <summary>
        /// Does not raise ImageChanged itself; the clear button handler raises it afterwards.
        /// </summary>
        public void ClearTexture()
        {
            if (pbThumb.BackgroundImage != null)
            {
                pbThumb.BackgroundImage.Dispose();
            }
            pbThumb.BackgroundImage = null;
            pbThumb.Visible = false;
            lblNoThumb.Visible = true;
            btnClearTexture.Enabled = false;
        }
    }
}
