// Stand-in for the messenger's sign-in service, a server that is not here: it issues
// verification codes and keeps, in memory, the codes it issued and the identifications confirmed
// with them. It delivers no code to anyone and knows no organization, so nothing is confirmed
// unless the code it issued is given back.
using System;
using System.Collections.Generic;
using System.Security.Cryptography;

namespace SignIn
{
    public class SignInService
    {
        public static SignInService Instance { get; } = new SignInService();

        private readonly object _lock = new object();
        private readonly Dictionary<string, string> _issuedCodes = new Dictionary<string, string>();
        private readonly HashSet<string> _confirmed = new HashSet<string>();
        private readonly HashSet<string> _organizationLoginUrls = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

        private static string Key(string type, string value)
        {
            return type + "\n" + (value ?? "").Trim().ToLowerInvariant();
        }

        /// <summary>
        /// Issues a new six-digit code for the identification, replacing an earlier one. Returns
        /// null when issued, or why not.
        /// </summary>
        public string RequestVerificationCode(string type, string value)
        {
            if (string.IsNullOrWhiteSpace(value))
                return "No identification was given.";

            var bytes = new byte[4];
            using (var random = RandomNumberGenerator.Create())
                random.GetBytes(bytes);
            string code = (BitConverter.ToUInt32(bytes, 0) % 1000000).ToString("D6");

            lock (_lock)
                _issuedCodes[Key(type, value)] = code;
            return null;
        }

        /// <summary>
        /// Confirms the identification when the code is the one last issued for it; a code is
        /// good once. Returns null when confirmed, or why not.
        /// </summary>
        public string ConfirmVerificationCode(string type, string value, string code)
        {
            string key = Key(type, value);
            lock (_lock)
            {
                if (!_issuedCodes.TryGetValue(key, out string issued))
                    return "No verification code was issued for this identification.";
                if (issued != code)
                    return "The verification code does not match.";

                _issuedCodes.Remove(key);
                _confirmed.Add(key);
                return null;
            }
        }

        public bool IsConfirmed(string type, string value)
        {
            lock (_lock)
                return _confirmed.Contains(Key(type, value));
        }

        /// <summary>
        /// Drops the confirmation, so the identification has to be verified again.
        /// </summary>
        public void Forget(string type, string value)
        {
            lock (_lock)
                _confirmed.Remove(Key(type, value));
        }

        /// <summary>
        /// Returns null when an organization signs in at the address, or why not.
        /// </summary>
        public string CheckOrganizationLoginUrl(string url)
        {
            lock (_lock)
                return _organizationLoginUrls.Contains((url ?? "").Trim()) ? null : "No organization signs in at this address.";
        }
    }
}
