/*
 * Collects the settings dialog's state and handles its visibility rules. btSave_Click first checks
 * the price-level grid for shop price groups that are used twice. It then copies every control's
 * value into static Parameters properties and writes each grid's rows through
 * Parameters.ParameterItemSave. Order status translations go to the database through a stored
 * procedure, and the form closes at the end. The SetVisibility helpers enable or disable panels
 * from the current radio button and checkbox states, and the CheckedChanged and
 * SelectedIndexChanged handlers call them. btCheckConnection_Click normalizes the shop URL and
 * tests it, and tabControl1_Selecting blocks tabs that the Show flags disallow.
 */
using Taltanor.PluginPrestaShop;
using ElneRio;
using BraraTra;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ElneRio
{

    public partial class ParametersForm : Form
    {
        /// <summary>
        /// Validates first and saves afterwards. Only a duplicate price group stops the save. Most
        /// conversion failures are swallowed by local try blocks, so the affected settings keep
        /// their earlier values and the rest of the save goes on. The form closes only after every
        /// section has been attempted.
        /// </summary>
        private void btSave_Click(object sender, EventArgs e)
        {
            // Used as a set of the shop price group ids already seen in the grid. Key and value
            // are always the same id.
            Dictionary<int, int> usedShopPriceGroups = new Dictionary<int, int>();


            // w pętli pobrane załądowanie każdej komórki wiersza
            foreach (DataGridViewRow row in dgvPriceList.Rows)
            {
                // konwersja z object.ToString(), czyli string na int
                int shopPriceGroupId = Convert.ToInt32(row.Cells[1].Value.ToString());

                // Ids of zero or less are not collected, so any number of rows can share 0 without
                // counting as duplicates. For example, rows with ids 3, 0, 0 and 3 pass the first
                // three rows, and the second 3 hits this branch.
                if ((shopPriceGroupId > 0) & usedShopPriceGroups.ContainsKey(shopPriceGroupId))
                {
                    // Switches to the prices tab so the user sees the grid that needs fixing. The
                    // return comes before any Parameters assignment, so nothing is saved and the
                    // form stays open.
                    tabCeny.Select();
                    MessageBox.Show("Uwaga! Niektóre grupy cenowe sklepu internetowego zostały przypisane do więcej niż jednego poziomu cen.\r\nGrupa cenowa może być przypisana tylko do jednego poziomu cen.\r\nAby zapisać ustawienia programu popraw powiązania poziomów cenowych.", "Komunikat błędu", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // Reached only for an id not yet in the dictionary, so Add never meets a duplicate
                // key here.
                if ((shopPriceGroupId > 0) & !usedShopPriceGroups.ContainsKey(shopPriceGroupId))
                {
                    usedShopPriceGroups.Add(shopPriceGroupId, shopPriceGroupId);
                }

            }

            // All fourteen assignments share one try. The first one that throws skips every
            // assignment after it in this block, while those before it are already stored.
            // Convert.ToInt32 turns a null SelectedValue into 0 instead of throwing. A null in the
            // string fields, however, throws at ToString and ends the block.
            try
            {
                Parameters.DocumentWarehouseId = Convert.ToInt32(cbWarehouseId.SelectedValue);
                Parameters.DocumentPriceLevelId = Convert.ToInt32(cbProductPriceLevelId.SelectedValue);
                Parameters.ProductSynchronizationTargetField = cbProductSynchronizationTargetField.SelectedValue.ToString();
                Parameters.ProductSynchronizationSourceField = cbProductSynchronizationSourceField.SelectedValue.ToString();
                Parameters.ExportProductFilterField = cbExportProductFilterField.SelectedValue.ToString();
                Parameters.ProductDeliveryCostId = Convert.ToInt32(cbProductDeliveryCostId.SelectedValue);
                Parameters.ProductPaymentFormCostId = Convert.ToInt32(cbProductPaymentFormCostId.SelectedValue);
                Parameters.ProductGiftCostId = Convert.ToInt32(cbProductGiftCostId.SelectedValue);
                Parameters.ProductForUnknownProductsId = Convert.ToInt32(cbProductForUnknownProductsId.SelectedValue);
                Parameters.ProductUnitOfMeasureType = Convert.ToInt32(cbProductUnitOfMeasureType.SelectedValue);
                Parameters.ProductCategoryId = Convert.ToInt32(cbProductCategoryId.SelectedValue);
                Parameters.CustomerCategoryId = Convert.ToInt32(cbCustomerCategoryId.SelectedValue);
                Parameters.CustomerPriceGroupId = Convert.ToInt32(cbCustomerPriceGroupId.SelectedValue);
                Parameters.DocumentPersonId = Convert.ToInt32(cbPersonId.SelectedValue);
            }
            catch (Exception)
            {

            }


            // An empty box keeps the previously stored shop name instead of clearing it.
            if (!tbShopName.Text.Equals(""))
            {
                Parameters.ShopName = tbShopName.Text;
            }

            tbShopUrl.Text = tbShopUrl.Text.Trim();
            if (!tbShopUrl.Text.EndsWith("/"))
            {
                tbShopUrl.Text = tbShopUrl.Text + "/";
            }
            if (!tbShopUrl.Text.StartsWith("http://") & !tbShopUrl.Text.StartsWith("https://"))
            {
                tbShopUrl.Text = "http://" + tbShopUrl.Text;
            }
            Parameters.ShopUrl = tbShopUrl.Text;
            // The key is trimmed on save, so spaces pasted around it are not stored.
            Parameters.ShopAuthKey = tbShopAuthKey.Text.Trim();
            // NumericUpDown values are decimals. Convert.ToInt32 rounds them to the nearest
            // integer, and halves go to the even one, so 2.5 becomes 2.
            Parameters.ServiceInterval = Convert.ToInt32(nuServiceInterval.Value);
            Parameters.LimitProductImportExport = Convert.ToInt32(nuLimitProductImportExport.Value);
            Parameters.LimitProductUpdate = Convert.ToInt32(nuLimitProductUpdate.Value);
            Parameters.LimitOrderImport = Convert.ToInt32(nuLimitOrderImport.Value);
            Parameters.ShopConnectionTimeOut = Convert.ToInt32(nuShopConnectionTimeOut.Value);
            Parameters.SqlConnectionTimeOut = Convert.ToInt32(nuSqlConnectionTimeOut.Value);
            // Each checkbox block stores its Checked state as a bool, one to one.
            if (chDocumentStockReservation.Checked)
            {
                Parameters.DocumentStockReservation = true;
            }
            else
            {
                Parameters.DocumentStockReservation = false;
            }
            // The radio groups are read from the highest value down. When neither button 2 nor
            // button 1 is checked, the setting falls back to 0.
            if (rbOrderCopyDeliveryAddres2.Checked)
            {
                Parameters.OrderCopyDeliveryAddres = 2;
            }
            else if (rbOrderCopyDeliveryAddres1.Checked)
            {
                Parameters.OrderCopyDeliveryAddres = 1;
            }
            else
            {
                Parameters.OrderCopyDeliveryAddres = 0;
            }
            if (rbOrderDeliveryAddressHandleMethod2.Checked)
            {
                Parameters.OrderDeliveryAddressHandleMethod = 2;
            }
            else if (rbOrderDeliveryAddressHandleMethod1.Checked)
            {
                Parameters.OrderDeliveryAddressHandleMethod = 1;
            }
            else
            {
                Parameters.OrderDeliveryAddressHandleMethod = 0;
            }


            // Kept in its own try, so a failure here affects only this setting.
            try
            {
                Parameters.OrderDefaultDeliveryMethodId = Convert.ToInt32(cbOrderDefaultDeliveryMethodId.SelectedValue);
            }
            catch { }


            // Only the buttons for 1, 3, 5 and 6 are tested. Any other state stores 0.
            if (rbProductSynchronizationMethod1.Checked)
            {
                Parameters.ProductSynchronizationMethod = 1;
            }
            else if (rbProductSynchronizationMethod3.Checked)
            {
                Parameters.ProductSynchronizationMethod = 3;
            }
            else if (rbProductSynchronizationMethod5.Checked)
            {
                Parameters.ProductSynchronizationMethod = 5;
            }
            else if (rbProductSynchronizationMethod6.Checked)
            {
                Parameters.ProductSynchronizationMethod = 6;
            }
            else
            {
                Parameters.ProductSynchronizationMethod = 0;
            }
            if (chProductSynchronizeImages.Checked)
            {
                Parameters.ProductSynchronizeImages = true;
            }
            else
            {
                Parameters.ProductSynchronizeImages = false;
            }
            // Stored as the int 1 or 0 rather than as a bool.
            if (chImportProductType.Checked)
            {
                Parameters.ImportProductType = 1;
            }
            else
            {
                Parameters.ImportProductType = 0;
            }

            if (chImportProductCode.Checked)
            {
                Parameters.ImportProductCode = true;
            }
            else
            {
                Parameters.ImportProductCode = false;
            }

            if (chCustomerAssignAccountManager.Checked)
            {
                Parameters.CustomerAssignAccountManager = true;
            }
            else
            {
                Parameters.CustomerAssignAccountManager = false;
            }
            if (chOrderCustomersTryLinkToExisting.Checked)
            {
                Parameters.OrderCustomersTryLinkToExisting = true;
            }
            else
            {
                Parameters.OrderCustomersTryLinkToExisting = false;
            }
            // This radio button maps to a bool: checked gives true, and anything else gives false.
            if (rbOrderCustomersEditLockValue1.Checked)
            {
                Parameters.OrderCustomersEditLockValue = true;
            }
            else
            {
                Parameters.OrderCustomersEditLockValue = false;
            }

            if (chOrderCustomersSearchInDefaultGroup.Checked)
            {
                Parameters.OrderCustomersSearchInDefaultGroup = true;
            }
            else
            {
                Parameters.OrderCustomersSearchInDefaultGroup = false;
            }

            // The link search method is 1 only for this button, otherwise 0.
            if (rbOrderCustomersLinkSearchMethod1.Checked)
            {
                Parameters.OrderCustomersLinkSearchMethod = 1;
            }
            else
            {
                Parameters.OrderCustomersLinkSearchMethod = 0;
            }

            // Read the same way as the delivery address groups: 2 first, then 1, else 0.
            if (rbOrderCustomersEditMethod2.Checked)
            {
                Parameters.OrderCustomersEditMethod = 2;
            }
            else if (rbOrderCustomersEditMethod1.Checked)
            {
                Parameters.OrderCustomersEditMethod = 1;
            }
            else
            {
                Parameters.OrderCustomersEditMethod = 0;
            }

            if (chExportProductsAsActive.Checked)
            {
                Parameters.ExportProductAsActive = true;
            }
            else
            {
                Parameters.ExportProductAsActive = false;
            }

            if (chExportProductCategories.Checked)
            {
                Parameters.ExportProductCategories = true;
            }
            else
            {
                Parameters.ExportProductCategories = false;
            }

            if (chExportProductCategoriesAsActive.Checked)
            {
                Parameters.ExportProductCategoriesAsActive = true;
            }
            else
            {
                Parameters.ExportProductCategoriesAsActive = false;
            }

            if (chExportImagesOnlyWithProduct.Checked)
            {
                Parameters.ExportImagesOnlyWithProduct = true;
            }
            else
            {
                Parameters.ExportImagesOnlyWithProduct = false;
            }

            if (chExportImagesAllowDelete.Checked)
            {
                Parameters.ExportImagesAllowDelete = true;
            }
            else
            {
                Parameters.ExportImagesAllowDelete = false;
            }

            if (chReportImageErrors.Checked)
            {
                Parameters.ReportImageErrors = true;
            }
            else
            {
                Parameters.ReportImageErrors = false;
            }



            // The five export field mappings share one try. A null SelectedValue in one combo
            // skips the assignments that follow it.
            try
            {
                Parameters.ExportProductNameField = cbExportProductNameField.SelectedValue.ToString();
                Parameters.ExportProductCodeField = cbExportProductCodeField.SelectedValue.ToString();
                Parameters.ExportProductShortDescriptionField = cbExportProductShortDescriptionField.SelectedValue.ToString();
                Parameters.ExportProductDescriptionField = cbExportProductDescriptionField.SelectedValue.ToString();
                Parameters.ExportProductProducerCodeField = cbExportProductProducerCodeField.SelectedValue.ToString();
            }
            catch (Exception)
            {
            }
            if (chProductDescriptionNl2Br.Checked)
            {
                Parameters.ProductDescriptionNl2Br = true;
            }
            else
            {
                Parameters.ProductDescriptionNl2Br = false;
            }

            if (chAssistantExportProductDescriptions.Checked)
            {
                Parameters.AssistantExportProductDescriptions = true;
            }
            else
            {
                Parameters.AssistantExportProductDescriptions = false;
            }

            if (chExportProductCategoriesOnEveryLevel.Checked)
            {
                Parameters.ExportProductCategoriesOnEveryLevel = true;
            }
            else
            {
                Parameters.ExportProductCategoriesOnEveryLevel = false;
            }

            // The features method is 1 only when this button is checked, otherwise 0.
            if (rbExportProductFeaturesMethod1.Checked)
            {
                Parameters.ExportProductFeaturesMethod = 1;
            }
            else
            {
                Parameters.ExportProductFeaturesMethod = 0;
            }
            if (chExportProductFeatures.Checked)
            {
                Parameters.ExportProductFeatures = true;
            }
            else
            {
                Parameters.ExportProductFeatures = false;
            }
            if (chExportProductFeaturesFilter.Checked)
            {
                Parameters.ExportProductFeaturesFilter = true;
            }
            else
            {
                Parameters.ExportProductFeaturesFilter = false;
            }

            if (chUpdateProductFeatures.Checked)
            {
                Parameters.UpdateProductFeatures = true;
            }
            else
            {
                Parameters.UpdateProductFeatures = false;
            }

            // parametry cen

            if (rbPriceSynchronizationMethod1.Checked)
            {
                // The price sync method is 1, 2 or a fallback of 0.
                Parameters.PriceSynchronizationMethod = 1;
            }
            else if (rbPriceSynchronizationMethod2.Checked)
            {
                Parameters.PriceSynchronizationMethod = 2;
            }
            else
            {
                Parameters.PriceSynchronizationMethod = 0;
            }
            if (chPriceSynchronizeBuyPrice.Checked)
            {
                Parameters.PriceSynchronizeBuyPrice = true;
            }
            else
            {
                Parameters.PriceSynchronizeBuyPrice = false;
            }
            if (chPriceSynchronizeAdditionalPrices.Checked)
            {
                Parameters.PriceSynchronizeAdditionalPrices = true;
            }
            else
            {
                Parameters.PriceSynchronizeAdditionalPrices = false;
            }

            if (chPriceCalculateFromGros.Checked)
            {
                Parameters.PriceCalculateFromGros = true;
            }
            else
            {
                Parameters.PriceCalculateFromGros = false;
            }
            // Outside any try. A null selection becomes 0 through Convert.ToInt32 rather than
            // throwing.
            Parameters.SpecialPriceLevelId = Convert.ToInt32(cbSpecialPriceLevelId.SelectedValue);

            // Parametry korekty stanów
            Parameters.StockAdjustmentValue = Convert.ToInt32(nbStockAdjustmentValue.Value);
            // Stock synchronization is stored as a plain bool.
            if (chStockSynchronizeStock.Checked)
            {
                Parameters.StockSynchronizeStock = true;
            }
            else
            {
                Parameters.StockSynchronizeStock = false;
            }
            // The mapping is inverted: a checked box stores 0 and an unchecked one stores 1.
            if (chStockCalculationMethod.Checked)
            {
                Parameters.StockCalculationMethod = 0;
            }
            else
            {
                Parameters.StockCalculationMethod = 1;
            }

            // Every item is saved, checked or not, so unchecked items are written with the flag 0
            // and false. Each item must be a ChkListItem for the cast to succeed.
            int itemsCount = chlStockAdjustmentFieldList.Items.Count;
            for (int x = 0; x < itemsCount; x++)
            {
                ChkListItem chkItem = ((ChkListItem)chlStockAdjustmentFieldList.Items[x]);
                if (chlStockAdjustmentFieldList.GetItemChecked(x))
                {
                    // A checked item is saved with 1 and true, and its ItemId and ItemValue come
                    // from the list item itself.
                    Parameters.ParameterItemSave(chkItem.ItemId, 0, 0, 1, "paStockAdjustmentFieldList", 1, chkItem.ItemValue, true, 0, "");
                }
                else
                {
                    Parameters.ParameterItemSave(chkItem.ItemId, 0, 0, 1, "paStockAdjustmentFieldList", 0, chkItem.ItemValue, false, 0, "");
                }
            }

            // Only this button is tested, so any other state of the group stores false.
            if (rbStockWarehouseOnlySelected1.Checked)
            {
                Parameters.StockWarehouseOnlySelected = true;
            }
            else
            {
                Parameters.StockWarehouseOnlySelected = false;
            }

            // magazyny

            try
            {
                // Each warehouse row is saved under "paWarehouseList". Cell 3 is the id, cell 6
                // the int value, cell 0 the text and cell 2 the flag. Convert.ToBoolean returns
                // false for a null cell. The loop sits in one try, so an exception ends it at that
                // row.
                foreach (DataGridViewRow row in dgvWarehouseList.Rows)
                {
                    // konwersja z object.ToString(), czyli string na int
                    // wid_id - id 
                    // wid_fieldsname - nazwa pola
                    // dbo.yfi_uInventoryDocumentWarehouseId.wid_value - id magazynu, zapisane w integratorze
                    // wid_synchronize - synchonizacja - true/false
                    // wid_erpid - id magazynu w  baza danych. Używane, aby nie pobierać nazwy magazynu, gdyż nazwa moze być zmieniona
                    Parameters.ParameterItemSave(Convert.ToInt32(row.Cells[3].Value.ToString()), 0, 0, 1, "paWarehouseList", Convert.ToInt32(row.Cells[6].Value.ToString()), row.Cells[0].Value.ToString(), Convert.ToBoolean(row.Cells[2].Value), 0, "");
                }
            }
            catch (Exception)
            {
            }

            // Parametry eksportu cech
            if (rbExportProductAttributesMethod1.Checked)
            {
                // The attributes method is 1 only when this button is checked, otherwise 0.
                Parameters.ExportProductAttributesMethod = 1;
            }
            else
            {
                Parameters.ExportProductAttributesMethod = 0;
            }

            // wariant eksport produktów
            
            if (rbExportProductVariationsMethod1.Checked)
            {
                Parameters.ExportProductVariationsMethod = 1;
            }
            else
            {
                Parameters.ExportProductVariationsMethod = 0;
            }
            
            // Trimmed before storing, unlike the B2B document filters further down, which are
            // stored as typed.
            Parameters.ExportProductVariationsFieldMask = tbExportProductVariationsFieldMask.Text.Trim();

            // The variation source field has its own try, so a null selection keeps the stored
            // value.
            try
            {
                Parameters.ExportProductVariationSourceField = cbExportProductVariationSourceField.SelectedValue.ToString();
            }
            catch (Exception) { }

            if (chExportProductsWithVariations.Checked)
            {
                Parameters.ExportProductWithVariations = true;
            }
            else
            {
                Parameters.ExportProductWithVariations = false;
            }

            // The name format is 1 only when this button is checked, otherwise 0.
            if (rbImportProductNameFormat1.Checked)
            {
                Parameters.ImportProductNameFormat = 1;
            }
            else
            {
                Parameters.ImportProductNameFormat = 0;
            }

            // Moduł B2B

            if (chUpdateProductCode.Checked)
            {
                // The UpdateProduct flags that follow each copy one checkbox's Checked state into
                // a bool.
                Parameters.UpdateProductCode = true;
            }
            else
            {
                Parameters.UpdateProductCode = false;
            }

            if (chUpdateProductBarcode.Checked)
            {
                Parameters.UpdateProductBarcode = true;
            }
            else
            {
                Parameters.UpdateProductBarcode = false;
            }

            if (chUpdateProductSupplierCode.Checked)
            {
                Parameters.UpdateProductSupplierCode = true;
            }
            else
            {
                Parameters.UpdateProductSupplierCode = false;
            }

            if (chUpdateProductName.Checked)
            {
                Parameters.UpdateProductName = true;
            }
            else
            {
                Parameters.UpdateProductName = false;
            }

            if (chUpdateProductShortDescription.Checked)
            {
                Parameters.UpdateProductShortDescription = true;
            }
            else
            {
                Parameters.UpdateProductShortDescription = false;
            }

            if (chUpdateProductLongDescription.Checked)
            {
                Parameters.UpdateProductLongDescription = true;
            }
            else
            {
                Parameters.UpdateProductLongDescription = false;
            }

            if (chUpdateProductWeight.Checked)
            {
                Parameters.UpdateProductWeight = true;
            }
            else
            {
                Parameters.UpdateProductWeight = false;
            }

            if (chUpdateProductTaxRate.Checked)
            {
                Parameters.UpdateProductTaxRate = true;
            }
            else
            {
                Parameters.UpdateProductTaxRate = false;
            }

            if (chUpdateProductCategories.Checked)
            {
                Parameters.UpdateProductCategories = true;
            }
            else
            {
                Parameters.UpdateProductCategories = false;
            }

            if (chUpdateProductCustomData.Checked)
            {
                Parameters.UpdateProductCustomData = true;
            }
            else
            {
                Parameters.UpdateProductCustomData = false;
            }

            if (chUpdateProductStatus.Checked)
            {
                Parameters.UpdateProductStatus = true;
            }
            else
            {
                Parameters.UpdateProductStatus = false;
            }
            if (chUpdateProductProducerName.Checked)
            {
                Parameters.UpdateProductProducerName = true;
            }
            else
            {
                Parameters.UpdateProductProducerName = false;
            }


            // The B2B flags are stored the same way, one checkbox to one bool.
            if (chB2BsendData.Checked)
            {
                Parameters.B2BsendData = true;
            }
            else
            {
                Parameters.B2BsendData = false;
            }

            if (chB2BsendPriceRules.Checked)
            {
                Parameters.B2BsendPriceRules = true;
            }
            else
            {
                Parameters.B2BsendPriceRules = false;
            }



            if (chB2BupdateCustomerGroup.Checked)
            {
                Parameters.B2BupdateCustomerGroup = true;
            }
            else
            {
                Parameters.B2BupdateCustomerGroup = false;
            }

            // The customer sync method uses the same 2, then 1, else 0 order as the other
            // three-way groups.
            if (rbCustomerSynchronizationMethod2.Checked)
            {
                Parameters.CustomerSynchronizationMethod = 2;
            }
            else if (rbCustomerSynchronizationMethod1.Checked)
            {
                Parameters.CustomerSynchronizationMethod = 1;
            }
            else
            {
                Parameters.CustomerSynchronizationMethod = 0;
            }
            if (chB2BCreateCustomerAccounts.Checked)
            {
                Parameters.B2BCreateCustomerAccounts = true;
            }
            else
            {
                Parameters.B2BCreateCustomerAccounts = false;
            }
            // The account creation method is 1 only when this button is checked, otherwise 0.
            if (rbB2BCreateCustomerAccountMethod1.Checked)
            {
                Parameters.B2BCreateCustomerAccountMethod = 1;
            }
            else
            {
                Parameters.B2BCreateCustomerAccountMethod = 0;
            }
            if (chB2BCreateCustomerAccountWithGroup.Checked)
            {
                Parameters.B2BCreateCustomerAccountWithGroup = true;
            }
            else
            {
                Parameters.B2BCreateCustomerAccountWithGroup = false;
            }
            // Kept in its own try, so a null SelectedValue keeps the stored value and the rest of
            // the save, including the grids and the status translations, continues.
            try
            {
                Parameters.B2BCreateCustomerAccountFilterField = cbB2BCreateCustomerAccountFilterField.SelectedValue.ToString();
            }
            catch (Exception) { }
            if (chB2BDocumentListUseFilter.Checked)
            {
                Parameters.B2BDocumentListUseFilter = true;
            }
            else
            {
                Parameters.B2BDocumentListUseFilter = false;
            }
            // Stored exactly as typed, with no trimming.
            Parameters.B2BDocumentListFilter = tbB2BDocumentListFilter.Text;
            if (chB2BDocumentList2UseFilter.Checked)
            {
                Parameters.B2BDocumentList2UseFilter = true;
            }
            else
            {
                Parameters.B2BDocumentList2UseFilter = false;
            }
            Parameters.B2BDocumentList2Filter = tbB2BDocumentList2Filter.Text;
            if (chB2BSendDocumentBinary.Checked)
            {
                Parameters.B2BSendDocumentBinary = true;
            }
            else
            {
                Parameters.B2BSendDocumentBinary = false;
            }
            if (chB2BSendDocumentsByEmail.Checked)
            {
                Parameters.B2BSendDocumentsByEmail = true;
            }
            else
            {
                Parameters.B2BSendDocumentsByEmail = false;
            }

            // Informacja z Taltanor NET

            try
            {
                // The tracking number field has its own try, so a null selection keeps the stored
                // value.
                Parameters.OrderTrackingNumberField = cbOrderTrackingNumberField.SelectedValue.ToString();
            }
            catch (Exception) { }
            if (chUseStockManagerReservations.Checked)
            {
                Parameters.UseStockManagerReservations = true;
            }
            else
            {
                Parameters.UseStockManagerReservations = false;
            }
            // Despite its prefix, this control is read through Checked, so it is used as a
            // checkbox.
            if (cbStockManagerSelectByMax.Checked)
            {
                Parameters.StockManagerSelectByMax = true;
            }
            else
            {
                Parameters.StockManagerSelectByMax = false;
            }
            // Informacja z Taltanor NET

            Parameters.WarehouseList = true;
            // The list flags are set to true just before their grids are saved below.
            Parameters.PriceLevelList = true;


            try
            {
                // This loop writes the price grid that was validated above. Cell 3 is the id and
                // cell 5 the value, where a null cell becomes 0. Cell 0 is the text and cell 1 the
                // shop price group id, and the flag argument is always false.
                foreach (DataGridViewRow row in dgvPriceList.Rows)
                {
                    // konwersja z object.ToString(), czyli string na int
                    // wpl_id - id
                    // wpl_fieldsname - nazwa pola
                    // dgvCenyKontrahentow - id ceny wybrane w programie
                    // wpl_synchronize - synchonizacja - true/false
                    // grupa cenowa / poziom ceny w prestashop

                    Parameters.ParameterItemSave(Convert.ToInt32(row.Cells[3].Value.ToString()), 0, 0, 1, "paPriceLevelList", Convert.ToInt32(row.Cells[5].Value), row.Cells[0].Value.ToString(), false, Convert.ToInt32(row.Cells[1].Value.ToString()), "");
                }
            }
            catch (Exception)
            {
                // The error is ignored, so a failed row silently skips the rows after it.
            }


            // zapis statusów
            SqlConnection connection = new SqlConnection(ConnectionString);
            // One connection and one command serve every status row. The parameters are declared
            // once, @sourceId is set once, and only the two status ids change per row.
            try
            {
                // If Open fails, the catch closes the connection and the save continues with the
                // delivery forms.
                connection.Open();
                SqlCommand SqlCmd = connection.CreateCommand();


                // The command runs the stored procedure by name with typed Int parameters, not as
                // SQL text.
                SqlCmd.CommandType = System.Data.CommandType.StoredProcedure;
                SqlCmd.CommandText = "dbo.yfi_pOrderStatusTranslationSave";
                SqlCmd.Parameters.Add("@sourceId", System.Data.SqlDbType.Int);
                SqlCmd.Parameters.Add("@sourceStatusId", System.Data.SqlDbType.Int);
                SqlCmd.Parameters.Add("@targetStatusId", System.Data.SqlDbType.Int);
                // SourceId is the same for every row, so it is assigned outside the loop.
                SqlCmd.Parameters["@sourceId"].Value = SourceId;


                // Each row runs as its own ExecuteNonQuery with no shared transaction. A failure
                // partway leaves the earlier rows written, and the later rows are not sent.
                foreach (DataGridViewRow row in dgvOrderStatusTranslationList.Rows)
                {

                    // Cell 0 holds the source status id and cell 2 the target status id. Cell 1 is
                    // not read.
                    SqlCmd.Parameters["@sourceStatusId"].Value = Convert.ToInt32(row.Cells[0].Value.ToString()); ;
                    SqlCmd.Parameters["@targetStatusId"].Value = Convert.ToInt32(row.Cells[2].Value.ToString()); ;
                    SqlCmd.ExecuteNonQuery();
                }
                // Close is called on both the normal path and the catch path, so the connection is
                // released whether or not a row throws.
                connection.Close();
            }
            catch (Exception)
            {
                connection.Close();
            }


            // metody dostawy

            Parameters.DeliveryFormList = true;


            // Delivery form rows are saved under "paDeliveryFormList". Cell 3 is the id, cell 4
            // the value, cell 0 the text and cell 1 the trailing int, and the flag is always
            // false.
            try
            {
                foreach (DataGridViewRow row in dgvDeliveryFormList.Rows)
                {
                    // konwersja z object.ToString(), czyli string na int
                    // wmd_id - id 
                    // wmd_fieldsname - nazwa pola
                    // wmd_value - id metody dostawy
                    // wmd_synchronize - synchonizacja - true/false
                    Parameters.ParameterItemSave(Convert.ToInt32(row.Cells[3].Value.ToString()), 0, 0, 1, "paDeliveryFormList", Convert.ToInt32(row.Cells[4].Value), row.Cells[0].Value.ToString(), false, Convert.ToInt32(row.Cells[1].Value.ToString()), "");
                }
            }
            catch (Exception)
            {
            }

            // The second delivery grid uses the same cell layout but saves under its own key,
            // "paDeliveryForm2List".
            Parameters.DeliveryForm2List = true;
            try
            {
                foreach (DataGridViewRow row in dgvDeliveryForm2List.Rows)
                {
                    // konwersja z object.ToString(), czyli string na int
                    // wmd_id - id 
                    // wmd_fieldsname - nazwa pola
                    // wmd_value - id metody dostawy
                    // wmd_synchronize - synchonizacja - true/false
                    Parameters.ParameterItemSave(Convert.ToInt32(row.Cells[3].Value.ToString()), 0, 0, 1, "paDeliveryForm2List", Convert.ToInt32(row.Cells[4].Value), row.Cells[0].Value.ToString(), false, Convert.ToInt32(row.Cells[1].Value.ToString()), "");
                }
            }
            catch (Exception)
            {
            }


            // metody platnosci
            Parameters.PaymentFormList = true;
            try
            {

                // Payment rows use the same cell layout as the delivery grids and save under
                // "paPaymentFormList".
                foreach (DataGridViewRow row in dgvPaymentFormList.Rows)
                {
                    // konwersja z object.ToString(), czyli string na int
                    // wmd_id - id 
                    // wmd_fieldsname - nazwa pola
                    // wmd_value - id metody płatności
                    // wmd_synchronize - synchonizacja - true/false

                    Parameters.ParameterItemSave(Convert.ToInt32(row.Cells[3].Value.ToString()), 0, 0, 1, "paPaymentFormList", Convert.ToInt32(row.Cells[4].Value), row.Cells[0].Value.ToString(), false, Convert.ToInt32(row.Cells[1].Value.ToString()), "");
                }
            }
            catch (Exception)
            {
            }

            Parameters.StockManagerWarehouseList = true;
            try
            {
 
                // This grid has its own layout. Cell 5 is the id, cell 3 the value and cell 0 the
                // text, cell 1 becomes the bool flag and cell 2 the trailing int.
                foreach (DataGridViewRow row in dgvStockManagerWarehousesConfig.Rows)
                {
                    // konwersja z object.ToString(), czyli string na int
                    // wpl_id - id 
                    // wpl_fieldsname - nazwa pola
                    // dgvStockManagerWarehousesConfig : zmienna 1 - DefaultStatus , zmienna 2 - Ordering
                    // wpl_synchronize - synchonizacja - true/false
                    // wpl_erpid - id magazynu de ERP

                    Parameters.ParameterItemSave(Convert.ToInt32(row.Cells[5].Value.ToString()), 0, 0, 1, "paStockManagerWarehouseList", Convert.ToInt32(row.Cells[3].Value), row.Cells[0].Value.ToString(), System.Convert.ToBoolean(row.Cells[1].Value), Convert.ToInt32(row.Cells[2].Value), "");
                }
            }
            catch (Exception)
            {
            }

            // Reached once every section has been attempted. Errors swallowed in the try blocks
            // above do not stop the form from closing.
            Close();
        }
        /// <summary>
        /// Sync methods 1, 3 and 6 allow image sync and disable the product links group, and every
        /// other method does the reverse. Only method 6 enables the export and variation panels and
        /// clears their hint labels. Otherwise those labels show why the panels are disabled.
        /// </summary>
        private void ProductsSetVisibility()
        {
            if (rbProductSynchronizationMethod1.Checked || rbProductSynchronizationMethod3.Checked || rbProductSynchronizationMethod6.Checked)
            {
                chProductSynchronizeImages.Enabled = true;
                gbPowiazaniaProduktow.Enabled = false;
            }
            else
            {
                chProductSynchronizeImages.Enabled = false;
                gbPowiazaniaProduktow.Enabled = true;
            }
            if (rbProductSynchronizationMethod6.Checked)
            {
                pnProductExportOptions.Enabled = true;
                pnProductVariations.Enabled = true;
                lbExportInfo.Text = "";
                lbProductVariationsInfo.Text = "";
            }
            else
            {
                pnProductExportOptions.Enabled = false;
                pnProductVariations.Enabled = false;
                lbExportInfo.Text = "Panel jest dostępny dla wariantu eksport produktów.";
                lbProductVariationsInfo.Text = "Panel jest dostępny dla wariantu eksport produktów.";
            }
        }

        /// <summary>
        /// The categories options panel follows the export categories checkbox directly.
        /// </summary>
        private void ProductExportCategoriesSetVisibility()
        {
            if (chExportProductCategories.Checked)
            {
                pnCategoriesOptions.Enabled = true;
            }
            else
            {
                pnCategoriesOptions.Enabled = false;
            }
        }

        /// <summary>
        /// The attributes panel opens only when a source field other than the first entry is chosen
        /// and variations are exported. SelectedIndex 0 and -1 both count as none. For example,
        /// index 2 with the box checked enables it, and index 0 does not.
        /// </summary>
        private void ProductExportAttributesSetVisibility()
        {
            if (cbExportProductVariationSourceField.SelectedIndex > 0 & chExportProductsWithVariations.Checked)
            {
                pnAttributesOptions.Enabled = true;
            }
            else
            {
                pnAttributesOptions.Enabled = false;
            }
        }

        /// <summary>
        /// The two controls are independent. The price grid follows the additional prices checkbox,
        /// and the price parameters panel opens only for price sync method 2.
        /// </summary>
        private void PriceListSetVisibility()
        {
            if (chPriceSynchronizeAdditionalPrices.Checked)
            {
                dgvPriceList.Enabled = true;
            }
            else
            {
                dgvPriceList.Enabled = false;
            }
            if (rbPriceSynchronizationMethod2.Checked)
            {
                pnPriceParams.Enabled = true;
            }
            else
            {
                pnPriceParams.Enabled = false;
            }

        }

        /// <summary>
        /// The stock parameters panel follows the stock sync checkbox.
        /// </summary>
        private void StockSetVisibility()
        {
            if (chStockSynchronizeStock.Checked)
            {
                pnStockParams.Enabled = true;
            }
            else
            {
                pnStockParams.Enabled = false;
            }

        }

        /// <summary>
        /// Enables or disables the variation source combo and its label, then recomputes the
        /// attributes panel, because that panel depends on the same checkbox.
        /// </summary>
        private void ProductVariationsSetVisibility()
        {
            if (chExportProductsWithVariations.Checked)
            {
                cbExportProductVariationSourceField.Enabled = true;
                lbProductExportVariationSourceField.Enabled = true;
            }
            else
            {
                cbExportProductVariationSourceField.Enabled = false;
                lbProductExportVariationSourceField.Enabled = false;
            }
            ProductExportAttributesSetVisibility();

        }
        /// <summary>
        /// CheckedChanged fires both for the button being checked and for the one being cleared.
        /// ProductsSetVisibility reads the current state each time, so running it twice per switch
        /// gives the same result.
        /// </summary>
        private void rbProductSynchronizationMethod1_CheckedChanged(object sender, EventArgs e)
        {
            ProductsSetVisibility();
        }

        private void rbProductSynchronizationMethod2_CheckedChanged(object sender, EventArgs e)
        {
            ProductsSetVisibility();
        }

        private void rbProductSynchronizationMethod3_CheckedChanged(object sender, EventArgs e)
        {
            ProductsSetVisibility();
        }

        private void rbProductSynchronizationMethod5_CheckedChanged(object sender, EventArgs e)
        {
            ProductsSetVisibility();
        }

        private void rbProductSynchronizationMethod6_CheckedChanged(object sender, System.EventArgs e)
        {
            ProductsSetVisibility();
        }


        /// <summary>
        /// The URL is normalized with the same steps as in the save, but only the text box changes.
        /// Nothing reaches Parameters until the user saves.
        /// </summary>
        private void btCheckConnection_Click(object sender, EventArgs e)
        {
            tbShopUrl.Text = tbShopUrl.Text.Trim();
            if (!tbShopUrl.Text.EndsWith("/"))
            {
                tbShopUrl.Text = tbShopUrl.Text + "/";
            }
            if (!tbShopUrl.Text.StartsWith("http://") & !tbShopUrl.Text.StartsWith("https://"))
            {
                tbShopUrl.Text = "http://" + tbShopUrl.Text;
            }
            // The key is passed untrimmed here, while the save trims it. A result of 1 means
            // success, -1 means the shop answered but rejected the key, and any other value is
            // treated as a connection failure.
            int resultCheck = PluginPrestaShop.CheckConnection(tbShopUrl.Text, tbShopAuthKey.Text);

            if (resultCheck == 1)
            {
                MessageBox.Show("Gratulacje. Program połączył się prawidłowo ze sklepem internetowym.\r\nPamiętaj, aby zapisać ustawienia.", "Połączenie prawidłowe", MessageBoxButtons.OK, MessageBoxIcon.Information);

            }
            else if (resultCheck == -1)
            {
                MessageBox.Show("Program nawiązał połączenie ze sklepem, ale wartość klucza autoryzacyjnego jest nieprawidłowa.\r\nWprowadź prawidłowy klucz.", "Błąd autoryzacji", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                MessageBox.Show("Program nie był w stanie połączyć się prawidłowo ze sklepem internetowym. Sprawdź adres sklepu.\r\nSzczegółowe dane błędu zostały zapisane w logu.", "Błąd połączenia", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Only the failure branch writes to the log, adding the error text from
                // PluginPrestaShop.Bledy.
                LogWriter.Write("Błąd połaczenia ze sklepem.\r\n" + PluginPrestaShop.Bledy, true, true);
            }
        }

        /// <summary>
        /// Handling DataError with Cancel stops the grid from showing its default error dialog when
        /// a cell value cannot be converted.
        /// </summary>
        private void dataGridView1_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            e.Cancel = true;
        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {


        }
        /// <summary>
        /// Selecting is cancelled before the tab change happens, so the current tab stays visible.
        /// Each check is separate and compares the target page with a Show flag that is set outside
        /// this file.
        /// </summary>
        private void tabControl1_Selecting(object sender, TabControlCancelEventArgs e)
        {
            if ((e.TabPage == tabStatusy) & (!ShowStatusesTab))
            {
                e.Cancel = true;
                MessageBox.Show("Ta zakładka jest niedostępna, ponieważ nie skonfigurowano połączenia ze sklepem lub program nie był w stanie się z nim połączyć.\r\n", "Błąd pobierania listy statusów", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            if ((e.TabPage == tabWarianty) & (!ShowProductVariationsTab))
            {
                e.Cancel = true;
                MessageBox.Show("Ta zakładka jest niedostępna.", "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            // Both B2B pages depend on the same flag, so either one is blocked when ShowB2BTab is
            // false.
            if (((e.TabPage == tabB2B) | (e.TabPage == tabB2B2)) & (!ShowB2BTab))
            {
                e.Cancel = true;
                MessageBox.Show("Ta zakładka jest dostępna dla aktywnego rozszerzenia B2B.\r\n", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            if ((e.TabPage == tabDyspozycje) & (!ShowDyspozycjeBTab))
            {
                e.Cancel = true;
                MessageBox.Show("Ta zakładka jest dostępna dla licencji z rozszerzeniem do dyspozycji magazynowych.\r\n", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void checkBox4_CheckedChanged(object sender, EventArgs e)
        {

        }



        private void chExportProductCategories_CheckedChanged(object sender, EventArgs e)
        {
            ProductExportCategoriesSetVisibility();
        }



        /// <summary>
        /// This handler and chExportProductAttributes_CheckedChanged_1 both only recompute the
        /// attributes panel.
        /// </summary>
        private void chExportProductAttributes_CheckedChanged(object sender, EventArgs e)
        {
            ProductExportAttributesSetVisibility();
        }

        private void chPriceSynchronizeAdditionalPrices_CheckedChanged(object sender, EventArgs e)
        {
            PriceListSetVisibility();
        }

        private void rbStockWarehouseOnlySelected0_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void rbStockWarehouseOnlySelected1_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void rbPriceSynchronizationMethod2_CheckedChanged(object sender, EventArgs e)
        {
            PriceListSetVisibility();
        }

        private void chExportProductAttributes_CheckedChanged_1(object sender, EventArgs e)
        {
            ProductExportAttributesSetVisibility();
        }

        /// <summary>
        /// Toggling the variations checkbox updates the source combo and then the attributes panel.
        /// </summary>
        private void chExportProductWithVariations_CheckedChanged(object sender, EventArgs e)
        {
            ProductVariationsSetVisibility();

        }

        /// <summary>
        /// Stock sync toggles refresh only the stock parameters panel.
        /// </summary>
        private void chStockSynchronizeStock_CheckedChanged(object sender, EventArgs e)
        {
            StockSetVisibility();
        }

        /// <summary>
        /// Changing the source field can move SelectedIndex to or from 0, which changes whether the
        /// attributes panel is enabled.
        /// </summary>
        private void cbExportProductVariationSourceField_SelectedIndexChanged(object sender, EventArgs e)
        {
            ProductExportAttributesSetVisibility();
        }

    }


}
