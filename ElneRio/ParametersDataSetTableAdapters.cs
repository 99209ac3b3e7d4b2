using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;

namespace ElneRio.ParametersDataSetTableAdapters
{
    /// <summary>
    /// Common part of the table adapters: the connection to the database (its ConnectionString is
    /// set by the form that owns the adapter) and the fill itself.
    /// </summary>
    public class TableAdapterBase : Component
    {
        private SqlConnection connection;

        public TableAdapterBase()
        {
            ClearBeforeFill = true;
        }

        public bool ClearBeforeFill { get; set; }

        public SqlConnection Connection
        {
            get
            {
                if (connection == null)
                {
                    connection = new SqlConnection();
                }
                return connection;
            }
            set
            {
                connection = value;
            }
        }

        protected int Fill(DataTable dataTable, CommandType commandType, string commandText, params SqlParameter[] parameters)
        {
            SqlCommand command = new SqlCommand(commandText, Connection);
            command.CommandType = commandType;
            command.Parameters.AddRange(parameters);
            if (ClearBeforeFill)
            {
                dataTable.Clear();
            }
            // The adapter opens the connection for the fill and closes it again.
            SqlDataAdapter adapter = new SqlDataAdapter(command);
            return adapter.Fill(dataTable);
        }

        protected static SqlParameter IntParameter(string name, int value)
        {
            SqlParameter parameter = new SqlParameter(name, SqlDbType.Int);
            parameter.Value = value;
            return parameter;
        }
    }

    #region Pola (listy nazw kolumn)

    public class PolaTowaruWariantyTableAdapter : TableAdapterBase
    {
        public int Fill(ParametersDataSet.PolaTowaruWariantyDataTable dataTable)
        {
            return Fill(dataTable, CommandType.Text,
                "SELECT [value], [display] FROM (VALUES ('(brak)', '(brak)'), "
                + "('Pole1', 'Pole 1'), ('Pole2', 'Pole 2'), ('Pole3', 'Pole 3'), ('Pole4', 'Pole 4'), ('Pole5', 'Pole 5'), "
                + "('Pole6', 'Pole 6'), ('Pole7', 'Pole 7'), ('Pole8', 'Pole 8'), ('Pole9', 'Pole 9'), ('Pole10', 'Pole 10')) AS p([value], [display])");
        }
    }

    public class PolaDodatkoweKontrahentowTableAdapter : TableAdapterBase
    {
        public int Fill(ParametersDataSet.PolaDodatkoweKontrahentowDataTable dataTable)
        {
            return Fill(dataTable, CommandType.Text,
                "SELECT [value], [display] FROM (VALUES ('(brak)', '(brak)'), "
                + "('POLE1', 'Pole 1'), ('POLE2', 'Pole 2'), ('POLE3', 'Pole 3'), ('POLE4', 'Pole 4'), ('POLE5', 'Pole 5'), "
                + "('POLE6', 'Pole 6'), ('POLE7', 'Pole 7'), ('POLE8', 'Pole 8'), ('POLE9', 'Pole 9'), ('POLE10', 'Pole 10')) AS p([value], [display])");
        }
    }

    public class PolaKryteriumEksportuTableAdapter : TableAdapterBase
    {
        public int Fill(ParametersDataSet.PolaKryteriumEksportuDataTable dataTable)
        {
            return Fill(dataTable, CommandType.Text,
                "SELECT [value], [display] FROM (VALUES "
                + "('AKTYWNY_DLA_SYS_ZEW', N'Aktywny dla systemów zewnętrznych'), "
                + "('DOSTEPNY_W_SKLEPIE_INTER', N'Dostępny w sklepie internetowym'), "
                + "('DOSTEPNY_W_SKLEPIE_INTER_2', N'Dostępny w sklepie internetowym 2'), "
                + "('DOSTEPNY_W_SKLEPIE_INTER_3', N'Dostępny w sklepie internetowym 3'), "
                + "('DOSTEPNY_W_AUKCJACH', N'Dostępny w aukcjach')) AS p([value], [display])");
        }
    }

