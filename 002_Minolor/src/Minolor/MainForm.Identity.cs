namespace Minolor
{
    public partial class MainForm
    {
        /// <summary>
        /// The address of a user of the tenant that private messages go to: name@tenant (the name alone
        /// when there is no tenant).
        /// </summary>
        public static string Identity(string tenant, string name)
        {
            return string.IsNullOrEmpty(tenant) ? name : name + "@" + tenant;
        }

        /// <summary>
        /// The entity id of a participant of the tenant, by display name.
        /// </summary>
        public static string EntityId(string tenant, string displayName)
        {
            return Identity(tenant, displayName);
        }
    }
}
