/*
 * Holds one product image: identifiers and metadata read from an XML node, plus the image bytes.
 * The constructors fix the source, shop, product and variation ids, and GetData never reads those.
 * GetData fills the remaining fields through the FXDR read helpers. When there is a path, it
 * downloads the file with FWebRequest.GetBinaryFile and keeps the bytes in Binary. The true or
 * false result says whether the record has a positive imageId and, if a path was given, a
 * non-empty download.
 */
using System;
using System.Xml;
using System.Windows.Forms;
using System.Data.OleDb;

namespace Taltanor.PluginPrestaShop
{
    class PSData_ProductImage
    {
        #region Private fields
        private int sourceId = 0;
        private int shopId = 0;
        private int imageId = 0;
        private int productId = 0;
        private int productVariationId = 0;
        private string path = "";
        /// <summary>
        /// Stays null until GetData gets a non-empty download. Callers must expect null for images
        /// that have no path or whose download failed.
        /// </summary>
        private byte[] binary;
        private string name = "";
        private int sortOrder = 0;
        private int foreignKey1 = 0;
        private bool flag1 = false;
        private string attribute1 = "";
        private int crc32 = 0;
        private string hash = "";
        #endregion

        #region Public properties
        public int SourceId
        {
            get { return sourceId; }
        }

        public int ShopId
        {
            get { return shopId; }
        }

        public int ImageId
        {
            get { return imageId; }
        }

        public int ProductId
        {
            get { return productId; }
        }

        public int ProductVariationId
        {
            get { return productVariationId; }
        }

        public string Path
        {
            get { return path; }
        }

        public byte[] Binary
        {
            get { return binary; }
        }

        public string Name
        {
            get { return name; }
        }

        public int SortOrder
        {
            get { return sortOrder; }
        }

        public int ForeignKey1
        {
            get { return foreignKey1; }
        }

        public bool Flag1
        {
            get { return flag1; }
        }

        public string Attribute1
        {
            get { return attribute1; }
        }

        public int Crc32
        {
            get { return crc32; }
        }

        public string Hash
        {
            get { return hash; }
        }
        #endregion

        #region Public methods
        public PSData_ProductImage(int _sourceId, int _shopId, int _productId)
        {
            sourceId = _sourceId;
            shopId = _shopId;
            productId = _productId;
            productVariationId = 0;
        }

        public PSData_ProductImage(int _sourceId, int _shopId, int _productId, int _variationId)
        {
            sourceId = _sourceId;
            shopId = _shopId;
            productId = _productId;
            productVariationId = _variationId;
        }


        public bool GetData(XmlNode data)
        {
            imageId = FXDR.ReadInt("imageId", ref data);
            path = FXDR.ReadString("path", ref data);
            name = FXDR.ReadString("name", ref data);
            sortOrder = FXDR.ReadInt("sortOrder", ref data);
            foreignKey1 = FXDR.ReadInt("foreignKey1", ref data);
            flag1 = FXDR.ReadBit("flag1", ref data);
            attribute1 = FXDR.ReadString("attribute1", ref data);
            crc32 = FXDR.ReadInt("crc32", ref data);
            hash = FXDR.ReadString("hash", ref data);

            // Cleared first, so calling GetData again on the same object never keeps bytes from an
            // earlier image when the new download fails or is skipped.
            binary = null;

            // The non-short-circuit & evaluates both sides, but the outcome matches &&. With
            // imageId 5 and a path, the file is downloaded. With imageId 5 and an empty path, the
            // else branch runs. With imageId 0, neither branch succeeds and the result is false.
            if (imageId > 0 & path.Equals("") == false)
            {
                byte[] bytes = Taltanor.Http.FWebRequest.GetBinaryFile(path, 30);

                // A null or zero-length download falls through to return false, with Binary left
                // null.
                if (bytes != null && bytes.Length > 0)
                {
                    binary = bytes;
                    return true;
                }
            }

            else if (imageId > 0)
            {
                // An image with an id but no path counts as valid even though Binary is null.
                return true;
            }

            return false;
        }

        #endregion
    }

}