    public class PolaDokumentuListPrzewozowyTableAdapter : TableAdapterBase
    {
        public int Fill(ParametersDataSet.PolaDokumentuListPrzewozowyDataTable dataTable)
        {
            return Fill(dataTable, CommandType.Text,
                "SELECT [value], [display] FROM (VALUES ('(brak)', '(brak)'), ('UWAGI', 'Uwagi'), "
                + "('POLE1', 'Pole 1'), ('POLE2', 'Pole 2'), ('POLE3', 'Pole 3'), ('POLE4', 'Pole 4'), ('POLE5', 'Pole 5'), "
                + "('POLE6', 'Pole 6'), ('POLE7', 'Pole 7'), ('POLE8', 'Pole 8'), ('POLE9', 'Pole 9'), ('POLE10', 'Pole 10')) AS p([value], [display])");
        }
    }

    public class PolaProduktuDoSklepuTableAdapter : TableAdapterBase
    {
        public int Fill(ParametersDataSet.PolaProduktuDoSklepuDataTable dataTable)
        {
            return Fill(dataTable, CommandType.Text,
                "SELECT [value], [display] FROM (VALUES ('(brak)', '(brak)'), "
                + "('INDEKS_KATALOGOWY', 'Indeks katalogowy'), ('INDEKS_HANDLOWY', 'Indeks handlowy'), "
                + "('INDEKS_PRODUCENTA', 'Indeks producenta'), ('KOD_KRESKOWY', 'Kod kreskowy'), "
                + "('NAZWA', 'Nazwa'), ('NAZWA2', 'Nazwa 2'), ('OPIS', 'Opis'), ('UWAGI', 'Uwagi'), "
                + "('POLE1', 'Pole 1'), ('POLE2', 'Pole 2'), ('POLE3', 'Pole 3'), ('POLE4', 'Pole 4'), ('POLE5', 'Pole 5'), "
                + "('POLE6', 'Pole 6'), ('POLE7', 'Pole 7'), ('POLE8', 'Pole 8'), ('POLE9', 'Pole 9'), ('POLE10', 'Pole 10')) AS p([value], [display])");
        }
    }

    public class PolaDodatkoweTowarowTableAdapter : TableAdapterBase
    {
        public int Fill(ParametersDataSet.PolaDodatkoweTowarowDataTable dataTable)
        {
            return Fill(dataTable, CommandType.Text,
                "SELECT [value], [display] FROM (VALUES ('(brak)', '(brak)'), "
                + "('POLE1', 'Pole 1'), ('POLE2', 'Pole 2'), ('POLE3', 'Pole 3'), ('POLE4', 'Pole 4'), ('POLE5', 'Pole 5'), "
                + "('POLE6', 'Pole 6'), ('POLE7', 'Pole 7'), ('POLE8', 'Pole 8'), ('POLE9', 'Pole 9'), ('POLE10', 'Pole 10')) AS p([value], [display])");
        }
    }

    public class PolaNazwaTowaruWfmagTableAdapter : TableAdapterBase
    {
        public int Fill(ParametersDataSet.PolaNazwaTowaruWfmagDataTable dataTable)
        {
            return Fill(dataTable, CommandType.Text,
                "SELECT [value], [display] FROM (VALUES ('NAZWA', 'Nazwa'), ('NAZWA2', 'Nazwa 2'), "
                + "('NAZWA_ORYG', 'Nazwa oryginalna'), ('NAZWA_CALA', N'Nazwa pełna'), "
                + "('POLE1', 'Pole 1'), ('POLE2', 'Pole 2'), ('POLE3', 'Pole 3'), ('POLE4', 'Pole 4'), ('POLE5', 'Pole 5'), "
                + "('POLE6', 'Pole 6'), ('POLE7', 'Pole 7'), ('POLE8', 'Pole 8'), ('POLE9', 'Pole 9'), ('POLE10', 'Pole 10')) AS p([value], [display])");
        }
    }

    public class PolaTowarowSklepTableAdapter : TableAdapterBase
    {
        public int Fill(ParametersDataSet.PolaTowarowSklepDataTable dataTable)
        {
            return Fill(dataTable, CommandType.Text,
                "SELECT [value], [display] FROM (VALUES ('oi_ProductCode', 'Kod produktu'), "
                + "('oi_ProductBarCode', 'Kod kreskowy'), ('oi_ProductProducerCode', 'Kod producenta'), "
                + "('oi_ProductSupplierCode', 'Kod dostawcy')) AS p([value], [display])");
        }
    }

