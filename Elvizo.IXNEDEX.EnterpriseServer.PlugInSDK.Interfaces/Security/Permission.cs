/*
 * Models one named permission within a group as boolean flags, converts between those flags and an
 * integer bit mask, and derives display names from the group-prefixed Name. Two masks feed it:
 * SetConfigurablePermission fills the Can flags, which SetPermission consults when the admin bit
 * is set, so call them in that order.
 */
namespace Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces.Security
{
    public class Permission
    {
        private string DisplayGroupLabel;
        private string DisplayNameLabel;

        public const int ReadMask = 1;
        public const int WriteMask = 2;
        public const int CreateMask = 4;
        public const int DeleteMask = 8;
        /// <summary>
        /// AdminMask has no boolean of its own. It matters only inside SetPermission, and
        /// GetPermissionMask never adds it.
        /// </summary>
        public const int AdminMask = 16;
        public const int ExecuteMask = 32;

        private const string DisplayFormat = "{0}.{1}";

        public string Group { get; set; }

        public string DisplayGroup
        {
            get
            {
                // Falls back to Group and caches it, so a later change to Group is not seen once a
                // non-empty value is stored.
                if (string.IsNullOrEmpty(DisplayGroupLabel))
                {
                    DisplayGroupLabel = Group;
                }
                return DisplayGroupLabel;
            }
            set
            {
                DisplayGroupLabel = value;
            }
        }

        public string Name { get; set; }

        public bool Read { get; set; }

        public bool Create { get; set; }

        public bool Write { get; set; }

        public bool Delete { get; set; }

        public bool Execute { get; set; }

        public bool CanRead { get; set; }

        public bool CanCreate { get; set; }

        public bool CanWrite { get; set; }

        public bool CanDelete { get; set; }

        public bool CanExecute { get; set; }

        public bool EntryInheriting { get; set; }

        public string DisplayName
        {
            get
            {
                string displayName = string.Empty;
                // Name is expected to be Group, one separator, then the short name, as the setter
                // writes it; for example, "Data.Read" with Group "Data" gives "Read". A Name no
                // longer than Group gives an empty string, and a null Name or Group throws.
                if (Name.Length > Group.Length)
                {
                    displayName = Name.Substring(Group.Length + 1);
                }
                return displayName;
            }
            set
            {
                // Writes Group, a dot and the value, so "Data" and "Read" give "Data.Read".
                Name = string.Format(DisplayFormat, Group, value);
            }
        }

        public string DisplayLabel
        {
            get
            {
                // Caches DisplayName on the first read while no label is set.
                if (string.IsNullOrEmpty(DisplayNameLabel))
                {
                    DisplayNameLabel = DisplayName;
                }
                return DisplayNameLabel;
            }
            set
            {
                DisplayNameLabel = value;
            }
        }

        public void SetPermission(int permissionInt)
        {
            bool isAdmin = (AdminMask & permissionInt) == AdminMask;
            // && binds tighter than ||, so each flag is set if its own bit is present, or if the
            // admin bit is present and the matching Can flag is true. For example, 16 with CanRead
            // true gives Read true, while 16 with every Can flag false gives every flag false.
            Read = isAdmin && CanRead || HasPrivilege(permissionInt, ReadMask);
            Write = isAdmin && CanWrite || HasPrivilege(permissionInt, WriteMask);
            Create = isAdmin && CanCreate || HasPrivilege(permissionInt, CreateMask);
            Delete = isAdmin && CanDelete || HasPrivilege(permissionInt, DeleteMask);
            Execute = isAdmin && CanExecute || HasPrivilege(permissionInt, ExecuteMask);
        }

        public void SetConfigurablePermission(int permissionInt)
        {
            // Reads the same bits as SetPermission but ignores the admin bit.
            CanRead = HasPrivilege(permissionInt, ReadMask);
            CanWrite = HasPrivilege(permissionInt, WriteMask);
            CanCreate = HasPrivilege(permissionInt, CreateMask);
            CanDelete = HasPrivilege(permissionInt, DeleteMask);
            CanExecute = HasPrivilege(permissionInt, ExecuteMask);
        }

        public int GetPermissionMask()
        {
            // Sums the bits of the set flags. Each mask is a distinct power of two, so adding them
            // equals OR-ing them; Read and Execute give 1 + 32 = 33.
            int mask = 0;
            if (Read)
            {
                mask += ReadMask;
            }
            if (Write)
            {
                mask += WriteMask;
            }
            if (Create)
            {
                mask += CreateMask;
            }
            if (Delete)
            {
                mask += DeleteMask;
            }
            if (Execute)
            {
                mask += ExecuteMask;
            }
            return mask;
        }

        public static bool HasPrivilege(int permissionInt, int mask)
        {
            // True only when every bit of mask is in permissionInt, so a mask of 0 always returns
            // true.
            return (mask & permissionInt) == mask;
        }
    }
}
