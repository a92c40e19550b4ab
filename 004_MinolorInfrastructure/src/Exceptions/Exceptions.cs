/*
 * Declares three exception types. Each has only a parameterless constructor, which passes a
 * message read from the project's resources to Exception, so callers only choose which type to
 * throw.
 */
namespace Minolor.Infrastructure.Exceptions
{
    using System;

    public class SmallFromDateException : Exception
    {
        public SmallFromDateException()
            : base(Properties.Resources.ExceptionStringSmallFromDate)
        { }
    }

    public class DateFilterDidNotChangedException : Exception
    {
        public DateFilterDidNotChangedException()
            : base(Properties.Resources.ExceptionDateFilterDidNotChanged)
        { }
    }

    public class DateRangeException : Exception
    {
        public DateRangeException()
            : base(Properties.Resources.ExceptionDateRange)
        { }
    }
}
