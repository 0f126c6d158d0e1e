// Stand-in for the serial-key licence library: the real library is not available; this one refuses every key.
using System;

namespace PG.SerialKeyMaker.Utility.API
{
    public class classLicense
    {
        public classLicense(string privateKey)
        {
        }

        // Every serial is refused: the result is never valid and carries no expiry.
        public ValidatedKey ValidateKey(string serial)
        {
            return new ValidatedKey();
        }
    }

    public class ValidatedKey
    {
        internal ValidatedKey()
        {
        }

        public bool IsCurrentlyValid { get { return false; } }

        public bool Expires { get { return false; } }

        public DateTime DateValidThrough { get { return default(DateTime); } }
    }
}
