namespace Taltanor.PluginOrderAutoExecution
{
    /// <summary>
    /// Document type constants handed to the document procedures (FData_Document.Type / SubType).
    /// </summary>
    public static class FMesLinkClass
    {
        public static class FDataTypes
        {
            public static class Document
            {
                public static class Types
                {
                    public const int FromWarehouse = 2;
                }

                public enum FromWarehouseSubTypes
                {
                    Reservation = 1
                }
            }
        }
    }
}
