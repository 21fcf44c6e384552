// Stand-in for the messenger's sign-in service, a server that is not here: it issues
// verification codes, delivers each to a mailbox file in the user's temp folder (Mailbox), and
// keeps, in memory, the codes it issued, the identifications confirmed with them and their
// workspaces. It knows the organization addresses it is told of. It plays the workspaces'
// sign-in page too: for a confirmed identification or a known organization it answers the
// program's custom-scheme address with the user's id, the workspace's id and new tokens, and adds
// the user to the workspace's member directory. A first-time identification reaches the workspace
// of its mail domain.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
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
        private readonly Dictionary<string, List<Workspace>> _workspaces = new Dictionary<string, List<Workspace>>();
        private readonly Dictionary<string, long> _domainSpaceIds = new Dictionary<string, long>();
        private long _lastId = 1000;

        /// <summary>
        /// The file each issued code is written to, a line "identification code", as a mail.
        /// </summary>
        public static string Mailbox => Path.Combine(Path.GetTempPath(), "BizTalk sign-in codes.txt");

        /// <summary>
        /// A workspace that an identification reaches, and the user's id in it.
        /// </summary>
        public class Workspace
        {
            public long Id;
            public string Name;
            public long UserId;
        }

        private static string NewSecret()
        {
            var bytes = new byte[4];
            using (var random = RandomNumberGenerator.Create())
                random.GetBytes(bytes);
            return BitConverter.ToUInt32(bytes, 0).ToString();
        }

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

            string code = (uint.Parse(NewSecret()) % 1000000).ToString("D6");

            lock (_lock)
            {
                _issuedCodes[Key(type, value)] = code;
                File.AppendAllText(Mailbox, value.Trim() + " " + code + Environment.NewLine);
            }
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
                    return "이 주소로 보낸 인증 코드가 없습니다.";
                if (issued != code)
                    return "인증 코드가 일치하지 않습니다.";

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

        /// <summary>
        /// Makes the organization sign in at the address.
        /// </summary>
        public void AddOrganizationLoginUrl(string url)
        {
            lock (_lock)
                _organizationLoginUrls.Add(url.Trim());
        }

        /// <summary>
        /// The workspaces of a confirmed identification or a known organization; the first time,
        /// the workspace of its mail domain (or address), made for the first identification of
        /// that domain. Empty for any other.
        /// </summary>
        public List<Workspace> GetWorkspaces(string type, string value)
        {
            string key = Key(type, value);
            lock (_lock)
            {
                if (!_confirmed.Contains(key) && CheckOrganizationLoginUrl(value) != null)
                    return new List<Workspace>();
                if (!_workspaces.TryGetValue(key, out var workspaces))
                {
                    string domain = value.Trim().ToLowerInvariant().Split('@').Last();
                    if (!_domainSpaceIds.TryGetValue(domain, out long spaceId))
                        _domainSpaceIds[domain] = spaceId = ++_lastId;
                    _workspaces[key] = workspaces = new List<Workspace> { new Workspace { Id = spaceId, Name = domain, UserId = ++_lastId } };
                }
                return workspaces.ToList();
            }
        }

        /// <summary>
        /// Makes a workspace for a confirmed identification, with the identification's user its
        /// first member. Returns null when made, or why not.
        /// </summary>
        public string CreateWorkspace(string type, string value, string name, out Workspace workspace)
        {
            workspace = null;
            if (string.IsNullOrWhiteSpace(name))
                return "No workspace name was given.";
            if (!IsConfirmed(type, value))
                return "The identification is not verified.";

            GetWorkspaces(type, value);
            lock (_lock)
                _workspaces[Key(type, value)].Add(workspace = new Workspace { Id = ++_lastId, Name = name.Trim(), UserId = ++_lastId });
            MemberDirectoryService.Instance.AddSignedInUser(workspace.Id, workspace.UserId, value.Trim());
            return null;
        }

        /// <summary>
        /// The workspace's sign-in page: the program's custom-scheme address with the user's id,
        /// the workspace's id (0 for the first) and new tokens; null when the identification
        /// reaches no such workspace.
        /// </summary>
        public string SignInToWorkspace(string type, string value, long spaceId)
        {
            var workspace = GetWorkspaces(type, value).FirstOrDefault(w => spaceId == 0 || w.Id == spaceId);
            if (workspace == null)
                return null;

            MemberDirectoryService.Instance.AddSignedInUser(workspace.Id, workspace.UserId, value.Trim());

            long accessTokenExpire = DateTime.Now.AddHours(1).Ticks, refreshTokenExpire = DateTime.Now.AddDays(30).Ticks;
            return $"biztalk://signin?userId={workspace.UserId}&spaceId={workspace.Id}&accessToken={NewSecret()}&accessTokenExpire={accessTokenExpire}&refreshToken={NewSecret()}&refreshTokenExpire={refreshTokenExpire}";
        }
    }
}