    public class PolaTowarowWfmagTableAdapter : TableAdapterBase
    {
        public int Fill(ParametersDataSet.PolaTowarowWfmagDataTable dataTable)
        {
            return Fill(dataTable, CommandType.Text,
                "SELECT [value], [display] FROM (VALUES ('INDEKS_KATALOGOWY', 'Indeks katalogowy'), "
                + "('INDEKS_HANDLOWY', 'Indeks handlowy'), ('INDEKS_PRODUCENTA', 'Indeks producenta'), ('KOD_KRESKOWY', 'Kod kreskowy'), "
                + "('POLE1', 'Pole 1'), ('POLE2', 'Pole 2'), ('POLE3', 'Pole 3'), ('POLE4', 'Pole 4'), ('POLE5', 'Pole 5'), "
                + "('POLE6', 'Pole 6'), ('POLE7', 'Pole 7'), ('POLE8', 'Pole 8'), ('POLE9', 'Pole 9'), ('POLE10', 'Pole 10')) AS p([value], [display])");
        }
    }

    #endregion

    #region Kartoteki WF-MAG firmy

    public class GRUPA_KONTRAHENTATableAdapter : TableAdapterBase
    {
        public int Fill(ParametersDataSet.GRUPA_KONTRAHENTADataTable dataTable, int companyId)
        {
            return Fill(dataTable, CommandType.Text,
                "SELECT [value] = CAST(ID_GRUPY AS int), [display] = NAZWA FROM dbo.GRUPA_KONTRAHENTA WHERE ID_FIRMY = @companyId ORDER BY NAZWA",
                IntParameter("@companyId", companyId));
        }
    }

    public class KLASYFIKACJA_KONTRAHENTATableAdapter : TableAdapterBase
    {
        public int Fill(ParametersDataSet.KLASYFIKACJA_KONTRAHENTADataTable dataTable, int companyId)
        {
            return Fill(dataTable, CommandType.Text,
                "SELECT [value] = CAST(ID_KLASYFIKACJI AS int), [display] = NAZWA FROM dbo.KLASYFIKACJA_KONTRAHENTA WHERE ID_FIRMY = @companyId ORDER BY NAZWA",
                IntParameter("@companyId", companyId));
        }
    }

    public class PRACOWNIKTableAdapter : TableAdapterBase
    {
        public int Fill(ParametersDataSet.PRACOWNIKDataTable dataTable, int companyId)
        {
            return Fill(dataTable, CommandType.Text,
                "SELECT [value] = CAST(ID_PRACOWNIKA AS int), [display] = LTRIM(ISNULL(NAZWISKO, '') + ' ' + ISNULL(IMIE_1, '')) "
                + "FROM dbo.PRACOWNIK WHERE ID_FIRMY = @companyId ORDER BY NAZWISKO, IMIE_1",
                IntParameter("@companyId", companyId));
        }
    }

    public class KATEGORIA_ARTYKULUTableAdapter : TableAdapterBase
    {
        public int Fill(ParametersDataSet.KATEGORIA_ARTYKULUDataTable dataTable, int companyId)
        {
            // Categories belong to a warehouse; the company is reached through MAGAZYN.
            return Fill(dataTable, CommandType.Text,
                "SELECT [value] = 0, [display] = '(brak)' UNION ALL "
                + "SELECT [value] = CAST(k.ID_KATEGORII AS int), [display] = k.NAZWA + ' (' + m.SYMBOL + ')' "
                + "FROM dbo.KATEGORIA_ARTYKULU k INNER JOIN dbo.MAGAZYN m ON k.ID_MAGAZYNU = m.ID_MAGAZYNU WHERE m.ID_FIRMY = @companyId",
                IntParameter("@companyId", companyId));
        }
    }

    public class OrderDeliveryMethodListTableAdapter : TableAdapterBase
    {
        public int Fill(ParametersDataSet.OrderDeliveryMethodListDataTable dataTable, int companyId)
        {
            return Fill(dataTable, CommandType.Text,
                "SELECT [value] = 0, [display] = '(brak)' UNION ALL "
                + "SELECT [value] = CAST(ID_FORMY_DOSTAWY AS int), [display] = NAZWA FROM dbo.FORMA_DOSTAWY WHERE ID_FIRMY = @companyId",
                IntParameter("@companyId", companyId));
        }
    }

