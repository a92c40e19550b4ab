namespace Minolor
{
    /// <summary>
    /// Password rules of the user settings page.
    /// </summary>
    public static class MinolorEncryptDecrypt
    {
        /// <summary>
        /// The strength of a password: one point for each kind of character it has (lower case,
        /// upper case, digit, other) and one for a length of at least 8; 0 for an empty one.
        /// </summary>
        public static int PasswordStrength(string password)
        {
            if (string.IsNullOrEmpty(password))
            {
                return 0;
            }
            bool lower = false, upper = false, digit = false, other = false;
            foreach (char c in password)
            {
                if (char.IsLower(c)) lower = true;
                else if (char.IsUpper(c)) upper = true;
                else if (char.IsDigit(c)) digit = true;
                else other = true;
            }
            int strength = password.Length >= 8 ? 1 : 0;
            foreach (bool kind in new[] { lower, upper, digit, other })
            {
                if (kind) strength++;
            }
            return strength;
        }
    }
}
