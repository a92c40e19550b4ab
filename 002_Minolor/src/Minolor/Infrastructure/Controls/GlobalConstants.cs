namespace Minolor.Infrastructure.Controls
{
    public static class GlobalConstants
    {
        /// <summary>
        /// The portal tenant whose users the participant identities name.
        /// </summary>
        public static string Tenant { get; set; }
    }
}
