using System;

using MinolorClient;

namespace Minolor.Business.Options
{
    /// <summary>
    /// The program's options, kept in the options table of the local database that was opened
    /// last. The getters give null for an option that was never set. The pages of several program
    /// versions call it by different names; each pair of getter and setter below is the same store.
    /// </summary>
    public class OptionManager
    {
        private static readonly OptionManager instance = new OptionManager();

        public static OptionManager GetInstance()
        {
            return instance;
        }

        public string GetOption(Options option)
        {
            return Table().GetOptions(Key(option));
        }

        public T GetOption<T>(Options option)
        {
            return (T)Convert.ChangeType(GetOption(option), typeof(T));
        }

        public string GetOptionStringById(Options option)
        {
            return GetOption(option);
        }

        public string GetValue(Options option)
        {
            return GetOption(option);
        }

        public object Read(Options option)
        {
            return GetOption(option);
        }

        public void SetOption(Options option, string value)
        {
            Table().SetOptions(Key(option), value);
        }

        public void Set(Options option, string value)
        {
            SetOption(option, value);
        }

        public void SaveOption(Options option, string value)
        {
            SetOption(option, value);
        }

        private static OptionTableManager Table()
        {
            return new OptionTableManager(MinolorClientClass.Current);
        }

        /// <summary>
        /// The option's name in the table. Minolor.Program keeps the participant limit under its
        /// own name, "participantsLimit".
        /// </summary>
        private static string Key(Options option)
        {
            return option == Options.MaxParticipants ? "participantsLimit" : option.ToString();
        }
    }
}