    public class FormyPlatnosciTableAdapter : TableAdapterBase
    {
        public int Fill(ParametersDataSet.FormyPlatnosciDataTable dataTable, int companyId)
        {
            return Fill(dataTable, CommandType.Text,
                "SELECT [id] = 0, [nazwa] = '(brak)' UNION ALL "
                + "SELECT [id] = CAST(ID_FORMY AS int), [nazwa] = NAZWA FROM dbo.FORMA_PLATNOSCI WHERE ID_FIRMY = @companyId",
                IntParameter("@companyId", companyId));
        }
    }

    public class PriceListTableAdapter : TableAdapterBase
    {
        public int Fill(ParametersDataSet.PriceListDataTable dataTable, int companyId)
        {
            return Fill(dataTable, CommandType.Text,
                "SELECT [id] = CAST(ID_CENY AS int), [nazwa] = NAZWA FROM dbo.CENA WHERE ID_FIRMY = @companyId ORDER BY KOLEJNOSC, ID_CENY",
                IntParameter("@companyId", companyId));
        }
    }

    public class SpecialPriceLevelListTableAdapter : TableAdapterBase
    {
        public int Fill(ParametersDataSet.SpecialPriceLevelListDataTable dataTable, int companyId)
        {
            return Fill(dataTable, CommandType.Text,
                "SELECT [id] = 0, [nazwa] = '(brak)' UNION ALL "
                + "SELECT [id] = CAST(ID_CENY AS int), [nazwa] = NAZWA FROM dbo.CENA WHERE ID_FIRMY = @companyId",
                IntParameter("@companyId", companyId));
        }
    }

    public class WarehouseListTableAdapter : TableAdapterBase
    {
        public int Fill(ParametersDataSet.WarehouseListDataTable dataTable, int companyId)
        {
            return Fill(dataTable, CommandType.Text,
                "SELECT [id] = CAST(ID_MAGAZYNU AS int), [nazwa] = SYMBOL + ' - ' + NAZWA FROM dbo.MAGAZYN WHERE ID_FIRMY = @companyId ORDER BY SYMBOL",
                IntParameter("@companyId", companyId));
        }
    }

    public class TowarUslugaTableAdapter : TableAdapterBase
    {
        public int Fill(ParametersDataSet.TowarUslugaDataTable dataTable, int companyId)
        {
            return Fill(dataTable, CommandType.Text,
                "SELECT [id] = 0, [nazwa] = '(brak)' UNION ALL "
                + "SELECT [id] = CAST(a.ID_ARTYKULU AS int), [nazwa] = a.INDEKS_KATALOGOWY + ' - ' + a.NAZWA + ' (' + m.SYMBOL + ')' "
                + "FROM dbo.ARTYKUL a INNER JOIN dbo.MAGAZYN m ON a.ID_MAGAZYNU = m.ID_MAGAZYNU WHERE m.ID_FIRMY = @companyId",
                IntParameter("@companyId", companyId));
        }
    }

    public class KosztySposobyDostawyTableAdapter : TableAdapterBase
    {
        public int Fill(ParametersDataSet.KosztySposobyDostawyDataTable dataTable, int companyId)
        {
            return Fill(dataTable, CommandType.Text,
                "SELECT [id] = 0, [nazwa] = '(brak)' UNION ALL "
                + "SELECT [id] = CAST(a.ID_ARTYKULU AS int), [nazwa] = a.INDEKS_KATALOGOWY + ' - ' + a.NAZWA + ' (' + m.SYMBOL + ')' "
                + "FROM dbo.ARTYKUL a INNER JOIN dbo.MAGAZYN m ON a.ID_MAGAZYNU = m.ID_MAGAZYNU WHERE m.ID_FIRMY = @companyId",
                IntParameter("@companyId", companyId));
        }
    }

    #endregion

    #region Listy stałe i listy sklepu

    public class unitOfMeasureTypeListTableAdapter : TableAdapterBase
    {
        public int Fill(ParametersDataSet.unitOfMeasureTypeListDataTable dataTable)
        {
            // 1 leaves quantities in the base unit, 2 restates them in the sale unit, 3 in the
            // reference unit (see the product export and update in PluginPrestaShop).
            return Fill(dataTable, CommandType.Text,
                "SELECT [id], [name] FROM (VALUES (1, N'jednostka podstawowa'), (2, N'jednostka sprzedaży'), "
                + "(3, N'jednostka referencyjna')) AS u([id], [name])");
        }
    }

