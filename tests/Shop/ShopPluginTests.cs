using System;
using Taltanor.PluginPrestaShop;
using Xunit;
using static Tests.TestSupport;

namespace Tests.Shop
{
    /// <summary>
    /// The plugin's calls to the shop, answered by the shop stand-in (stubs/ShopStub, started by
    /// .ci/run on SHOP_STUB_PORT with key "stubkey"). The ERP database is never reached.
    /// </summary>
    public class ShopPluginTests
    {
        private const string Key = "stubkey";

        private static readonly string ShopUrl = "http://127.0.0.1:" + (Environment.GetEnvironmentVariable("SHOP_STUB_PORT") ?? "18080") + "/";

        private static void Configure(string url)
        {
            PluginPrestaShop.Configure(NoServer, url, Key, 1, 1);
        }

        [Fact]
        public void CheckConnectionTellsAGoodKeyFromABadOne()
        {
            Assert.Equal(1, PluginPrestaShop.CheckConnection(ShopUrl, Key));
            Assert.Equal(-1, PluginPrestaShop.CheckConnection(ShopUrl, "wrongkey"));
        }

        [Fact]
        public void ParametersDialogListsComeFromTheShop()
        {
            Configure(ShopUrl);

            var statuses = PluginPrestaShop.GetOrderStatusList();
            Assert.Equal(5, statuses.Count);
            Assert.Equal("Wysłane", statuses[4]);
            var priceGroups = PluginPrestaShop.GetPriceGroupList();
            Assert.Equal("Klienci hurtowi", priceGroups[3]);
            Assert.Equal("Cena w walucie: EUR", priceGroups[-2]);
            Assert.Equal("Płatność przy odbiorze", PluginPrestaShop.GetPaymentFormList()[2]);
            Assert.Equal(new[] { 1, 2 }, PluginPrestaShop.GetDeliveryFormList().Keys);
        }

        [Fact]
        public void ImageParamsListHoldsTheProductSizes()
        {
            Configure(ShopUrl);

            Assert.True(PluginPrestaShop.GetImageParamsList("products"));
            Assert.Equal(3, PluginPrestaShop.ProductImageParamsList.Count);
            PSData_ImageParams medium = PluginPrestaShop.ProductImageParamsList[1];
            Assert.Equal(PSData_ImageParams.ImageTypeProducts, medium.Type);
            Assert.Equal("medium_default", medium.Name);
            Assert.Equal(452, medium.Width);
        }

        [Fact]
        public void ProductIsReadWithItsCategoryAndVariations()
        {
            PSData_Product product = new PSData_Product(1);
            Assert.True(product.GetData(ShopUrl, Key, 1, 0, 10));
            Assert.Equal("Kubek ceramiczny 330 ml", product.Name);
            Assert.Equal(25.00m, product.PriceGros);
            Assert.Equal("Kubek ceramiczny 330 ml, biały.", product.DescriptionShort);
            Assert.Equal("<p>Kubek z grubej ceramiki, można myć w zmywarce.</p>", product.DescriptionLong);
            Assert.Equal(12, Assert.Single(product.ProductCategories).CategoryId);
            Assert.Equal(2, product.ProductVariations.Count);

            PSData_Product variation = new PSData_Product(1);
            Assert.True(variation.GetData(ShopUrl, Key, 1, 0, 10, 102));
            Assert.Equal("Kubek ceramiczny 330 ml - czerwony", Assert.Single(variation.ProductVariations).Name);

            Assert.False(new PSData_Product(1).GetData(ShopUrl, Key, 1, 0, 77));
        }

        [Fact]
        public void OrderIsReadWithItsItemsAndAddresses()
        {
            PSData_Order order = new PSData_Order(1);
            Assert.True(order.GetData(ShopUrl, Key, 1, 0, 5));
            Assert.Equal("XKBYSJQWP", order.FullNumber);
            Assert.Equal(95.00m, order.TotalGros);
            Assert.Equal(new[] { 51, 52 }, order.OrderItems.ConvertAll(i => i.OrderItemId));
            Assert.Equal(2m, order.OrderItems[0].Quantity1);
            Assert.Equal("Gniezno", order.OrderAddresses[1].City);
            Assert.Equal("Anna Nowak", order.OrderAddresses[1].FullName);

            // Importing by id reads the order and then stops at the database, which is not there.
            Configure(ShopUrl);
            Assert.False(PluginPrestaShop.GetOrderById(5));
            Assert.StartsWith("Wystąpił błąd podczas importu zamówienia.", PluginPrestaShop.Bledy);
        }

        [Fact]
        public void CustomerIsReadById()
        {
            PSData_Customer customer = new PSData_Customer(1);
            Assert.True(customer.GetData(ShopUrl, Key, 1, 0, 4));
            Assert.Equal("Hurtownia Kowalski sp. z o.o.", customer.FullName);
            Assert.Equal("7251234567", customer.TaxNumber);
            Assert.Equal(new DateTime(2024, 5, 2, 11, 0, 0), customer.DateModify);

            Assert.False(new PSData_Customer(1).GetData(ShopUrl, Key, 1, 0, 99));
        }

        [Fact]
        public void ShopThatDoesNotAnswerGivesTheErrorResults()
        {
            string url = FreeUrl();
            Configure(url);

            Assert.Equal(0, PluginPrestaShop.CheckConnection(url, Key));
            Assert.NotEqual("", PluginPrestaShop.Bledy);
            Assert.Empty(PluginPrestaShop.GetOrderStatusList());
            Assert.Empty(PluginPrestaShop.GetPriceGroupList());
            Assert.Empty(PluginPrestaShop.GetPaymentFormList());
            Assert.Empty(PluginPrestaShop.GetDeliveryFormList());
            Assert.False(PluginPrestaShop.GetImageParamsList("products"));
            Assert.False(PluginPrestaShop.Removedocuments(4, true, false, ""));
            Assert.False(new PSData_Product(1).GetData(url, Key, 1, 0, 10));
            Assert.False(new PSData_Customer(1).GetData(url, Key, 1, 0, 4));
            Assert.False(PluginPrestaShop.GetOrderById(5));
            Assert.StartsWith("Wystąpił błąd podczas pobierania zamówienia ID: 5.", PluginPrestaShop.Bledy);
        }
    }
}
