/*
 * Pairs a label and value with the IDatabase they came from, so one list entry shows a name and
 * returns its database.
 */
using Common.Applications.DatabaseResource.Interfaces;

namespace Common.Applications.DatabaseResource.Databases
{
    public class DataSetItem : LegalValue
    {
        private IDatabase database;

        public IDatabase Database
        {
            get
            {
                return database;
            }
            set
            {
                database = value;
            }
        }
    }
}
