/*
 * Exception that carries only a message, with no inner exception.
 */
using System;

namespace Common.Applications.DatabaseResource.Databases
{
    public class DatabaseServiceException : Exception
    {
        public DatabaseServiceException(String message) : base(message) { }
    }
}
