// STAND-IN: a small HTTP server standing in for the vault's file service and the licence server (which
// always refuses), neither of which can be had here. It serves, from the STANDIN database that the SDK
// stand-in (stubs/Melnotro.Sdk.DxpAppServer) writes:
//   GET  <vault url>/Image/<escaped key>                       -> the stored image bytes
//   GET  <vault url>/Download/<file>?RevisionGUID=<GUID>       -> the revision's released archive
//   PUT  <vault url>/UploadImage?sessionhandle=<s>&key=<k>     -> stores the body as image <k>, answers "OK"
//   *    /license...                                            -> licence-server SOAP endpoint (HandleLicense), always refusing
// "<vault url>" is any path prefix (the registry's VaultServiceURL is http://127.0.0.1:8091/vault).
//
// Start: mono StandInServer.exe [prefix]   (default prefix http://127.0.0.1:8091/)
using System;
using System.Collections.Specialized;
using System.Net;
using System.Text;
using System.Threading;
using System.Web;
using Melnotro.Sdk.DxpAppServer;

namespace StandInServer
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            string prefix = args.Length > 0 ? args[0] : "http://127.0.0.1:8091/";
            if (!prefix.EndsWith("/"))
            {
                prefix += "/";
            }

            // Fails early when the configuration or the database is missing.
            using (var db = StandInDatabase.Open())
            {
                db.Scalar("SELECT COUNT(*) FROM `VAULT_INFO`");
            }

            var listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            Log("listening on " + prefix);

            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (HttpListenerException e)
                {
                    Log("listener stopped: " + e.Message);
                    break;
                }
                ThreadPool.QueueUserWorkItem(_ => Handle(context));
            }
            return 0;
        }

        private static void Handle(HttpListenerContext context)
        {
            var request = context.Request;
            var response = context.Response;
            string rawUrl = request.RawUrl ?? "/";
            int queryStart = rawUrl.IndexOf('?');
            string rawPath = queryStart < 0 ? rawUrl : rawUrl.Substring(0, queryStart);
            NameValueCollection query = HttpUtility.ParseQueryString(queryStart < 0 ? "" : rawUrl.Substring(queryStart + 1));

            try
            {
                if (rawPath.Equals("/license", StringComparison.OrdinalIgnoreCase) ||
                    rawPath.StartsWith("/license/", StringComparison.OrdinalIgnoreCase))
                {
                    HandleLicense(context);
                }
                else if (rawPath.EndsWith("/UploadImage", StringComparison.OrdinalIgnoreCase))
                {
                    UploadImage(request, response, query);
                }
                else if (rawPath.IndexOf("/Image/", StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    int at = rawPath.IndexOf("/Image/", StringComparison.OrdinalIgnoreCase);
                    GetImage(response, Uri.UnescapeDataString(rawPath.Substring(at + "/Image/".Length)));
                }
                else if (rawPath.IndexOf("/Download/", StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    GetPackage(response, query["RevisionGUID"]);
                }
                else
                {
                    Text(response, 404, "Not found: " + rawPath);
                }
            }
            catch (Exception e)
            {
                Log("error on " + request.HttpMethod + " " + rawPath + ": " + e);
                try { Text(response, 500, e.Message); } catch { }
            }
            finally
            {
                Log(request.HttpMethod + " " + rawPath + " -> " + response.StatusCode);
                try { response.Close(); } catch { }
            }
        }

        // ------------------------------------------------------------------ licence server

        /// <summary>
        /// LICENCE-SERVER STAND-IN: the SOAP 1.1 endpoint at /license always refuses. ValidateSession
        /// answers false; every other operation (Login, GetLIC_Licenses, ...) answers a WebResult
        /// with Success false and the refusal as its Message.
        /// </summary>
        private static void HandleLicense(HttpListenerContext context)
        {
            string operation = (context.Request.Headers["SOAPAction"] ?? "").Trim('"');
            operation = operation.Substring(operation.LastIndexOf('/') + 1);
            if (operation.Length == 0)
            {
                Text(context.Response, 400, "A SOAPAction header is required.");
                return;
            }
            const string refusal = "The licence server refuses every request (stand-in).";
            string result = operation == "ValidateSession"
                ? "<Success>false</Success>"
                : "<WebResult xmlns:a=\"http://schemas.datacontract.org/2004/07/Melnotro.API\">" +
                  "<a:Message>" + refusal + "</a:Message><a:Success>false</a:Success></WebResult>";
            context.Response.ContentType = "text/xml; charset=utf-8";
            byte[] body = Encoding.UTF8.GetBytes(
                "<s:Envelope xmlns:s=\"http://schemas.xmlsoap.org/soap/envelope/\"><s:Body>" +
                "<" + operation + "Response xmlns=\"http://tempuri.org/\"><Message>" + refusal + "</Message>" + result +
                "</" + operation + "Response></s:Body></s:Envelope>");
            context.Response.OutputStream.Write(body, 0, body.Length);
        }

        // ------------------------------------------------------------------ vault files

        private static void UploadImage(HttpListenerRequest request, HttpListenerResponse response, NameValueCollection query)
        {
            string session = query["sessionhandle"];
            string key = query["key"];
            if (string.IsNullOrEmpty(key))
            {
                Text(response, 400, "A key is required.");
                return;
            }

            using (var db = StandInDatabase.Open(true))
            {
                string user = db.UserOfSession(session);
                if (user == null)
                {
                    Text(response, 403, "Invalid session.");
                    return;
                }

                var previous = db.Scalar("SELECT `FILEID` FROM `VAULT_IMAGES` WHERE `IMAGEKEY` = @k", "@k", key) as string;
                string fileId = db.StoreFile(request.InputStream, key);
                if (db.FileLength(fileId) == 0)
                {
                    Text(response, 400, "The image body is empty.");
                    return; // rolled back
                }
                if (previous != null)
                {
                    db.Execute("DELETE FROM `VAULT_IMAGES` WHERE `IMAGEKEY` = @k", "@k", key);
                    db.DeleteFile(previous);
                }
                db.Execute("INSERT INTO `VAULT_IMAGES` (`IMAGEKEY`, `FILEID`, `UPLOADEDBYGUID`, `UPLOADEDAT`) " +
                           "VALUES (@k, @f, @u, UTC_TIMESTAMP())",
                           "@k", key, "@f", fileId, "@u", user);
                db.Commit();
            }
            Text(response, 200, "OK");
        }

        private static void GetImage(HttpListenerResponse response, string key)
        {
            using (var db = StandInDatabase.Open())
            {
                var fileId = db.Scalar("SELECT `FILEID` FROM `VAULT_IMAGES` WHERE `IMAGEKEY` = @k", "@k", key) as string;
                if (fileId == null)
                {
                    Text(response, 404, "No image with key " + key);
                    return;
                }
                SendFile(db, response, fileId, "application/octet-stream");
            }
        }

        private static void GetPackage(HttpListenerResponse response, string revisionGuid)
        {
            if (string.IsNullOrEmpty(revisionGuid))
            {
                Text(response, 400, "RevisionGUID is required.");
                return;
            }
            using (var db = StandInDatabase.Open())
            {
                var fileId = db.Scalar("SELECT `FILEID` FROM `VAULT_RELEASES` WHERE `ITEMREVISIONGUID` = @r",
                                       "@r", StandInDatabase.Upper(revisionGuid)) as string;
                if (fileId == null)
                {
                    Text(response, 404, "Revision " + revisionGuid + " has no released package.");
                    return;
                }
                SendFile(db, response, fileId, "application/zip");
            }
        }

        private static void SendFile(StandInDatabase db, HttpListenerResponse response, string fileId, string contentType)
        {
            long length = db.FileLength(fileId);
            if (length < 0)
            {
                Text(response, 404, "Stored file missing.");
                return;
            }
            response.StatusCode = 200;
            response.ContentType = contentType;
            response.ContentLength64 = length;
            db.CopyFileTo(fileId, response.OutputStream);
        }

        // ------------------------------------------------------------------ helpers

        private static void Text(HttpListenerResponse response, int status, string text)
        {
            byte[] body = Encoding.UTF8.GetBytes(text);
            response.StatusCode = status;
            response.ContentType = "text/plain; charset=utf-8";
            response.ContentLength64 = body.Length;
            response.OutputStream.Write(body, 0, body.Length);
        }

        private static void Log(string message)
        {
            Console.WriteLine(DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss") + " StandInServer: " + message);
        }
    }
}
