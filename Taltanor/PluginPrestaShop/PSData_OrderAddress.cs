/*
 * Holds one order address read from an XML node. The constructor sets the shop and order ids, and
 * GetData fills every other loaded field by name through FXDR and reports whether the node held a
 * usable record. Callers can only read the values, because every property returns its field and
 * none has a setter. That makes GetData the one way to load the object, and it must run after
 * construction before the address fields mean anything. Until then the string fields are empty
 * strings and the numeric fields are zero.
 */
using System;
using System.Xml;


namespace Taltanor.PluginPrestaShop
{
    /// <summary>
    /// Each property returns the private field of the same name, and GetData reads those fields
    /// from XML elements whose names match the field names.
    /// </summary>
    class PSData_OrderAddress
    {
        private Int32 orderAddressId;
        private Int32 shopId;
        private Int32 targetShopId;
        private Int32 orderId;
        private Int32 type;
        private Int32 customerId;
        private Int32 customerAddressId;
        private Int32 customerType;
        /// <summary>
        /// String fields start as empty strings, so the properties return "" rather than null
        /// before GetData runs.
        /// </summary>
        private string firstName = "";
        private string lastName = "";
        private string name = "";
        private string fullName = "";
        private string street = "";
        private string house = "";
        private string appartment = "";
        private string city = "";
        private string postCode = "";
        private string postName = "";
        private Int32 regionId;
        private string regionName = "";
        private Int32 countryId;
        private string countryCode = "";
        private string countryName = "";
        private string taxNumber = "";
        private string note = "";
        private string phoneNumber = "";
        private string email = "";
        private int foreignKey1;
        private bool flag1;
        private string attribute1 = "";





        public Int32 OrderAddressId
        {
            get { return orderAddressId; }
        }
        public Int32 ShopId
        {
            get { return shopId; }
        }
        public Int32 TargetShopId
        {
            get { return targetShopId; }
        }
        public Int32 OrderId
        {
            get { return orderId; }
        }
        public Int32 Type
        {
            get { return type; }
        }
        public Int32 CustomerId
        {
            get { return customerId; }
        }
        public Int32 CustomerAddressId
        {
            get { return customerAddressId; }
        }
        public Int32 CustomerType
        {
            get { return customerType; }
        }
        public string FirstName
        {
            get { return firstName; }
        }
        public string LastName
        {
            get { return lastName; }
        }
        public string Name
        {
            get { return name; }
        }
        public string FullName
        {
            get { return fullName; }
        }
        public string Street
        {
            get { return street; }
        }
        public string House
        {
            get { return house; }
        }
        public string Appartment
        {
            get { return appartment; }
        }
        public string City
        {
            get { return city; }
        }
        public string PostCode
        {
            get { return postCode; }
        }
        public string PostName
        {
            get { return postName; }
        }
        public Int32 RegionId
        {
            get { return regionId; }
        }
        public string RegionName
        {
            get { return regionName; }
        }
        public Int32 CountryId
        {
            get { return countryId; }
        }
        public string CountryCode
        {
            get { return countryCode; }
        }
        public string CountryName
        {
            get { return countryName; }
        }
        public string TaxNumber
        {
            get { return taxNumber; }
        }
        public string Note
        {
            get { return note; }
        }
        public string PhoneNumber
        {
            get { return phoneNumber; }
        }
        public string Email
        {
            get { return email; }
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





        /// <summary>
        /// Only the shop and order ids come from the caller. GetData never reads them from XML, so
        /// they keep these values for the life of the object.
        /// </summary>
        public PSData_OrderAddress(int _shopId, int _orderId)
        {
            shopId = _shopId;
            orderId = _orderId;
        }

        /// <summary>
        /// Overwrites every field except shopId, orderId and targetShopId with the value read from
        /// data, so calling it twice on different nodes leaves only the second node's values. It
        /// returns true only when the read orderAddressId is positive, so 0 or -1 give false even
        /// though the other fields have already been filled by then.
        /// </summary>
        public Boolean GetData(XmlNode data)
        {
            //odczytujemy dane

            orderAddressId = FXDR.ReadInt("orderAddressId", ref data);

            type = FXDR.ReadInt("type", ref data);

            customerId = FXDR.ReadInt("customerId", ref data);
            customerAddressId = FXDR.ReadInt("customerAddressId", ref data);
            customerType = FXDR.ReadInt("customerType", ref data);

            firstName = FXDR.ReadString("firstName", ref data);
            lastName = FXDR.ReadString("lastName", ref data);
            name = FXDR.ReadString("name", ref data);
            fullName = FXDR.ReadString("fullName", ref data);
            
            street = FXDR.ReadString("street", ref data);
            house = FXDR.ReadString("house", ref data);
            appartment = FXDR.ReadString("appartment", ref data);
            city = FXDR.ReadString("city", ref data);
            postCode = FXDR.ReadString("postCode", ref data);
            postName = FXDR.ReadString("postName", ref data);

            regionId = FXDR.ReadInt("regionId", ref data);
            regionName = FXDR.ReadString("regionName", ref data);

            countryId = FXDR.ReadInt("countryId", ref data);
            countryCode = FXDR.ReadString("countryCode", ref data);
            countryName = FXDR.ReadString("countryName", ref data);
            
            taxNumber = FXDR.ReadString("taxNumber", ref data);
            note = FXDR.ReadString("note", ref data);

            phoneNumber = FXDR.ReadString("phoneNumber", ref data);
            email = FXDR.ReadString("email", ref data);

            foreignKey1 = FXDR.ReadInt("foreignKey1", ref data);
            flag1 = FXDR.ReadBit("flag1", ref data);
            attribute1 = FXDR.ReadString("attribute1", ref data);

            // Falls back to the short name when fullName came back empty, so FullName is set
            // whenever name is; for example name "X" with an empty fullName gives FullName "X".
            // This runs after both reads, so the order of the two assignments above matters.
            if (fullName.Equals("")) { fullName = name; }

            // The id is the only field that decides success; missing or empty address text does
            // not make GetData return false.
            if (orderAddressId > 0)
            {
                return true;
            }
            return false;

        }



    }



}
