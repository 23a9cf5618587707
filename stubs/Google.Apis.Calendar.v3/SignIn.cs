// Plain stand-in for the OAuth sign-in of Google.Apis.Auth (GoogleWebAuthorizationBroker, UserCredential,
// FileDataStore): no browser and no Google account. Signing in takes the consent as given and keeps an access token
// for the user in the data store's folder, as the real broker keeps its refresh token; signing out deletes it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

namespace Google.Apis.Auth.OAuth2
{
    public class ClientSecrets
    {
        public string ClientId { get; set; }
        public string ClientSecret { get; set; }
    }

    public class TokenResponse
    {
        public string AccessToken { get; set; }
    }

    public class UserCredential
    {
        private readonly Google.Apis.Util.Store.FileDataStore store;

        internal UserCredential(string userId, TokenResponse token, Google.Apis.Util.Store.FileDataStore store)
        {
            UserId = userId;
            Token = token;
            this.store = store;
        }

        public string UserId { get; }
        public TokenResponse Token { get; }

        public Task<bool> RevokeTokenAsync(CancellationToken taskCancellationToken)
        {
            store?.Delete(UserId);
            return Task.FromResult(true);
        }
    }

    public static class GoogleWebAuthorizationBroker
    {
        public static Task<UserCredential> AuthorizeAsync(ClientSecrets clientSecrets, IEnumerable<string> scopes, string user,
            CancellationToken taskCancellationToken, Google.Apis.Util.Store.FileDataStore dataStore = null)
        {
            var token = dataStore?.Get(user) ?? Guid.NewGuid().ToString("N");
            dataStore?.Store(user, token);
            return Task.FromResult(new UserCredential(user, new TokenResponse { AccessToken = token }, dataStore));
        }
    }
}

namespace Google.Apis.Util.Store
{
    /// <summary>Keeps one file per user in a folder under the application data folder (or at a full path).</summary>
    public class FileDataStore
    {
        public FileDataStore(string folder, bool fullPath = false)
        {
            FolderPath = fullPath ? folder : Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), folder);
        }

        public string FolderPath { get; }

        private string FileOf(string user) => Path.Combine(FolderPath, "Google.Apis.Auth.OAuth2.Responses.TokenResponse-" + user);

        public string Get(string user) => File.Exists(FileOf(user)) ? File.ReadAllText(FileOf(user)) : null;

        public void Store(string user, string token)
        {
            Directory.CreateDirectory(FolderPath);
            File.WriteAllText(FileOf(user), token);
        }

        public void Delete(string user) => File.Delete(FileOf(user));
    }
}
