/*
 * Sends product images waiting in the send buffer to the shop API, and runs only when
 * ProductSynchronizationMethod is 6. Two SQL connections are used: the first reads the pending
 * count and each batch list, and the second, while a batch reader is still open on the first,
 * loads each product's images and clears its buffer entry. For each buffered product it can first
 * ask the shop to remove existing images. It then converts every image to JPEG in a main size plus
 * each extra size in ProductImageParamsList and posts them one image per request. It recounts
 * after each batch and stops at zero; any exception is reported through RaiseError and makes the
 * method return false.
 */
using System;

namespace Taltanor.PluginPrestaShop
{
    public static partial class PluginPrestaShop
    {
        /// <summary>
        /// Eksport zdjęć dla produktu
        /// </summary>
        private static bool EksportujZdjecia()
        {
            // When the synchronization method is not 6, the method returns false at once and
            // leaves the shared progress fields untouched.
            if (ElneRio.Parameters.ProductSynchronizationMethod != 6) return false;

            // Resets the shared progress state. TotalCount stays 0 until the pending count is
            // known.
            CurrentTaskName = "Eksport zdjęć produktów";
            CurrentTask = 1;
            CurrentCount = 0;
            TotalCount = 0;

            // A SqlDataReader holds its connection until it is closed, so the per-product commands
            // need a second connection while the batch list is still being read.
            System.Data.SqlClient.SqlConnection sqlConnection1 = new System.Data.SqlClient.SqlConnection(ConnectionString);
            System.Data.SqlClient.SqlConnection sqlConnection2 = new System.Data.SqlClient.SqlConnection(ConnectionString);
            // Keeps the code of the last image read, so the error report in the catch block can
            // name the product that failed.
            string code = "";
            try
            {
                sqlConnection1.Open();
                sqlConnection2.Open();

                // Liczba rekordów do wysyłki
                System.Data.SqlClient.SqlCommand cmdImgCount = sqlConnection1.CreateCommand();
                cmdImgCount.CommandType = System.Data.CommandType.Text;
                // Counts only buffer rows of object type 120 for this source that also have a
                // product link for the same source. The outer loop uses this count to decide
                // whether another batch is needed.
                cmdImgCount.CommandText =
        "SELECT COUNT(*) ile " +
        "FROM dbo.yfi_SendBuffer " +
        "INNER JOIN dbo.yfi_ProductLinks ON pl_SystemProductId = sb_ObjectId " +
        "WHERE sb_SourceId = @sourceId AND sb_ObjectType = 120 AND pl_SourceId = @sourceId " +
        "";
                cmdImgCount.CommandTimeout = polecenieTimeout;
                cmdImgCount.Parameters.Add("@sourceId", System.Data.SqlDbType.Int);
                cmdImgCount.Parameters["@sourceId"].Value = SourceId;
                int iLiczbaDoWyslania = System.Convert.ToInt32(cmdImgCount.ExecuteScalar());

                // Pobranie danych do wysłania
                System.Data.SqlClient.SqlCommand cmdImgGetData = sqlConnection1.CreateCommand();
                // The procedure returns one batch with the columns objectType, objectId,
                // externalId and externalId2, which are read in the inner loop.
                cmdImgGetData.CommandType = System.Data.CommandType.StoredProcedure;
                cmdImgGetData.CommandText = "dbo.yfi_pImageExportSend";
                cmdImgGetData.CommandTimeout = polecenieTimeout;
                cmdImgGetData.Parameters.Add("@sourceId", System.Data.SqlDbType.Int);
                cmdImgGetData.Parameters.Add("@limit", System.Data.SqlDbType.Int);
                cmdImgGetData.Parameters.Add("@objectType", System.Data.SqlDbType.Int);
                cmdImgGetData.Parameters["@limit"].Value = 10; // Maksymalnie przesyłamy 10 rekordów na żądanie
                cmdImgGetData.Parameters["@sourceId"].Value = SourceId;
                cmdImgGetData.Parameters["@objectType"].Value = 120;

                // Wyczyszczenie danych
                System.Data.SqlClient.SqlCommand cmdImgClearBuffer = sqlConnection2.CreateCommand();
                // No CommandTimeout is set here, so the clear command uses the SqlCommand default
                // and not polecenieTimeout.
                cmdImgClearBuffer.CommandType = System.Data.CommandType.StoredProcedure;
                cmdImgClearBuffer.CommandText = "dbo.yfi_pImageExportClear";
                cmdImgClearBuffer.Parameters.Add("@sourceId", System.Data.SqlDbType.Int);
                cmdImgClearBuffer.Parameters.Add("@objectType", System.Data.SqlDbType.Int);
                cmdImgClearBuffer.Parameters.Add("@objectId", System.Data.SqlDbType.Int);
                cmdImgClearBuffer.Parameters["@sourceId"].Value = SourceId;

                // Odczyt zdjęć do wysłania
                System.Data.SqlClient.SqlCommand cmdImgGetImages = sqlConnection2.CreateCommand();
                cmdImgGetImages.CommandType = System.Data.CommandType.StoredProcedure;
                cmdImgGetImages.CommandText = "dbo.yfi_pImageExportImages";
                cmdImgGetImages.CommandTimeout = polecenieTimeout;
                cmdImgGetImages.Parameters.Add("@objectType", System.Data.SqlDbType.Int);
                cmdImgGetImages.Parameters.Add("@objectId", System.Data.SqlDbType.Int);
                cmdImgGetImages.Parameters.Add("@mainImageOnly", System.Data.SqlDbType.Bit);
                // False asks for every image of the object, not just the main one. Each returned
                // row becomes its own addProductImage request.
                cmdImgGetImages.Parameters["@mainImageOnly"].Value = false;

                TotalCount = iLiczbaDoWyslania;

                System.Data.SqlClient.SqlCommand cmdImgGetFolder = sqlConnection1.CreateCommand();
                cmdImgGetFolder.CommandType = System.Data.CommandType.Text;
                cmdImgGetFolder.CommandText =
                "SELECT TOP 1 w.WARTOSC " +
                "from INTERFIRMAPOZYCJA w " +
                "INNER JOIN POZYCJAKONFIG d ON w.ID_POZYCJI = d.ID_POZYCJI " +
                "WHERE d.kod like 'LokalSiecZdjecArt' " +
                "AND w.ID_FIRMY = @companyId" +
                "";
                cmdImgGetFolder.CommandTimeout = polecenieTimeout;
                cmdImgGetFolder.Parameters.Add("@companyId", System.Data.SqlDbType.Int);
                cmdImgGetFolder.Parameters["@companyId"].Value = CompanyId;
                // If no configuration row matches, the Directory.Exists check below fails, so only
                // images stored in the database can be sent.
                string localImages = System.Convert.ToString(cmdImgGetFolder.ExecuteScalar());

                // The loop keeps running while the recount at the end of each pass still finds
                // pending entries, so entries added during the export are picked up in a later
                // pass.
                while (iLiczbaDoWyslania > 0)
                {
                    // This reader stays open on sqlConnection1 for the whole batch. The count
                    // command on the same connection runs only after it is closed.
                    System.Data.SqlClient.SqlDataReader drImgList = cmdImgGetData.ExecuteReader();
                    while (drImgList.Read())
                    {
                        // Convert.ToInt32 throws on a database null. A null in any of these
                        // columns therefore ends the whole export through the outer catch.
                        int iObjectType = System.Convert.ToInt32(drImgList["objectType"]);
                        int iObjectId = System.Convert.ToInt32(drImgList["objectId"]);
                        int iExternalId = System.Convert.ToInt32(drImgList["externalId"]);
                        int iExternalId2 = System.Convert.ToInt32(drImgList["externalId2"]);


                        // Usuwamy dane w serwisie sklepu
                        if (ElneRio.Parameters.ExportImagesAllowDelete)
                        {

                            // Identifies the product by its shop id and its system id. This
                            // request carries no image data.
                            string strDeleteParameters = "params[productId]=" + iExternalId.ToString() + "&params[systemProductId]=" + iObjectId.ToString();

                            string strResponseStr = Taltanor.Http.FWebRequest.TaltanorApiPostRequest(ApiURL, ApiKey, "removeProductImage", strDeleteParameters, "");
                            // An empty response means the request produced no body. The HTTP
                            // layer's error text is kept instead, so the final error report has
                            // something to show.
                            if (strResponseStr.Equals(""))
                            {
                                LastWebResponse = Taltanor.Http.FWebRequest.GetErrors();
                            }
                            else
                            {
                                LastWebResponse = strResponseStr;
                            }

                            System.Xml.XmlDocument responseXml = new System.Xml.XmlDocument();
                            try
                            {
                                responseXml.LoadXml(strResponseStr);
                            }
                            catch (Exception eResponse)
                            {
                                // With ReportImageErrors set, an unparsable response aborts the
                                // export. Otherwise the error is noted and the empty document
                                // skips the success check below.
                                if (ElneRio.Parameters.ReportImageErrors)
                                {
                                    throw new Exception("Błąd synchronizacji. Nieprawidłowa odpowiedź serwera:\r\n" + strResponseStr + "\r\n\r\n");
                                }
                                else
                                {
                                    Bledy += "\r\nBłąd synchronizacji. Nieprawidłowa odpowiedź serwera.\r\n";
                                }
                            }
                            // The response must contain a success element whose text is exactly
                            // "true". The message element is read only when success is false.
                            if (responseXml.DocumentElement != null && !responseXml.DocumentElement["success"].InnerText.Equals("true"))
                            {
                                if (ElneRio.Parameters.ReportImageErrors)
                                {
                                    Bledy += "Remove product image: Invalid response";
                                    if (responseXml.DocumentElement["message"].InnerText.Length > 0)
                                    {
                                        Bledy += "\r\n" + responseXml.DocumentElement["message"].InnerText;
                                    }

                                    throw new Exception("Błąd synchronizacji. Nieprawidłowa odpowiedź serwera.");
                                }
                                else
                                {
                                    Bledy += "\r\nRemove product image. Błąd synchronizacji. Nieprawidłowa odpowiedź serwera.\r\n";
                                }
                            }
                        }


                        System.Text.StringBuilder sbImageParameters = new System.Text.StringBuilder();
                        // The object id and type are set again for every buffered product before
                        // the image reader is opened.
                        cmdImgGetImages.Parameters["@objectId"].Value = iObjectId;
                        cmdImgGetImages.Parameters["@objectType"].Value = iObjectType;
                        System.Data.SqlClient.SqlDataReader drImg = cmdImgGetImages.ExecuteReader();
                        while (drImg.Read())
                        {
                            code = drImg["code"].ToString();
                            bool imageAdded = false;
                            // A fresh builder is created for each image, because each image is
                            // posted in a separate request.
                            sbImageParameters = new System.Text.StringBuilder();
                            sbImageParameters.Append("&data[imageId]=" + drImg["imageId"].ToString());
                            sbImageParameters.Append("&data[productId]=" + iObjectId.ToString());
                            sbImageParameters.Append("&data[productExternalId]=" + iExternalId.ToString());
                            sbImageParameters.Append("&data[productVariationExternalId]=" + iExternalId2.ToString());
                            // The isMain flag is sent as 0 or 1.
                            sbImageParameters.Append("&data[isMain]=" + System.Convert.ToInt32(drImg["isMain"]).ToString());

                            try
                            {
                                byte[] sourceImageBytes = null;

                                // Image bytes stored in the database take priority. The file on
                                // disk is read only when this column is null.
                                if (drImg["image"].GetType() != typeof(System.DBNull))
                                {
                                    sourceImageBytes = (byte[])drImg["image"];
                                }


                                if (sourceImageBytes == null && System.IO.Directory.Exists(localImages))
                                {
                                    // For example, folder D:\img with code A1 and name x.jpg gives
                                    // the path D:\img\A1\x.jpg.
                                    string file = localImages + @"\" + drImg["code"].ToString() + @"\" + drImg["name"].ToString();

                                    if (System.IO.File.Exists(file))
                                    {
                                        // A read failure is swallowed, and the image is then
                                        // skipped as if it had no source.
                                        try
                                        {
                                            sourceImageBytes = System.IO.File.ReadAllBytes(file);
                                        }
                                        catch (Exception)
                                        {
                                        }
                                    }
                                }

                                // Without source bytes imageAdded stays false, so nothing is
                                // posted for this image. The buffer entry is still cleared later.
                                if (sourceImageBytes != null)
                                {


                                    int iImageParamsCount = 0;


                                    // The main image is fitted within the configured maximum width
                                    // and height, keeps its aspect ratio and is saved as JPEG at
                                    // quality 75.
                                    byte[] bImage = Taltanor.ImageTools.TaltanorImageConverter.ConvertFromBytes(sourceImageBytes, Taltanor.ImageTools.TaltanorImageConverter.ImageTypeJpeg, ElneRio.Parameters.ProductImageMaxWidth, ElneRio.Parameters.ProductImageMaxHeight, Taltanor.ImageTools.TaltanorImageConverter.ResizeModeMaintainRatio, 75);


                                    // A failed conversion aborts the export only when
                                    // ReportImageErrors is set. Otherwise the image is silently
                                    // left out.
                                    if (bImage == null)
                                    {
                                        if (ElneRio.Parameters.ReportImageErrors)
                                        {
                                            throw new Exception("Błąd przetwarzania zdjęcia towaru.\r\n" + Taltanor.ImageTools.TaltanorImageConverter.Errors + "\r\n");
                                        }
                                    }
                                    else
                                    {
                                        // Slot 0 with an empty name is the main image, and the
                                        // extra sizes below use their ImageParamsId as the slot.
                                        // The Base64 text is URL-encoded because its '+', '/' and
                                        // '=' characters would otherwise be altered in form data.
                                        // The md5 is computed over the JPEG bytes that are sent.
                                        sbImageParameters.Append("&data[image][0][name]=");
                                        sbImageParameters.Append("&data[image][0][binary]=");
                                        sbImageParameters.Append(System.Web.HttpUtility.UrlEncode(Convert.ToBase64String(bImage)));
                                        sbImageParameters.Append("&data[image][0][md5]=");
                                        sbImageParameters.Append(Taltanor.Startup.Md5.Hash(bImage));
                                        imageAdded = true;

                                        foreach (PSData_ImageParams imgParams in ProductImageParamsList)
                                        {
                                            // Each extra size is converted from the original bytes
                                            // in sourceImageBytes, not from the already resized main picture.
                                            // This keeps every size taken from the full-quality
                                            // source.
                                            bImage = Taltanor.ImageTools.TaltanorImageConverter.ConvertFromBytes(sourceImageBytes, Taltanor.ImageTools.TaltanorImageConverter.ImageTypeJpeg, imgParams.Width, imgParams.Heigth, Taltanor.ImageTools.TaltanorImageConverter.ResizeModeMaintainRatioAndSize, 75);

                                            // The name of each extra size is appended exactly as
                                            // stored in its parameters, without URL encoding.
                                            sbImageParameters.Append("&data[image][" + imgParams.ImageParamsId.ToString() + "][name]=" + imgParams.Name);
                                            sbImageParameters.Append("&data[image][" + imgParams.ImageParamsId.ToString() + "][binary]=");
                                            sbImageParameters.Append(System.Web.HttpUtility.UrlEncode(Convert.ToBase64String(bImage)));
                                            sbImageParameters.Append("&data[image][" + imgParams.ImageParamsId.ToString() + "][md5]=");
                                            sbImageParameters.Append(Taltanor.Startup.Md5.Hash(bImage));
                                            iImageParamsCount++;
                                        }
                                    }
                                }
                            }
                            catch (Exception eImage)
                            {
                                // With ReportImageErrors cleared, any failure while preparing this
                                // image drops that one image and the loop continues with the next
                                // row.
                                if (ElneRio.Parameters.ReportImageErrors)
                                {
                                    throw new Exception("Błąd przetwarzania zdjęcia towaru.\r\n" + Taltanor.ImageTools.TaltanorImageConverter.Errors + "\r\n");
                                }
                            }

                            string strParameters = "";
                            if (imageAdded)
                            {

                                #region Wysyłamy dane o zdjęciu
                                // All image fields travel in the last argument, which holds the
                                // form data built above.
                                string strResponseStr = Taltanor.Http.FWebRequest.TaltanorApiPostRequest(ApiURL, ApiKey, "addProductImage", strParameters, sbImageParameters.ToString());
                                LastWebResponse = strResponseStr;
                                System.Xml.XmlDocument responseXml = new System.Xml.XmlDocument();
                                try
                                {
                                    responseXml.LoadXml(strResponseStr);
                                }
                                catch (Exception eResponse)
                                {
                                    // Unlike removal, a failed add aborts the export whatever
                                    // ReportImageErrors is set to, both here and on a false
                                    // success flag.
                                    throw new Exception("Błąd synchronizacji. Nieprawidłowa odpowiedź serwera:\r\n" + strResponseStr + "\r\n\r\n");
                                }
                                // LoadXml has succeeded at this point, so the document has a root
                                // element. The success and message elements are expected under it.
                                if (!responseXml.DocumentElement["success"].InnerText.Equals("true"))
                                {
                                    Bledy += "Add product image: Invalid response";
                                    if (responseXml.DocumentElement["message"].InnerText.Length > 0)
                                    {
                                        Bledy += "\r\n" + responseXml.DocumentElement["message"].InnerText;
                                    }

                                    throw new Exception("Błąd synchronizacji. Nieprawidłowa odpowiedź serwera.");
                                }

                                #endregion
                            }
                        }
                        // Closing the image reader frees sqlConnection2 so the clear command below
                        // can run on it.
                        drImg.Close();
                        drImg.Dispose();

                        sbImageParameters = new System.Text.StringBuilder();

                        if (sqlConnection2.State != System.Data.ConnectionState.Open) sqlConnection2.Open();
                        cmdImgClearBuffer.Parameters["@objectType"].Value = iObjectType;
                        cmdImgClearBuffer.Parameters["@objectId"].Value = iObjectId;
                        // The buffer entry is cleared only after all of the product's images were
                        // handled without an exception. A product whose export aborts stays in the
                        // buffer for the next run.
                        cmdImgClearBuffer.ExecuteNonQuery();

                        CurrentCount++;
                        // Keeps TotalCount from falling below CurrentCount when more entries are
                        // processed than the first count found.
                        if (CurrentCount > TotalCount) TotalCount = CurrentCount;
                    }
                    drImgList.Close();
                    drImgList.Dispose();

                    if (sqlConnection1.State != System.Data.ConnectionState.Open) sqlConnection1.Open();
                    // The recount runs on sqlConnection1 only after the batch reader has been
                    // closed. A result of zero ends the loop.
                    iLiczbaDoWyslania = System.Convert.ToInt32(cmdImgCount.ExecuteScalar());
                }
            }
            catch (Exception er)
            {
                // The report includes the last image code read and the last web response, which
                // gives context for both SQL and API failures.
                RaiseError(ErrorLevel_Error, "Eksport zdjęć", "Kod produktu: " + code + "\r\n"
                    + er.Message + "\r\n" + er.Data.ToString()
                    + "\r\n" + LastWebResponse
                    );
                // This closes the connection early. Both connections are still disposed in the
                // finally block, whether the export succeeds or fails.
                if (sqlConnection1.State == System.Data.ConnectionState.Open) sqlConnection1.Close();
                return false;
            }
            finally
            {
                sqlConnection1.Dispose();
                sqlConnection2.Dispose();
            }
            // True is reached only after a recount has found no more pending entries.
            return true;
        }
    }
}
