/*
 * Read-only holder for one set of image dimensions belonging to a shop. The constructor sets all
 * six fields, the properties only return them, and sizes and type are not validated. The ImageType
 * constants give the codes for the type value, with 0 meaning unknown.
 */
using System;
using ElneRio;

namespace Taltanor.PluginPrestaShop
{
    public class PSData_ImageParams
    {
        public const int ImageTypeUnknown = 0;
        public const int ImageTypeProducts = 1;
        public const int ImageTypeCategories = 2;
        public const int ImageTypeManufacturers = 3;
        public const int ImageTypeSuppliers = 4;

        private int imageParamsId;
        private int shopId;
        private int type;
        private string name = "";
        private int width;
        private int height;

        public int ImageParamsId { get { return imageParamsId; } }
        public int ShopId { get { return shopId; } }
        public int Type { get { return type; } }
        public int Width { get { return width; } }
        public int Heigth { get { return height; } }
        public string Name { get { return name; } }

        public PSData_ImageParams(int _imageParamsId, int _shopId, int _type, String _name, int _width, int _height)
        {
            imageParamsId = _imageParamsId;
            shopId = _shopId;
            type = _type;
            name = _name;
            width = _width;
            height = _height;
        }
    }
}
