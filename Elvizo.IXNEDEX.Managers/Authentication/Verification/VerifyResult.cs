/*
 * Holds a single non-null message describing a failed verification; ToString returns it so results
 * can be formatted directly.
 */
using System;

namespace Elvizo.IXNEDEX.Managers.Authentication.Verification
{
    public class VerifyResult
    {
        private string message;

        public string Message
        {
            get { return this.message; }
        }

        public VerifyResult(string message)
        {
            if (message == null)
            {
                throw new ArgumentNullException("message");
            }
            this.message = message;
        }

        public override string ToString()
        {
            return this.message;
        }
    }
}
