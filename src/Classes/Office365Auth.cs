/*
 * Gets OAuth 2.0 tokens for a Microsoft mailbox so the mail client can log into IMAP with xoauth2.
 * SignInAsync runs the interactive authorization-code flow with PKCE: it opens the default browser
 * at the authorize URL, listens on a loopback port for the redirect, checks the returned state,
 * and trades the code at the token endpoint. Refresh trades a stored refresh token for a new
 * access token and blocks until it has one, for callers on a fetch path. Both paths end in
 * RequestTokens and ReadTokens, which turn every error answer into an InvalidOperationException
 * with one readable line.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;

namespace MiraLin.Classes
{
    /// <summary>
    /// Sign-in for a mailbox on Outlook.com(Hotmail) / Microsoft 365(Office 365).
    /// Microsoft turned off ordinary password sign-in for e-mail, so these
    /// accounts must sign in with OAuth 2.0 (xoauth2). EAGetMail handles the
    /// SASL part; this class only gets (and refreshes) the access token.
    /// </summary>
    public static class Office365Auth
    {
        /// <summary>The IMAP server for both Outlook.com and Microsoft 365.</summary>
        public const string Server = "outlook.office365.com";
        /// <summary>
        /// 993 is the standard port for IMAP over TLS.
        /// </summary>
        public const int Port = 993;

        //IMAP.AccessAsUser.All is right for Microsoft 365.
        const string Scope = "https://outlook.office.com/IMAP.AccessAsUser.All "
                           + "offline_access openid profile email";

        /// <summary>
        /// One shared client for all token requests; the 60-second timeout bounds how long a
        /// sign-in or a fetch waits on the token endpoint.
        /// </summary>
        static readonly HttpClient Http = new HttpClient { Timeout = TimeSpan.FromSeconds(60) };

        /// <summary>
        /// Result of one token request. ReadTokens leaves RefreshToken null when the endpoint sends
        /// none, and Refresh then puts the old one back. SignedInAs is null when no id_token came
        /// or it could not be read.
        /// </summary>
        public class Tokens
        {
            public string AccessToken;
            public string RefreshToken;
            /// <summary>The mailbox we signed in to (name or e-mail), for the form.</summary>
            public string SignedInAs;
        }

        /// <summary>
        /// Sign in by opening a browser for a Microsoft login that Melvinix catches
        /// on a temporary address on this computer.
        /// </summary>
        public static async Task<Tokens> SignInAsync(string clientId, string tenant,
            string emailAddress, CancellationToken cancel)
        {
            // Checked first, so no listener starts and no browser opens without an ID.
            if (string.IsNullOrWhiteSpace(clientId))
                throw new InvalidOperationException(
                    "Enter the Application (client) ID first.");

            // PKCE: the verifier stays in this method and is sent only with the token request,
            // while the browser only sees its SHA-256 hash, the challenge. Verifier and state are
            // each 32 random bytes in base64url, 43 characters with no padding, so they go into
            // the URL without escaping.
            string verifier = RandomText();
            string state = RandomText();
            string challenge;
            using (var sha = SHA256.Create())
                challenge = Base64Url(sha.ComputeHash(Encoding.ASCII.GetBytes(verifier)));

            // The redirect URI must match exactly in the authorize and token requests, trailing
            // slash included, so this one string is used for both.
            int port = FreePort();
            string redirect = "http://localhost:" + port + "/";
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add(redirect);
                // The listener must be running before the browser opens, or a fast redirect would
                // find nothing on the port.
                listener.Start();

                // UseShellExecute makes Windows open the URL in the default browser instead of
                // trying to run it as a program.
                Process.Start(new ProcessStartInfo
                {
                    FileName = AuthorizeUrl(clientId, tenant, redirect, challenge,
                        state, emailAddress),
                    UseShellExecute = true
                });

                // Waits until the redirect brings a code or an error, or until cancel fires; the
                // listener stays open all that time and is disposed when the using block ends,
                // even if the token request fails.
                string code = await WaitForCode(listener, state, cancel)
                    .ConfigureAwait(false);

                // The code can be used once; sending the same redirect and the verifier shows the
                // token endpoint that this request comes from whoever started the flow.
                return await RequestTokens(tenant, new Dictionary<string, string>
                {
                    { "client_id", clientId.Trim() },
                    { "grant_type", "authorization_code" },
                    { "code", code },
                    { "redirect_uri", redirect },
                    { "code_verifier", verifier },
                    { "scope", Scope }
                }).ConfigureAwait(false);
            }
        }

        /// <summary>Gets a fresh access token from the stored refresh token.</summary>
        public static Tokens Refresh(string clientId, string tenant, string refreshToken)
        {
            if (string.IsNullOrWhiteSpace(clientId))
                throw new InvalidOperationException(
                    "The Application (client) ID for Outlook 365 is missing. Fill it in under My Mailbox.");
            if (string.IsNullOrWhiteSpace(refreshToken))
                throw new InvalidOperationException(
                    "Not signed in to Microsoft. Open My Mailbox and click \"Sign in with Microsoft\".");

            // Task.Run moves the async request onto the thread pool, so blocking on it here cannot
            // deadlock a caller that holds a UI synchronization context.
            var t = Task.Run(() => RequestTokens(tenant, new Dictionary<string, string>
            {
                { "client_id", clientId.Trim() },
                { "grant_type", "refresh_token" },
                { "refresh_token", refreshToken },
                { "scope", Scope }
            }));
            Tokens tok = t.GetAwaiter().GetResult();
            // The endpoint may answer a refresh without a new refresh token; putting the old one
            // back lets the caller always store tok.RefreshToken. ReceiveMail.Secret saves it only
            // when it differs from the stored one.
            if (string.IsNullOrEmpty(tok.RefreshToken)) tok.RefreshToken = refreshToken;
            return tok;
        }

        static string AuthorizeUrl(string clientId, string tenant, string redirect,
            string challenge, string state, string emailAddress)
        {
            // state and challenge are already base64url and need no escaping; clientId, redirect
            // and scope are escaped.
            var url = Authority(tenant) + "authorize"
                + "?response_type=code&response_mode=query"
                + "&client_id=" + Uri.EscapeDataString(clientId.Trim())
                + "&redirect_uri=" + Uri.EscapeDataString(redirect)
                + "&scope=" + Uri.EscapeDataString(Scope)
                + "&state=" + state
                + "&code_challenge=" + challenge + "&code_challenge_method=S256";
            // With a known address the login page is pre-filled; without one the user is asked to
            // pick an account, so an account already signed in to the browser is not used
            // silently.
            url += string.IsNullOrWhiteSpace(emailAddress)
                ? "&prompt=select_account"
                : "&login_hint=" + Uri.EscapeDataString(emailAddress.Trim());
            return url;
        }

        static string Authority(string tenant)
        {
            string t = string.IsNullOrWhiteSpace(tenant) ? "common" : tenant.Trim();
            return "https://login.microsoftonline.com/" + Uri.EscapeDataString(t)
                + "/oauth2/v2.0/";
        }

        /// <summary>
        /// Waits for the one page load Microsoft sends back. Anything else —
        /// /favicon.ico, a refresh — must not end the sign-in.
        /// </summary>
        static async Task<string> WaitForCode(HttpListener listener, string state,
            CancellationToken cancel)
        {
            // Cancelling aborts the listener, which makes the pending GetContextAsync throw; the
            // registration is removed when the using block ends.
            using (cancel.Register(delegate {
                try { listener.Abort(); } catch { }
            }))
            {
                while (true) {
                    HttpListenerContext context;
                    try { context = await listener.GetContextAsync().ConfigureAwait(false); }
                    catch (Exception) when (cancel.IsCancellationRequested) {
                        throw new OperationCanceledException(cancel);
                    }

                    var q = context.Request.QueryString;
                    // Requests without this sign-in's state, such as favicon.ico, get a 404 and
                    // are ignored; only the matching redirect can deliver a code or an error.
                    bool mine = q["state"] == state;
                    string code = mine ? q["code"] : null;
                    string problem = mine ? (q["error_description"] ?? q["error"]) : null;

                    byte[] page = Encoding.UTF8.GetBytes(
                        "<!DOCTYPE html><html><head><meta charset=\"utf-8\">"
                        + "<title>Melvinix</title></head><body style=\"font-family:Segoe UI,"
                        + "sans-serif;margin:60px;color:#1f2d3d\"><h2>"
                        + (code != null ? "Microsoft sign-in received." : "Melvinix could not sign in.")
                        + "</h2><p>You can close this page and go back to Melvinix.</p></body></html>");
                    // Sending the page is best-effort: a browser that already closed the
                    // connection must not cost a code that has been received.
                    try {
                        context.Response.StatusCode = mine ? 200 : 404;
                        context.Response.ContentType = "text/html; charset=utf-8";
                        context.Response.ContentLength64 = page.Length;
                        context.Response.OutputStream.Write(page, 0, page.Length);
                        context.Response.Close();
                    } catch { }

                    // A code wins; a matching request with neither code nor error keeps the loop
                    // waiting; an error ends the sign-in with its first line.
                    if (!string.IsNullOrEmpty(code))
                        return code;
                    if (string.IsNullOrEmpty(problem))
                        continue;
                    throw new InvalidOperationException(FirstLine(problem));
                }
            }
        }

        static async Task<Tokens> RequestTokens(string tenant, Dictionary<string, string> form)
        {
            // Adds TLS 1.2 to the protocols already allowed without removing any; the setting
            // applies to the whole process.
            ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls12;
            using (var response = await Http.PostAsync(Authority(tenant) + "token",
                new FormUrlEncodedContent(form)).ConfigureAwait(false)) {
                string body = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                JObject json;
                // Error answers also arrive as JSON, so the status code is not checked here; only
                // a body that is not JSON at all leads to the status-code message.
                try { json = JObject.Parse(body); }
                catch (Exception) {
                    throw new InvalidOperationException("Microsoft gave an unexpected answer ("
                        + (int)response.StatusCode + ").");
                }
                return ReadTokens(json);
            }
        }

        static Tokens ReadTokens(JObject json)
        {
            // invalid_grant and interaction_required mean the stored refresh token can no longer
            // be used, so the message tells the user to sign in again. Any other error gives its
            // description, or the bare error code when there is no description.
            string error = (string)json["error"];
            if (error == "invalid_grant" || error == "interaction_required")
                throw new InvalidOperationException(
                    "The Microsoft sign-in is not valid (any more). Open My Mailbox and click "
                    + "\"Sign in with Microsoft\" again. (" + FirstLine(
                        (string)json["error_description"] ?? error) + ")");
            if (error != null)
                throw new InvalidOperationException(FirstLine(
                    (string)json["error_description"] ?? error));
            if (string.IsNullOrEmpty((string)json["access_token"]))
                throw new InvalidOperationException("Microsoft gave no access token.");

            return new Tokens {
                AccessToken = (string)json["access_token"],
                RefreshToken = (string)json["refresh_token"],
                SignedInAs = NameFromIdToken((string)json["id_token"])
            };
        }

        /// <summary>
        /// An id_token is a JWT; its payload is plain JSON. preferred_username is
        /// the signed-in mailbox name. No signature check — this is cosmetic only.
        /// </summary>
        static string NameFromIdToken(string idToken)
        {
            // A null or malformed token, bad base64 or bad JSON all give null, so a missing
            // display name never fails a sign-in.
            try {
                // The payload is the middle part of header.payload.signature, in base64url; the
                // replacements turn it back into standard base64.
                string b64 = idToken.Split('.')[1].Replace('-', '+').Replace('_', '/');
                // Pads to a multiple of 4. Example: 10 characters get (4 - 2) % 4 = 2 '=' signs,
                // and 12 characters get (4 - 0) % 4 = 0.
                b64 = b64.PadRight(b64.Length + (4 - b64.Length % 4) % 4, '=');
                JObject json = JObject.Parse(Encoding.UTF8.GetString(Convert.FromBase64String(b64)));
                return (string)json["preferred_username"] ?? (string)json["email"];
            }
            catch { return null; }
        }

        static string FirstLine(string s)
        {
            // Null gives an empty string; a multi-line description keeps only its first line,
            // trimmed.
            return (s ?? "").Split('\r', '\n')[0].Trim();
        }

        static int FreePort()
        {
            // Port 0 lets the OS pick a free loopback port; the socket is stopped at once so
            // HttpListener can take that port.
            var socket = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
            socket.Start();
            try { return ((IPEndPoint)socket.LocalEndpoint).Port; }
            finally { socket.Stop(); }
        }

        static string RandomText()
        {
            var bytes = new byte[32];
            using (var rng = RandomNumberGenerator.Create()) rng.GetBytes(bytes);
            return Base64Url(bytes);
        }

        /// <summary>
        /// Base64url as PKCE and JWT use it: padding removed, + becomes -, / becomes _.
        /// </summary>
        static string Base64Url(byte[] bytes)
        {
            return Convert.ToBase64String(bytes)
                .TrimEnd('=').Replace('+', '-').Replace('/', '_');
        }
    }
}
