/*
 * Loads the settings window by placing every stored setting into its control. First it shows or
 * hides controls according to the licensed module flags. It then runs a preparation procedure,
 * fills the lookup tables of parametersDataSet, and merges the shop plugin's lists (order
 * statuses, price groups, payment forms and delivery forms) with the rows stored in the database.
 * Last, it copies the values from Parameters into the combo boxes, check boxes, radio buttons and
 * numeric fields, and calls the visibility helpers. The order matters: the preparation procedure
 * runs before the fills, the saves run before the tables are filled again, and the visibility
 * helpers run last. Initialized is set to true only when the whole sequence finishes. Any
 * exception that no inner guard catches sets it to false and shows the error.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Windows.Forms;

namespace ElneRio
{
    public partial class ParametersForm : Form
    {
        #region Funkcje obslugi formatki

        /// <summary>
        /// Runs when the form loads. On success Initialized is true. On any exception that reaches
        /// the outer catch it is false, and the controls stay filled only as far as loading got
        /// before the failing step.
        /// </summary>
        private void ParametersForm_Load(object sender, EventArgs e)
        {
            // ShowB2BTab and ShowDyspozycjeBTab are only ever set to true here, never to false.
            // When their module is off they keep whatever value they had before the load.
            if (Parameters.ModuleB2B)
            {
                ShowB2BTab = true;
            }

            // Unlike the tab flags, this visibility is set both ways, so the assistant option is
            // visible exactly when ModuleAsystent is on.
            if (Parameters.ModuleAsystent)
            {
                chAssistantExportProductDescriptions.Visible = true;
            }
            else
            {
                chAssistantExportProductDescriptions.Visible = false;
            }

            if (Parameters.ModuleStockManagerReservations)
            {
                ShowDyspozycjeBTab = true;
            }

            // Same two-way rule: the e-mail delivery option is visible exactly when
            // ModuleB2BDocumentDelivery is on.
            if (Parameters.ModuleB2BDocumentDelivery)
            {
                chB2BSendDocumentsByEmail.Visible = true;
            }
            else
            {
                chB2BSendDocumentsByEmail.Visible = false;
            }

            #region Inicjalizacja
            // Outer guard. Any exception not caught by one of the inner blocks below stops the
            // rest of the loading and goes to the catch at the end, which clears Initialized.
            try
            {
                // The preparation procedure for this SourceId runs before any adapter fill. The
                // OrderStatusTranslationList fill further down therefore reads the table after the
                // procedure has run. Moving this call after that fill would let the fill read the
                // rows as they were before the procedure.
                SqlConnection sqlConnection1 = new SqlConnection(ConnectionString);
                SqlCommand cmd = sqlConnection1.CreateCommand();
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "yfi_pOrderStatusTranslationListPrepare";
                cmd.Parameters.Add("@sourceId", SqlDbType.Int);
                cmd.Parameters["@sourceId"].Value = SourceId;
                // The connection is opened only for the ExecuteNonQuery call and closed right
                // after it.
                sqlConnection1.Open();
                cmd.ExecuteNonQuery();
                sqlConnection1.Close();

                // Fills the lookup tables that the combo boxes choose from. They must be loaded
                // before the SelectedValue assignments further down, which can only match values
                // present in these tables. Tables scoped to the company take CompanyId. Tables
                // keyed by source take SourceId, followed by 0 where a second key is needed.
                polaTowaruWariantyTableAdapter.Fill(parametersDataSet.PolaTowaruWarianty);
                polaDodatkoweKontrahentowTableAdapter.Fill(parametersDataSet.PolaDodatkoweKontrahentow);
                polaKryteriumEksportuTableAdapter.Fill(parametersDataSet.PolaKryteriumEksportu);
                polaDokumentuListPrzewozowyTableAdapter.Fill(parametersDataSet.PolaDokumentuListPrzewozowy);
                polaProduktuDoSklepuTableAdapter.Fill(parametersDataSet.PolaProduktuDoSklepu);
                polaDodatkoweTowarowTableAdapter.Fill(parametersDataSet.PolaDodatkoweTowarow);
                gRUPA_KONTRAHENTATableAdapter.Fill(parametersDataSet.GRUPA_KONTRAHENTA, CompanyId);
                kLASYFIKACJA_KONTRAHENTATableAdapter.Fill(parametersDataSet.KLASYFIKACJA_KONTRAHENTA, CompanyId);
                pRACOWNIKTableAdapter.Fill(parametersDataSet.PRACOWNIK, CompanyId);
                // This one table goes into parametersDataSet1, not parametersDataSet, so anything
                // reading PolaNazwaTowaruWfmag has to look there.
                polaNazwaTowaruWfmagTableAdapter.Fill(parametersDataSet1.PolaNazwaTowaruWfmag);
                polaTowarowSklepTableAdapter.Fill(parametersDataSet.PolaTowarowSklep);
                polaTowarowWfmagTableAdapter.Fill(parametersDataSet.PolaTowarowWfmag);
                towarUslugaTableAdapter.Fill(parametersDataSet.TowarUsluga, CompanyId);
                priceListTableAdapter.Fill(parametersDataSet.PriceList, CompanyId);
                warehouseListTableAdapter.Fill(parametersDataSet.WarehouseList, CompanyId);
                unitOfMeasureTypeListTableAdapter.Fill(parametersDataSet.unitOfMeasureTypeList);
                parametersPriceLevelListTableAdapter.Fill(parametersDataSet.ParametersPriceLevelList, SourceId, 0, CompanyId);
                // The rows loaded here are cleared and rebuilt in the inner block below, as soon
                // as that block gets past the status list.
                priceGroupListTableAdapter.Fill(parametersDataSet.priceGroupList);
                // Its column 2 supplies the status ids that are checked against the shop's status
                // list below.
                orderStatusTranslationListTableAdapter.Fill(parametersDataSet.OrderStatusTranslationList, SourceId);
                kATEGORIA_ARTYKULUTableAdapter.Fill(parametersDataSet.KATEGORIA_ARTYKULU, CompanyId);
                orderDeliveryMethodListTableAdapter.Fill(parametersDataSet.OrderDeliveryMethodList, CompanyId);
                parametersWarehouseListTableAdapter.Fill(parametersDataSet.ParametersWarehouseList, SourceId, 0, CompanyId);
                parametersStockManagerWarehousesConfigTableAdapter.Fill(parametersDataSet.ParametersStockManagerWarehousesConfig, SourceId, 0, CompanyId);
                specialPriceLevelListTableAdapter.Fill(parametersDataSet.SpecialPriceLevelList, CompanyId);
                // These three lists are filled again after their shop merge further down, so the
                // form ends up showing the rows as saved.
                parametersPaymentFormListTableAdapter.Fill(parametersDataSet.ParametersPaymentFormList, SourceId, 0);
                parametersDeliveryFormListTableAdapter.Fill(parametersDataSet.ParametersDeliveryFormList, SourceId, 0);
                parametersDeliveryForm2ListTableAdapter.Fill(parametersDataSet.ParametersDeliveryForm2List, SourceId, 0);
                formyPlatnosciTableAdapter.Fill(parametersDataSet.FormyPlatnosci, CompanyId);
                kosztySposobyDostawyTableAdapter.Fill(parametersDataSet.KosztySposobyDostawy, CompanyId);
                
                // Inner guard for statuses, price groups and stock adjustment fields. A failure
                // here hides both the statuses tab and the prices tab, but the rest of the form
                // still loads.
                try
                {
                    // statusList is rebuilt from scratch on every load. First comes row 0 as the
                    // "not set" choice, then every status the shop reports, then a placeholder for
                    // each stored id the shop no longer reports.
                    parametersDataSet.statusList.Rows.Clear();
                    parametersDataSet.statusList.Rows.Add(0," -- nieustawiony --");

                    // A null or empty result is handled like a shop without statuses: the tab is
                    // hidden and statusList keeps only its 0 row.
                    var dictOrderStatusList = Taltanor.PluginPrestaShop.PluginPrestaShop.GetOrderStatusList();
                    if (dictOrderStatusList != null && (dictOrderStatusList.Count) > 0)
                    {
                        foreach (var pair in dictOrderStatusList)
                        {
                            parametersDataSet.statusList.Rows.Add(pair.Key, pair.Value);
                        }
                        // dodanie brakujących statusów
                        foreach (DataRow row in parametersDataSet.OrderStatusTranslationList.Rows)
                        {
                            // Column 2 holds the shop status id of a stored translation. Id 0 is
                            // skipped because the 0 row already exists. Example: the shop reports
                            // ids 1, 2 and 3 and a translation stores 7, so statusList gains (7,
                            // "(nieznany id:7)") and the stored mapping still finds a row to
                            // display.
                            int orderStatusId = Convert.ToInt32(row[2]);
                            if( (orderStatusId > 0) && !dictOrderStatusList.ContainsKey(orderStatusId) )
                            {
                                parametersDataSet.statusList.Rows.Add(Convert.ToInt32(row[2]), "(nieznany id:" + row[2] + ")");
                            }
                        }
                        // The statuses tab is shown only when the shop reported at least one
                        // status.
                        ShowStatusesTab = true;
                    }
                    else
                    {
                        ShowStatusesTab = false;
                    }

                    // Same rebuild pattern as statusList, replacing the rows the adapter loaded
                    // earlier. Row 0 is the "no group" choice, followed by the shop's price
                    // groups.
                    parametersDataSet.priceGroupList.Rows.Clear();
                    parametersDataSet.priceGroupList.Rows.Add(0,"-- brak --");

                    var dictGroupPriceList = Taltanor.PluginPrestaShop.PluginPrestaShop.GetPriceGroupList();
                    if (dictGroupPriceList != null && (dictGroupPriceList.Count) > 0)
                    {
                        foreach (var pair in dictGroupPriceList)
                        {
                            parametersDataSet.priceGroupList.Rows.Add(pair.Key, pair.Value);
                        }
                        // dodanie brakujących kategorii cen
                        foreach (DataRow row in parametersDataSet.ParametersPriceLevelList.Rows)
                        {
                            // Column 3 of ParametersPriceLevelList holds the shop price group id.
                            // A stored id above 0 that the shop did not return gets a placeholder
                            // row. Example: stored 12, shop groups 1 and 4, adds (12, "(nieznana
                            // grupa id:12)").
                            int priceCategoriesId = Convert.ToInt32(row[3]);
                            if((priceCategoriesId > 0) && !dictGroupPriceList.ContainsKey(priceCategoriesId))
                            {
                                parametersDataSet.priceGroupList.Rows.Add(Convert.ToInt32(row[3]), "(nieznana grupa id:" + row[3] + ")");
                            }
                        }
                        // The prices tab is shown only when at least one shop price group came
                        // back.
                        ShowPricesTab = true;
                    }
                    else
                    {
                        ShowPricesTab = false;
                    }

                    // This flag is set before the query runs, so it stays true even if the query
                    // below throws.
                    Parameters.StockAdjustmentFieldList = true;
                    SqlConnection con = new SqlConnection(ConnectionString);
                    con.Open();
                    SqlCommand cmdShop = con.CreateCommand();
                    cmdShop.CommandType = CommandType.StoredProcedure;
                    cmdShop.CommandText = "dbo.yfi_pParametersStockAdjustmentFieldList";
                    cmdShop.Parameters.Add("@sourceId", SqlDbType.Int);
                    cmdShop.Parameters.Add("@shopId", SqlDbType.Int);
                    cmdShop.Parameters["@sourceId"].Value = SourceId;
                    cmdShop.Parameters["@shopId"].Value = 0;
                    // Each row describes one stock adjustment field, with its id, selection code,
                    // display name and value.
                    SqlDataReader reader = cmdShop.ExecuteReader();
                    // The list is cleared first so that a repeated load does not add every item
                    // twice.
                    chlStockAdjustmentFieldList.Items.Clear();
                    while (reader.Read())
                    {
                        // A NULL itemId or valueId makes Convert.ToInt32 throw. The catch below
                        // then hides both tabs, even though they were already switched on.
                        int itemId = Convert.ToInt32(reader["itemId"]);
                        int valueId = Convert.ToInt32(reader["valueId"]);
                        string name = reader["name"].ToString();
                        string value = reader["value"].ToString();

                        bool toCheck = false;
                        // Only valueId 1 marks the field as selected. Example: valueId 1 adds the
                        // item checked, while 0 or 2 add it unchecked.
                        if (valueId == 1)
                        {
                            toCheck = true;
                        }
                        // The item keeps id, name, value and check state together. The same flag
                        // goes to Items.Add, so the visible check mark matches the item's own
                        // state.
                        ChkListItem item = new ChkListItem(itemId, name, value, toCheck);
                        chlStockAdjustmentFieldList.Items.Add(item, toCheck);
                    }
                    reader.Close();
                    reader.Dispose();
                    if (con.State == ConnectionState.Open)
                    {
                        con.Close();
                    }
                }
                catch (Exception)
                {
                    // Any failure in the guarded block turns both tabs off, including a database
                    // error in the stock adjustment query after the tabs were already switched on.
                    // The stock adjustment list may be left partly filled.
                    ShowStatusesTab = false;
                    ShowPricesTab = false;
                }

                // Payment forms are outside the inner guard. A failure here, including a null
                // result throwing at Count, goes to the outer catch and leaves Initialized false.
                var dictPaymentFormList = Taltanor.PluginPrestaShop.PluginPrestaShop.GetPaymentFormList();
                if (dictPaymentFormList.Count > 0)
                {
                    // Set only when the shop reports at least one payment form. Otherwise this
                    // method does not touch it.
                    Parameters.PaymentFormList = true;
                    SqlConnection con = new SqlConnection(ConnectionString);
                    con.Open();
                    SqlCommand cmdShop = con.CreateCommand();
                    cmdShop.CommandType = CommandType.StoredProcedure;
                    cmdShop.CommandText = "dbo.yfi_pParametersPaymentFormList";
                    cmdShop.Parameters.Add("@sourceId", SqlDbType.Int);
                    cmdShop.Parameters.Add("@shopId", SqlDbType.Int);
                    cmdShop.Parameters["@sourceId"].Value = SourceId;
                    cmdShop.Parameters["@shopId"].Value = 0;

                    SqlDataReader reader = cmdShop.ExecuteReader();

                    // Entries found in the database are removed from dictPaymentFormList, so only
                    // shop payment forms with no stored row are left to be inserted after the loop.
                    while (reader.Read())
                    {
                        int valueId = Convert.ToInt32(reader["valueId"]);
                        string name = reader["name"].ToString();
                        // A NULL foreignkey makes Convert.ToInt32 throw, and that exception also
                        // ends the load through the outer catch.
                        int foreignKey = Convert.ToInt32(reader["foreignkey"]);

                        // Stored rows whose valueId the shop no longer reports are left as they
                        // are, and nothing is deleted. A matched row whose stored name differs is
                        // saved again under its own itemId, with the shop's name and its existing
                        // foreign key passed back. Example: the shop has {5:"Card", 6:"Cash"} and
                        // the stored row for 5 is named "Card old". It is saved as "Card", 5
                        // leaves the dictionary, and 6 is left for the loop after the reader.
                        if (dictPaymentFormList.ContainsKey(valueId))
                        {
                            var nameTemp = dictPaymentFormList[valueId];
                            if (!nameTemp.Equals(name))
                            {
                                Parameters.ParameterItemSave(Convert.ToInt32(reader["itemId"]), 0, 0, 1, "paPaymentFormList", valueId, nameTemp, false, foreignKey, "");
                            }
                            // The entry is removed whether or not a save was needed, so a form
                            // that is already stored is never added a second time.
                            dictPaymentFormList.Remove(valueId);
                        }
                    }
                    reader.Close();
                    reader.Dispose();
                    if (con.State == ConnectionState.Open)
                    {
                        con.Close();
                    }
                    // dodanie brakujących form płatności
                    foreach (var pair in dictPaymentFormList)
                    {
                        // Passes 0 for both the item id and the foreign key, unlike the rename
                        // path above, which passes back the stored values.
                        Parameters.ParameterItemSave(0, 0, 0, 1, "paPaymentFormList", pair.Key, pair.Value, false, 0, "");
                    }
                }
                // The table is filled again after the saves so the grid shows the rows just
                // written. This runs even when the shop list was empty and nothing was saved.
                parametersPaymentFormListTableAdapter.Fill(parametersDataSet.ParametersPaymentFormList, SourceId, 0);                

                // One shop dictionary feeds two stored lists, paDeliveryFormList and
                // paDeliveryForm2List, which are merged one after the other below.
                var dictDeliveryFormList = Taltanor.PluginPrestaShop.PluginPrestaShop.GetDeliveryFormList();
                if (dictDeliveryFormList.Count > 0)
                {
                    Parameters.DeliveryFormList = true;
                    SqlConnection con = new SqlConnection(ConnectionString);
                    con.Open();
                    SqlCommand cmdShop = con.CreateCommand();
                    cmdShop.CommandType = CommandType.StoredProcedure;
                    cmdShop.CommandText = "dbo.yfi_pParametersDeliveryFormList";
                    cmdShop.Parameters.Add("@sourceId", SqlDbType.Int);
                    cmdShop.Parameters.Add("@shopId", SqlDbType.Int);
                    cmdShop.Parameters["@sourceId"].Value = SourceId;
                    cmdShop.Parameters["@shopId"].Value = 0;

                    SqlDataReader reader = cmdShop.ExecuteReader();

                    // This pass removes matches from a copy, which keeps dictDeliveryFormList
                    // complete for the second list. Removing from the original here would hide the
                    // matched forms from the second pass, so they would be neither renamed nor
                    // added in paDeliveryForm2List.
                    var dictTemp = new Dictionary<int, string>(dictDeliveryFormList);
                    while (reader.Read())
                    {
                        int valueId = Convert.ToInt32(reader["valueId"]);
                        string name = reader["name"].ToString();
                        int foreignKey = Convert.ToInt32(reader["foreignkey"]);

                        // The lookup uses the full original dictionary. Only dictTemp shrinks
                        // during this loop.
                        if (dictDeliveryFormList.ContainsKey(valueId))
                        {
                            var nameTemp = dictDeliveryFormList[valueId];
                            if (!nameTemp.Equals(name))
                            {
                                Parameters.ParameterItemSave(Convert.ToInt32(reader["itemId"]), 0, 0, 1, "paDeliveryFormList", valueId, nameTemp, false, foreignKey, "");
                            }
                            dictTemp.Remove(valueId);
                        }
                    }
                    reader.Close();
                    reader.Dispose();
                    if (con.State == ConnectionState.Open)
                    {
                        con.Close();
                    }
                    // dodanie brakujących form dostawy
                    foreach (var pair in dictTemp)
                    {
                        // Adds the shop delivery forms that have no row in paDeliveryFormList,
                        // with item id 0 and foreign key 0, as for payment forms.
                        Parameters.ParameterItemSave(0, 0, 0, 1, "paDeliveryFormList", pair.Key, pair.Value, false, 0, "");
                    }
                }
                // Filled again after the saves so the first delivery list shows its current rows.
                parametersDeliveryFormListTableAdapter.Fill(parametersDataSet.ParametersDeliveryFormList, SourceId, 0);


                
                // Count is the same as for the first pass, because that pass removed only from
                // dictTemp. Both lists are therefore merged whenever the shop reports any delivery
                // form.
                if (dictDeliveryFormList.Count > 0)
                {
                    Parameters.DeliveryForm2List = true;
                    SqlConnection con = new SqlConnection(ConnectionString);
                    con.Open();
                    SqlCommand cmdShop = con.CreateCommand();
                    cmdShop.CommandType = CommandType.StoredProcedure;
                    cmdShop.CommandText = "dbo.yfi_pParametersDeliveryForm2List";
                    cmdShop.Parameters.Add("@sourceId", SqlDbType.Int);
                    cmdShop.Parameters.Add("@shopId", SqlDbType.Int);
                    cmdShop.Parameters["@sourceId"].Value = SourceId;
                    cmdShop.Parameters["@shopId"].Value = 0;

                    SqlDataReader reader = cmdShop.ExecuteReader();

                    while (reader.Read())
                    {
                        int valueId = Convert.ToInt32(reader["valueId"]);
                        string name = reader["name"].ToString();
                        int foreignKey = Convert.ToInt32(reader["foreignkey"]);

                        // This pass consumes the original dictionary directly. No copy is needed
                        // because nothing after it reads the dictionary, but it must stay after
                        // the first pass.
                        if (dictDeliveryFormList.ContainsKey(valueId))
                        {
                            var nameTemp = dictDeliveryFormList[valueId];
                            if (!nameTemp.Equals(name))
                            {
                                Parameters.ParameterItemSave(Convert.ToInt32(reader["itemId"]), 0, 0, 1, "paDeliveryForm2List", valueId, nameTemp, false, foreignKey, "");
                            }
                            dictDeliveryFormList.Remove(valueId);
                        }
                    }
                    reader.Close();
                    reader.Dispose();
                    if (con.State == ConnectionState.Open)
                    {
                        con.Close();
                    }
                    // dodanie brakujących form dostawy
                    foreach (var pair in dictDeliveryFormList)
                    {
                        // Whatever is left in dictDeliveryFormList after the loop has no row in
                        // paDeliveryForm2List and is added here.
                        Parameters.ParameterItemSave(0, 0, 0, 1, "paDeliveryForm2List", pair.Key, pair.Value, false, 0, "");
                    }
                }
                // Filled again so the second delivery list shows the rows just saved.
                parametersDeliveryForm2ListTableAdapter.Fill(parametersDataSet.ParametersDeliveryForm2List, SourceId, 0);

                try
                {
                    // If the stored id cannot be assigned, the exception is swallowed and the
                    // combo keeps its current selection. The next two blocks follow the same rule.
                    cbCustomerCategoryId.SelectedValue = Parameters.CustomerCategoryId;
                }
                catch
                {
                }

                try
                {
                    cbCustomerPriceGroupId.SelectedValue = Parameters.CustomerPriceGroupId;
                }
                catch
                {
                }

                try
                {
                    cbPersonId.SelectedValue = Parameters.DocumentPersonId;
                }
                catch
                {
                }

                // Index 0 is selected first so that, if assigning the stored warehouse throws, the
                // first entry stays selected. On an empty list, setting index 0 itself throws
                // ArgumentOutOfRangeException into the outer catch.
                cbWarehouseId.SelectedIndex = 0;
                try
                {
                    cbWarehouseId.SelectedValue = Parameters.DocumentWarehouseId;
                }
                catch (Exception)
                {
                }

                // The same default-then-override pattern is used for the price level: the first
                // entry stays selected if the stored id cannot be assigned.
                cbProductPriceLevelId.SelectedIndex = 0;
                try
                {
                    cbProductPriceLevelId.SelectedValue = Parameters.DocumentPriceLevelId;
                }
                catch (Exception)
                {
                }

                // These two assignments are not guarded, so an exception from either one ends the
                // load through the outer catch.
                cbProductSynchronizationTargetField.SelectedValue = Parameters.ProductSynchronizationTargetField;
                cbProductSynchronizationSourceField.SelectedValue = Parameters.ProductSynchronizationSourceField;
                
                try
                {
                    cbExportProductFilterField.SelectedValue = Parameters.ExportProductFilterField;
                }
                catch (Exception)
                {
                    // On failure the first filter field is selected, rather than keeping the old
                    // selection as the other guards do.
                    cbExportProductFilterField.SelectedIndex = 0;
                }
                
                // None of these six assignments is guarded. The first one that throws stops the
                // load, and the ones after it are never reached.
                cbProductDeliveryCostId.SelectedValue = Parameters.ProductDeliveryCostId;
                cbProductPaymentFormCostId.SelectedValue = Parameters.ProductPaymentFormCostId;
                cbProductGiftCostId.SelectedValue = Parameters.ProductGiftCostId;
                cbProductForUnknownProductsId.SelectedValue = Parameters.ProductForUnknownProductsId;
                cbProductUnitOfMeasureType.SelectedValue = Parameters.ProductUnitOfMeasureType;
                cbProductCategoryId.SelectedValue = Parameters.ProductCategoryId;

                tbShopName.Text = Parameters.ShopName;
                tbShopUrl.Text = Parameters.ShopUrl;
                tbShopAuthKey.Text = Parameters.ShopAuthKey;

                // NumericUpDown.Value throws ArgumentOutOfRangeException for any value outside the
                // control's Minimum and Maximum. A stored interval, limit or timeout outside that
                // range therefore stops the load and leaves Initialized false.
                nuServiceInterval.Value = Parameters.ServiceInterval;
                nuLimitProductImportExport.Value = Parameters.LimitProductImportExport;
                nuLimitProductUpdate.Value = Parameters.LimitProductUpdate;
                nuLimitOrderImport.Value = Parameters.LimitOrderImport;
                nuShopConnectionTimeOut.Value = Parameters.ShopConnectionTimeOut;
                nuSqlConnectionTimeOut.Value = Parameters.SqlConnectionTimeOut;

                if (Parameters.DocumentStockReservation)
                {
                    chDocumentStockReservation.Checked = true;
                }
                else
                {
                    chDocumentStockReservation.Checked = false;
                }

                // Stored codes map to radio buttons: 2 and 1 select their own buttons, and every
                // other value, negative or unknown included, selects button 0. Example: a stored 5
                // checks rbOrderCopyDeliveryAddres0.
                if (Parameters.OrderCopyDeliveryAddres == 2)
                {
                    rbOrderCopyDeliveryAddres2.Checked = true;
                }
                else if (Parameters.OrderCopyDeliveryAddres == 1)
                {
                    rbOrderCopyDeliveryAddres1.Checked = true;
                }
                else
                {
                    rbOrderCopyDeliveryAddres0.Checked = true;
                }

                // Same 2/1/other mapping: any code outside 1 and 2 shows handle method 0.
                if (Parameters.OrderDeliveryAddressHandleMethod == 2)
                {
                    rbOrderDeliveryAddressHandleMethod2.Checked = true;
                }
                else if (Parameters.OrderDeliveryAddressHandleMethod == 1)
                {
                    rbOrderDeliveryAddressHandleMethod1.Checked = true;
                }
                else
                {
                    rbOrderDeliveryAddressHandleMethod0.Checked = true;
                }

                try
                {
                    cbOrderDefaultDeliveryMethodId.SelectedValue = Parameters.OrderDefaultDeliveryMethodId;
                }
                catch
                {
                }

                if (Parameters.ProductSynchronizeImages)
                {
                    chProductSynchronizeImages.Checked = true;
                }
                else
                {
                    chProductSynchronizeImages.Checked = false;
                }

                // Only codes 1, 3, 5 and 6 have their own buttons. Codes 0, 2, 4 and any other
                // value select rbProductSynchronizationMethod0. Example: a stored 2 is shown as
                // method 0.
                if (Parameters.ProductSynchronizationMethod == 1)
                {
                    rbProductSynchronizationMethod1.Checked = true;
                }
                else if (Parameters.ProductSynchronizationMethod == 3)
                {
                    rbProductSynchronizationMethod3.Checked = true;
                }
                else if (Parameters.ProductSynchronizationMethod == 5)
                {
                    rbProductSynchronizationMethod5.Checked = true;
                }
                else if (Parameters.ProductSynchronizationMethod == 6)
                {
                    rbProductSynchronizationMethod6.Checked = true;
                }
                else
                {
                    rbProductSynchronizationMethod0.Checked = true;
                }

                // ImportProductType is numeric: only 1 checks the box, and 0 or any other value
                // leaves it unchecked.
                if (Parameters.ImportProductType == 1)
                {
                    chImportProductType.Checked = true;
                }
                else
                {
                    chImportProductType.Checked = false;
                }

                if (Parameters.ImportProductCode == true)
                {
                    chImportProductCode.Checked = true;
                }
                else
                {
                    chImportProductCode.Checked = false;
                }

                if (Parameters.CustomerAssignAccountManager)
                {
                    chCustomerAssignAccountManager.Checked = true;
                }
                else
                {
                    chCustomerAssignAccountManager.Checked = false;
                }

                if (Parameters.OrderCustomersTryLinkToExisting)
                {
                    chOrderCustomersTryLinkToExisting.Checked = true;
                }
                else
                {
                    chOrderCustomersTryLinkToExisting.Checked = false;
                }

                // A boolean shown as a pair of radio buttons: true selects button 1 and false
                // selects button 0.
                if (Parameters.OrderCustomersEditLockValue)
                {
                    rbOrderCustomersEditLockValue1.Checked = true;
                }
                else
                {
                    rbOrderCustomersEditLockValue0.Checked = true;
                }

                if (Parameters.OrderCustomersSearchInDefaultGroup)
                {
                    chOrderCustomersSearchInDefaultGroup.Checked = true;
                }
                else
                {
                    chOrderCustomersSearchInDefaultGroup.Checked = false;
                }

                // Only 1 selects button 1. Any other code, including unknown ones, selects button
                // 0.
                if (Parameters.OrderCustomersLinkSearchMethod == 1)
                {
                    rbOrderCustomersLinkSearchMethod1.Checked = true;
                }
                else
                {
                    rbOrderCustomersLinkSearchMethod0.Checked = true;
                }

                // Codes 2 and 1 select their own buttons, and every other value selects edit
                // method 0.
                if (Parameters.OrderCustomersEditMethod == 2)
                {
                    rbOrderCustomersEditMethod2.Checked = true;
                }
                else if (Parameters.OrderCustomersEditMethod == 1)
                {
                    rbOrderCustomersEditMethod1.Checked = true;
                }
                else
                {
                    rbOrderCustomersEditMethod0.Checked = true;
                }

                if (Parameters.ExportProductAsActive)
                {
                    chExportProductsAsActive.Checked = true;
                }
                else
                {
                    chExportProductsAsActive.Checked = false;
                }
                if (Parameters.ExportProductCategories)
                {
                    chExportProductCategories.Checked = true;
                }
                else
                {
                    chExportProductCategories.Checked = false;
                }

                if (Parameters.ExportProductCategoriesAsActive)
                {
                    chExportProductCategoriesAsActive.Checked = true;
                }
                else
                {
                    chExportProductCategoriesAsActive.Checked = false;
                }

                try
                {
                    // One guard covers all five assignments. If one throws, the ones after it in
                    // this block are skipped and keep their previous selection.
                    cbExportProductNameField.SelectedValue = Parameters.ExportProductNameField;
                    cbExportProductCodeField.SelectedValue = Parameters.ExportProductCodeField;
                    cbExportProductShortDescriptionField.SelectedValue = Parameters.ExportProductShortDescriptionField;
                    cbExportProductDescriptionField.SelectedValue = Parameters.ExportProductDescriptionField;
                    cbExportProductProducerCodeField.SelectedValue = Parameters.ExportProductProducerCodeField;
                }
                catch (Exception)
                {                    
                }

                if (Parameters.ProductDescriptionNl2Br)
                {
                    chProductDescriptionNl2Br.Checked = true;
                }
                else
                {
                    chProductDescriptionNl2Br.Checked = false;
                }

                // The checked state is loaded even when the box was hidden earlier because the
                // assistant module is off. Hiding the box does not change its checked state.
                if (Parameters.AssistantExportProductDescriptions)
                {
                    chAssistantExportProductDescriptions.Checked = true;
                }
                else
                {
                    chAssistantExportProductDescriptions.Checked = false;
                }



                if (Parameters.ExportProductFeatures)
                {
                    chExportProductFeatures.Checked = true;
                }
                else
                {
                    chExportProductFeatures.Checked = false;
                }

                if (Parameters.ExportProductFeaturesFilter)
                {
                    chExportProductFeaturesFilter.Checked = true;
                }
                else
                {
                    chExportProductFeaturesFilter.Checked = false;
                }

                if (Parameters.UpdateProductFeatures)
                {
                    chUpdateProductFeatures.Checked = true;
                }
                else
                {
                    chUpdateProductFeatures.Checked = false;
                }

                // Only 1 selects button 1. Every other stored value shows feature method 0.
                if (Parameters.ExportProductFeaturesMethod == 1)
                {
                    rbExportProductFeaturesMethod1.Checked = true;
                }
                else
                {
                    rbExportProductFeaturesMethod0.Checked = true;
                }

                if (Parameters.ExportImagesOnlyWithProduct)
                {
                    chExportImagesOnlyWithProduct.Checked = true;
                }
                else
                {
                    chExportImagesOnlyWithProduct.Checked = false;
                }

                if (Parameters.ExportImagesAllowDelete)
                {
                    chExportImagesAllowDelete.Checked = true;
                }
                else
                {
                    chExportImagesAllowDelete.Checked = false;
                }

                if (Parameters.ReportImageErrors)
                {
                    chReportImageErrors.Checked = true;
                }
                else
                {
                    chReportImageErrors.Checked = false;
                }

                if (Parameters.ExportProductCategoriesOnEveryLevel)
                {
                    chExportProductCategoriesOnEveryLevel.Checked = true;
                }
                else
                {
                    chExportProductCategoriesOnEveryLevel.Checked = false;
                }

                // Codes 1 and 2 have their own buttons. Any other value, 0 included, shows price
                // synchronization method 0.
                if (Parameters.PriceSynchronizationMethod == 1)
                {
                    rbPriceSynchronizationMethod1.Checked = true; 
                }                
                else if (Parameters.PriceSynchronizationMethod == 2)
                {
                    rbPriceSynchronizationMethod2.Checked = true;
                }
                else
                {
                    rbPriceSynchronizationMethod0.Checked = true;
                }

                if (Parameters.PriceSynchronizeBuyPrice)
                {
                    chPriceSynchronizeBuyPrice.Checked = true;
                }
                else
                {
                    chPriceSynchronizeBuyPrice.Checked = false;
                }

                if (Parameters.PriceSynchronizeAdditionalPrices)
                {
                    chPriceSynchronizeAdditionalPrices.Checked = true;
                }
                else
                {
                    chPriceSynchronizeAdditionalPrices.Checked = false;
                }

                if (Parameters.PriceCalculateFromGros)
                {
                    chPriceCalculateFromGros.Checked = true;
                }
                else
                {
                    chPriceCalculateFromGros.Checked = false;
                }

                try
                {
                    // A special price level id that cannot be assigned is ignored, and the combo
                    // keeps its current selection.
                    cbSpecialPriceLevelId.SelectedValue = Parameters.SpecialPriceLevelId;
                }
                catch
                {
                }

                if (Parameters.StockSynchronizeStock)
                {
                    chStockSynchronizeStock.Checked = true;
                }
                else
                {
                    chStockSynchronizeStock.Checked = false;
                }

                // The mapping is inverted: the box is checked when the stored method is 0, and any
                // non-zero method leaves it unchecked. Example: method 1 shows an unchecked box.
                if (Parameters.StockCalculationMethod == 0)
                {
                    chStockCalculationMethod.Checked = true;
                }
                else
                {
                    chStockCalculationMethod.Checked = false;
                }


                // Set on every load without a condition, unlike the payment and delivery flags,
                // which depend on the shop's lists being non-empty.
                Parameters.WarehouseList = true;

                if (Parameters.StockWarehouseOnlySelected)
                {
                    rbStockWarehouseOnlySelected1.Checked = true;
                }
                else
                {
                    rbStockWarehouseOnlySelected0.Checked = true;
                }

                // Converted to decimal and then range-checked by the control like the other
                // numeric fields, so an out-of-range stored value also ends the load.
                nbStockAdjustmentValue.Value = Convert.ToDecimal(Parameters.StockAdjustmentValue);

                if (Parameters.ExportProductWithVariations)
                {
                    chExportProductsWithVariations.Checked = true;
                }
                else
                {
                    chExportProductsWithVariations.Checked = false;
                }

                try
                {
                    // A failed variation field assignment is swallowed, and the combo keeps its
                    // previous selection.
                    cbExportProductVariationSourceField.SelectedValue = Parameters.ExportProductVariationSourceField;
                }
                catch (Exception)
                {                    
                }

                // Only 1 selects button 1 for attributes. The same rule applies to the variations
                // method right after it.
                if (Parameters.ExportProductAttributesMethod == 1)
                {
                    rbExportProductAttributesMethod1.Checked = true;
                }
                else
                {
                    rbExportProductAttributesMethod0.Checked = true;
                }

                if (Parameters.ExportProductVariationsMethod == 1)
                {
                    rbExportProductVariationsMethod1.Checked = true;
                }
                else
                {
                    rbExportProductVariationsMethod0.Checked = true;
                }


                tbExportProductVariationsFieldMask.Text = Parameters.ExportProductVariationsFieldMask;

                if (Parameters.ImportProductNameFormat == 1)
                {
                    rbImportProductNameFormat1.Checked = true;
                }
                else
                {
                    rbImportProductNameFormat0.Checked = true;
                }

                if (Parameters.UpdateProductCode == true)
                {
                    chUpdateProductCode.Checked = true;
                }
                else
                {
                    chUpdateProductCode.Checked = false;
                }

                if (Parameters.UpdateProductBarcode == true)
                {
                    chUpdateProductBarcode.Checked = true;
                }
                else
                {
                    chUpdateProductBarcode.Checked = false;
                }
                if (Parameters.UpdateProductSupplierCode == true)
                {
                    chUpdateProductSupplierCode.Checked = true;
                }
                else
                {
                    chUpdateProductSupplierCode.Checked = false;
                }
                if (Parameters.UpdateProductName == true)
                {
                    chUpdateProductName.Checked = true;
                }
                else
                {
                    chUpdateProductName.Checked = false;
                }
                if (Parameters.UpdateProductShortDescription == true)
                {
                    chUpdateProductShortDescription.Checked = true;
                }
                else
                {
                    chUpdateProductShortDescription.Checked = false;
                }

                if (Parameters.UpdateProductLongDescription == true)
                {
                    chUpdateProductLongDescription.Checked = true;
                }
                else
                {
                    chUpdateProductLongDescription.Checked = false;
                }
                if (Parameters.UpdateProductWeight == true)
                {
                    chUpdateProductWeight.Checked = true;
                }
                else
                {
                    chUpdateProductWeight.Checked = false;
                }
                if (Parameters.UpdateProductTaxRate == true)
                {
                    chUpdateProductTaxRate.Checked = true;
                }
                else
                {
                    chUpdateProductTaxRate.Checked = false;
                }
                if (Parameters.UpdateProductCategories == true)
                {
                    chUpdateProductCategories.Checked = true;
                }
                else
                {
                    chUpdateProductCategories.Checked = false;
                }

                if (Parameters.UpdateProductCustomData == true)
                {
                    chUpdateProductCustomData.Checked = true;
                }
                else
                {
                    chUpdateProductCustomData.Checked = false;
                }

                if (Parameters.UpdateProductStatus == true)
                {
                    chUpdateProductStatus.Checked = true;
                }
                else
                {
                    chUpdateProductStatus.Checked = false;
                }

                if (Parameters.UpdateProductProducerName == true)
                {
                    chUpdateProductProducerName.Checked = true;
                }
                else
                {
                    chUpdateProductProducerName.Checked = false;
                }                

                // The B2B options are loaded whether or not the B2B tab is shown, so their stored
                // values are kept in the controls either way.
                if (Parameters.B2BsendData == true)
                {
                    chB2BsendData.Checked = true;
                }
                else
                {
                    chB2BsendData.Checked = false;
                }
                if (Parameters.B2BsendPriceRules == true)
                {
                    chB2BsendPriceRules.Checked = true;
                }
                else
                {
                    chB2BsendPriceRules.Checked = false;
                }
                if (Parameters.B2BupdateCustomerGroup == true)
                {
                    chB2BupdateCustomerGroup.Checked = true;
                }
                else
                {
                    chB2BupdateCustomerGroup.Checked = false;
                }

                #region Customer

                // Codes 2 and 1 select their own buttons, and any other value selects customer
                // synchronization method 0.
                if (Parameters.CustomerSynchronizationMethod == 2)
                {
                    rbCustomerSynchronizationMethod2.Checked = true;
                }
                else if (Parameters.CustomerSynchronizationMethod == 1)
                {
                    rbCustomerSynchronizationMethod1.Checked = true;
                }
                else
                {
                    rbCustomerSynchronizationMethod0.Checked = true;
                }

                if (Parameters.B2BCreateCustomerAccounts == true)
                {
                    chB2BCreateCustomerAccounts.Checked = true;
                }
                else
                {
                    chB2BCreateCustomerAccounts.Checked = false;
                }

                // Only 1 selects account method 1. Every other stored value shows method 0.
                if (Parameters.B2BCreateCustomerAccountMethod == 1)
                {
                    rbB2BCreateCustomerAccountMethod1.Checked = true;
                }
                else
                {
                    rbB2BCreateCustomerAccountMethod0.Checked = true;
                }

                if (Parameters.B2BCreateCustomerAccountWithGroup == true)
                {
                    chB2BCreateCustomerAccountWithGroup.Checked = true;
                }
                else
                {
                    chB2BCreateCustomerAccountWithGroup.Checked = false;
                }

                // Not guarded: a stored filter field that cannot be assigned ends the load through
                // the outer catch.
                cbB2BCreateCustomerAccountFilterField.SelectedValue = Parameters.B2BCreateCustomerAccountFilterField;
                #endregion

                if (Parameters.B2BDocumentListUseFilter == true)
                {
                    chB2BDocumentListUseFilter.Checked = true;
                }
                else
                {
                    chB2BDocumentListUseFilter.Checked = false;
                }
                // The filter text is loaded even when its use flag is off. Whether it is shown is
                // decided later by B2BDocumentFilterVisibility.
                tbB2BDocumentListFilter.Text = Parameters.B2BDocumentListFilter;

                if (Parameters.B2BDocumentList2UseFilter == true)
                {
                    chB2BDocumentList2UseFilter.Checked = true;
                }
                else
                {
                    chB2BDocumentList2UseFilter.Checked = false;
                }
                tbB2BDocumentList2Filter.Text = Parameters.B2BDocumentList2Filter;
                
                if (Parameters.B2BSendDocumentBinary == true)
                {
                    chB2BSendDocumentBinary.Checked = true;
                }
                else
                {
                    chB2BSendDocumentBinary.Checked = false;
                }

                // The checked state is loaded even when the e-mail option was hidden at the start
                // because the delivery module is off.
                if (Parameters.B2BSendDocumentsByEmail == true)
                {
                    chB2BSendDocumentsByEmail.Checked = true;
                }
                else
                {
                    chB2BSendDocumentsByEmail.Checked = false;
                }

                // Also not guarded, so an exception here stops the load before the stock manager
                // options and the visibility helpers run.
                cbOrderTrackingNumberField.SelectedValue = Parameters.OrderTrackingNumberField;

                if (Parameters.UseStockManagerReservations == true)
                {
                    chUseStockManagerReservations.Checked = true;
                }
                else
                {
                    chUseStockManagerReservations.Checked = false;
                }

                if (Parameters.StockManagerSelectByMax == true)
                {
                    cbStockManagerSelectByMax.Checked = true;
                }
                else
                {
                    cbStockManagerSelectByMax.Checked = false;
                }

                // The visibility helpers run only after every control holds its stored value, so
                // anything they read from the controls reflects the loaded settings.
                ProductsSetVisibility();
                ProductExportCategoriesSetVisibility();
                ProductExportAttributesSetVisibility();
                PriceListSetVisibility();
                ProductVariationsSetVisibility();
                StockSetVisibility();
                B2BDocumentFilterVisibility();
                WarehouseListSetVisibility();

                // Set after the visibility helpers, so the price rules option ends up visible
                // exactly when ModuleB2BPriceRules is on.
                if (Parameters.ModuleB2BPriceRules)
                {
                    chB2BsendPriceRules.Visible = true;
                }
                else
                {
                    chB2BsendPriceRules.Visible = false;
                }

                // Reached only when no exception got past the inner guards. Failures swallowed by
                // those guards do not clear the flag.
                Initialized = true;
            }
            catch (Exception ex)
            {
                // The form stays open with the values loaded up to the failing step. The message
                // shows both the exception text and its stack trace.
                Initialized = false;
                MessageBox.Show("Błąd wczytywania parametrów.\r\n" + ex.Message + "\r\n" + ex.StackTrace);
            }
            #endregion
        }
        #endregion
    }
}
