using System.Collections.Generic;

namespace BizTalk.Helper.ExternalSpace
{
    /// <summary>
    /// The parts of a user's business card address, which holds them separated by ';'.
    /// </summary>
    public class ProfileLink
    {
        private readonly IReadOnlyList<string> _parts;

        public ProfileLink(string[] parts)
        {
            _parts = parts;
        }

        public IReadOnlyList<string> Parts => _parts;
    }
}
