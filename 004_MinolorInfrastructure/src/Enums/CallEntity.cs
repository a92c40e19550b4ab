/*
 * Groups one call-history record's kind, entity id, display name, date, read flag and count as a
 * value type.
 */
using Minolor.Infrastructure.Enums;
using System;

namespace Minolor.Infrastructure.Enums
{
    public struct CallEntity
    {
        public CallType type;
        public string entityID;
        public string DisplayName;
        public DateTime date;
        public bool read;
        public int count;
    }
}
