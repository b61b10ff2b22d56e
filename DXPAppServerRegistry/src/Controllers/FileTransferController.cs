/*
 * Takes uploaded content over HTTP POST, either as the single file of a multipart request or as
 * the raw request body, and passes that stream to an AppRegistryManager built from the caller's
 * session id. Both actions give back the object guid on success and a plain text message
 * otherwise. That includes the message of any exception thrown while publishing, so callers must
 * inspect the returned string rather than rely on the HTTP status.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web.Mvc;
using DXPAppServerRegistry.Models;
using NLog;

namespace DXPAppServerRegistry.Controllers
{
    public class FileTransferController : Controller
    {
        /// <summary>
        /// One logger shared by all controller instances, used only for debug traces of incoming
        /// uploads.
        /// </summary>
        private static Logger logger = LogManager.GetCurrentClassLogger();

        [HttpPost]
        public String Upload(string SessionID, string ObjectGuid)
        {
            Stream inputStream;
            int contentLength;

            // Any content type beginning with "multipart/" (for example "multipart/form-data")
            // reads from the posted files; every other type treats the whole request body as the
            // payload.
            if (Request.ContentType.StartsWith("multipart/", StringComparison.InvariantCultureIgnoreCase))
            {
                // A multipart request must carry exactly one file: zero or two or more files are
                // rejected before anything is logged or stored.
                if (Request.Files.Count == 0) { return "There are no files in multipart request"; }
                if (Request.Files.Count > 1) { return "Too many files in multipart request"; }
                inputStream = Request.Files[0].InputStream;
                contentLength = Request.Files[0].ContentLength;
            }
            else
            {
                inputStream = Request.InputStream;
                contentLength = Request.ContentLength;
            }

            logger.Debug("Upload: ObjectGuid = {0}, ContentType = {1}, contentLength = {2}", ObjectGuid, Request.ContentType, contentLength);

            // The declared length is compared with the stream's actual length, and a mismatch
            // stops the upload before the manager is created.
            if (contentLength != inputStream.Length)
            {
                return "Content length not equal data length.";
            }

            try
            {
                // The manager is created per request from the session id, so failures while
                // building it are also caught below and returned as text.
                AppRegistryManager manager = new AppRegistryManager(SessionID);
                manager.PublishProductBinary(ObjectGuid, inputStream);
                return ObjectGuid;
            }
            catch (Exception ex)
            {
                // The exception text becomes the response body, so an error and a guid arrive in
                // the same form.
                return ex.Message;
            }
        }

        /// <summary>
        /// Upload Product resource
        /// </summary>
        /// <param name="ObjectGuid">Product Version Guid</param> 
        /// <param name="Mode">Adding or replacing resource.
        /// Maybe "Add" or "Replace".
        /// "Replace" will delete the old resource before adding the new one.
        /// </param>
        [HttpPost]
        public String UploadResource(string SessionID, string ObjectGuid, string FileName, string Type, string Desc, string ResourceGUID, string Mode = "Add")
        {
            Stream inputStream;
            int contentLength;

            if (Request.ContentType.StartsWith("multipart/", StringComparison.InvariantCultureIgnoreCase))
            {
                if (Request.Files.Count == 0) { return "There are no files in multipart request"; }
                if (Request.Files.Count > 1) { return "Too many files in multipart request"; }
                inputStream = Request.Files[0].InputStream;
                contentLength = Request.Files[0].ContentLength;
            }
            else
            {
                inputStream = Request.InputStream;
                contentLength = Request.ContentLength;
            }

            logger.Debug("UploadResource: ObjectGuid = {0}, ResourceGUID = {1}, ContentType = {2}, contentLength = {3}", ObjectGuid, ResourceGUID, Request.ContentType, contentLength);
            if (contentLength != inputStream.Length)
            {
                return "Content length not equal data length.";
            }

            // The file name is required, but the description and resource guid are passed on
            // unchecked.
            if (String.IsNullOrEmpty(FileName))
            {
                return "Filename does not set.";
            }

            if (String.IsNullOrEmpty(Type))
            {
                Type = "image"; // Default
            }

            try
            {
                AppRegistryManager manager = new AppRegistryManager(SessionID);
                ASR_ProductResource newResource = new ASR_ProductResource();
                // Only the stored version guid is upper-cased; the value returned to the caller
                // keeps its original casing.
                newResource.ProductVersionGuid = ObjectGuid.ToUpper();
                newResource.MediaType = Type;
                newResource.Description = Desc;

                // The comparison is exact and case-sensitive, so any value other than "Add",
                // including "add" or null, deletes ResourceGUID before the new resource is added.
                if (Mode != "Add")
                {
                    manager.DeleteProductResource(ResourceGUID);
                }

                manager.AddProductResource(newResource, inputStream, FileName);

                return ObjectGuid;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

    }
}
