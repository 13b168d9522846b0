using System;

namespace GalvoNor
{
    /// <summary>
    /// Transaction event data
    /// </summary>
    class TransactionEventArgs : EventArgs
    {
        /// <summary>
        /// Get Request data array.
        /// </summary>
        private byte[] request;

        /// <summary>
        /// Request array
        /// </summary>
        public byte[] Request
        {
            // Returns the stored array itself, so a handler can change its contents.
            get { return request; }
        }

        /// <summary>
        /// Get Response data array.
        /// </summary>
        private byte[] response;

        /// <summary>
        /// Response array
        /// </summary>
        public byte[] Response
        {
            get { return response; }
        }

        /// <summary>
        /// Initialize event data.
        /// </summary>
        /// <param name="request">Request array</param>
        /// <param name="response">Response array</param>
        public TransactionEventArgs(byte[] request, byte[] response)
        {
            // The arrays are stored as passed, not copied, so later changes by the caller show
            // through Request and Response.
            this.request = request;
            this.response = response;
        }
    }
}