    public class priceGroupListTableAdapter : TableAdapterBase
    {
        public int Fill(ParametersDataSet.priceGroupListDataTable dataTable)
        {
            // The form replaces these rows with the shop price groups.
            return Fill(dataTable, CommandType.Text, "SELECT [id] = 0, [name] = '-- brak --'");
        }
    }

    public class statusListTableAdapter : TableAdapterBase
    {
    }

    #endregion

    #region Listy parametrów źródła

    public class OrderStatusTranslationListTableAdapter : TableAdapterBase
    {
        public int Fill(ParametersDataSet.OrderStatusTranslationListDataTable dataTable, int sourceId)
        {
            return Fill(dataTable, CommandType.StoredProcedure, "dbo.yfi_pOrderStatusTranslationList",
                IntParameter("@sourceId", sourceId));
        }
    }

    public class ParametersPaymentFormListTableAdapter : TableAdapterBase
    {
        public int Fill(ParametersDataSet.ParametersPaymentFormListDataTable dataTable, int sourceId, int shopId)
        {
            return Fill(dataTable, CommandType.StoredProcedure, "dbo.yfi_pParametersPaymentFormList",
                IntParameter("@sourceId", sourceId), IntParameter("@shopId", shopId));
        }
    }

    public class ParametersDeliveryFormListTableAdapter : TableAdapterBase
    {
        public int Fill(ParametersDataSet.ParametersDeliveryFormListDataTable dataTable, int sourceId, int shopId)
        {
            return Fill(dataTable, CommandType.StoredProcedure, "dbo.yfi_pParametersDeliveryFormList",
                IntParameter("@sourceId", sourceId), IntParameter("@shopId", shopId));
        }
    }

    public class ParametersDeliveryForm2ListTableAdapter : TableAdapterBase
    {
        public int Fill(ParametersDataSet.ParametersDeliveryForm2ListDataTable dataTable, int sourceId, int shopId)
        {
            return Fill(dataTable, CommandType.StoredProcedure, "dbo.yfi_pParametersDeliveryForm2List",
                IntParameter("@sourceId", sourceId), IntParameter("@shopId", shopId));
        }
    }

    public class ParametersPriceLevelListTableAdapter : TableAdapterBase
    {
        public int Fill(ParametersDataSet.ParametersPriceLevelListDataTable dataTable, int sourceId, int shopId, int companyId)
        {
            return Fill(dataTable, CommandType.StoredProcedure, "dbo.yfi_pParametersPriceLevelList",
                IntParameter("@sourceId", sourceId), IntParameter("@shopId", shopId), IntParameter("@companyId", companyId));
        }
    }

    public class ParametersWarehouseListTableAdapter : TableAdapterBase
    {
        public int Fill(ParametersDataSet.ParametersWarehouseListDataTable dataTable, int sourceId, int shopId, int companyId)
        {
            return Fill(dataTable, CommandType.StoredProcedure, "dbo.yfi_pParametersWarehouseList",
                IntParameter("@sourceId", sourceId), IntParameter("@shopId", shopId), IntParameter("@companyId", companyId));
        }
    }

    public class ParametersStockManagerWarehousesConfigTableAdapter : TableAdapterBase
    {
        public int Fill(ParametersDataSet.ParametersStockManagerWarehousesConfigDataTable dataTable, int sourceId, int shopId, int companyId)
        {
            return Fill(dataTable, CommandType.StoredProcedure, "dbo.yfi_pParametersStockManagerWarehousesConfig",
                IntParameter("@sourceId", sourceId), IntParameter("@shopId", shopId), IntParameter("@companyId", companyId));
        }
    }

    public class ProductLinksListTableAdapter : TableAdapterBase
    {
        public int Fill(ParametersDataSet.ProductLinksListDataTable dataTable, int sourceId, int resultPerPage, int currentPage)
        {
            // Same procedure and parameters as the CSV export in ProductLinksManagement.
            return Fill(dataTable, CommandType.StoredProcedure, "dbo.yfi_pProductLinksList",
                IntParameter("@sourceId", sourceId), IntParameter("@pageSize", resultPerPage), IntParameter("@pageNumber", currentPage));
        }
    }

    #endregion
}
